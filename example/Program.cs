using System;
using Base.ViewComponent.Vue;
using Microsoft.Extensions.Hosting;

var builder = Host.CreateApplicationBuilder(args);
// In Development, this also unpacks the embedded Vue files into wwwroot.
builder.Services.RegisterVueModule(new ConsoleLogger(), builder.Environment);

/// <summary>
/// Writes each debug message to the console
/// </summary>
class ConsoleLogger : Base.Logger.Log.ILogger {
    public void Debug(string message) => Console.WriteLine(message);
}
