/*
 * Checks that the Vue module registers itself through a host logger and copies its embedded files
 * into the content root. Each test gets a hosting environment over a new temporary directory, so
 * no files carry over between tests. The unpack test's steps must run in order: the first unpack,
 * then a rerun over an edited file, then a production run.
 */
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Base.ViewComponent.Vue.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting.Internal;
using Xunit;

namespace Base.ViewComponent.Vue.Tests {
    public class VueModuleTests {
        /// <summary>
        /// Keeps debug messages in call order so a test can compare the exact sequence.
        /// </summary>
        class RecordingLogger : Base.Logger.Log.ILogger {
            public List<string> Messages { get; } = new List<string>();
            public void Debug(string message) => Messages.Add(message);
        }

        static HostingEnvironment Environment(string name) =>
            new HostingEnvironment { EnvironmentName = name, ContentRootPath = Directory.CreateTempSubdirectory().FullName };

        static string AppVue(HostingEnvironment env) => Path.Combine(env.ContentRootPath, "wwwroot", "vue", "App.vue");

        [Fact]
        public void RegisterVueModuleLogsReturnsServicesAndUnpacks() {
            var services = new ServiceCollection();
            var logger = new RecordingLogger();
            var env = Environment("Development");
            // Same instance, not just an equal one, so registration calls can be chained.
            Assert.Same(services, services.RegisterVueModule(logger, env));
            Assert.Equal(new[] { "Register Vue Module" }, logger.Messages);
            Assert.True(File.Exists(AppVue(env)));
        }

        [Fact]
        public async Task UnpackFilesWritesEmbeddedFilesInDevelopmentOnlyAndKeepsExisting() {
            var env = Environment("Development");
            await new EmbeddedResourceUnpacker().UnpackFiles(env);
            var embedded = new MemoryStream();
            // Compares byte for byte against the resource the assembly embeds.
            typeof(EmbeddedResourceUnpacker).Assembly.GetManifestResourceStream("Base.ViewComponent.Vue.wwwroot.vue.App.vue").CopyTo(embedded);
            Assert.Equal(embedded.ToArray(), File.ReadAllBytes(AppVue(env)));

            // A marker text shows that a second unpack leaves an existing file unchanged.
            File.WriteAllText(AppVue(env), "own");
            await new EmbeddedResourceUnpacker().UnpackFiles(env);
            Assert.Equal("own", File.ReadAllText(AppVue(env)));

            var production = Environment("Production");
            await new EmbeddedResourceUnpacker().UnpackFiles(production);
            // An empty root means Production wrote nothing, not even folders.
            Assert.Empty(Directory.GetFileSystemEntries(production.ContentRootPath));
        }
    }
}
