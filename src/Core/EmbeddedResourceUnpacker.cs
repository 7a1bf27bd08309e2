using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Microsoft.Extensions.Hosting;

namespace Base.ViewComponent.Vue.Core {
    /// <summary>
    /// Used to copy the embedded resource files of this assembly to the content root directory
    /// </summary>
    public class EmbeddedResourceUnpacker {
        /// <summary>
        /// Unpacks the files.
        /// </summary>
        /// <param name="env">The host environment.</param>
        public async Task UnpackFiles(IHostEnvironment env) {
            if (!env.IsDevelopment()) {
                return;
            }
            var assembly = typeof(EmbeddedResourceUnpacker).GetTypeInfo().Assembly;
            var assemblyname = assembly.GetName().Name;
            foreach (string manifestResourcePath in assembly.GetManifestResourceNames()) {
                string fileName = manifestResourcePath;
                fileName = fileName.Replace(assemblyname+".", "");
                fileName = fileName.Replace(".", Path.DirectorySeparatorChar.ToString());
                fileName = ResetFileExtension(fileName, ".js");
                fileName = ResetFileExtension(fileName, ".vue");
                fileName = ResetFileExtension(fileName, ".scss");
                fileName = ResetFileExtension(fileName, ".json");
                fileName = ResetFileExtension(fileName, ".html");
                fileName = ResetFileExtension(fileName, ".md");
                fileName = ResetFileExtension(fileName, ".txt");
                fileName = ResetFileExtension(fileName, ".png");
                fileName = ResetFileExtension(fileName, ".css");
                fileName = ResetFileExtension(fileName, ".less");
                fileName = ResetFileExtension(fileName, ".svg");
                fileName = ResetFileExtension(fileName, ".otf");
                fileName = ResetFileExtension(fileName, ".eot");
                fileName = ResetFileExtension(fileName, ".ttf");
                fileName = ResetFileExtension(fileName, ".woff");
                fileName = ResetFileExtension(fileName, ".woff2");
                fileName = Path.Combine(env.ContentRootPath, fileName);
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                using (Stream stream = Assembly.GetExecutingAssembly()
                                               .GetManifestResourceStream(manifestResourcePath)) {
                    if (stream == null) {
                        continue;
                    }
                    if (!File.Exists(fileName)) {
                        using (var fileStream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite)) {
                            stream.CopyTo(fileStream);
                        }
                    }
                }
            }
            return;
        }

        private string ResetFileExtension(string fileName, string requiredExtension) {
            var separatedExtension = requiredExtension.Replace(".", Path.DirectorySeparatorChar.ToString());
            if (!fileName.EndsWith(separatedExtension)) {
                return fileName;
            }
            fileName = fileName.Substring(0, fileName.Length - separatedExtension.Length) + requiredExtension;
            return fileName;
        }
    }
}
