using System.Threading.Tasks;
using Base.Logger.Log;
using Base.ViewComponent.Vue.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Base.ViewComponent.Vue {
    /// <summary>
    /// Register DependencyInjection
    /// </summary>
    public static class RegisterServices {
        /// <summary>
        /// Registration
        /// </summary>
        public static IServiceCollection RegisterVueModule(this IServiceCollection services, ILogger logger, IHostEnvironment environment) {
            logger.Debug("Register Vue Module");
            // Add all Services
            services.AddFoundation(environment);
            return services;
        }
        
        /// <summary>
        /// Register Foundation
        /// </summary>
        public static void AddFoundation(this IServiceCollection services, IHostEnvironment environment) {
            Task.WaitAll(new EmbeddedResourceUnpacker().UnpackFiles(environment));
        }
    }
}
