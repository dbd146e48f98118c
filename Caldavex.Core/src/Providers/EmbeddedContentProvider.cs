/*
 * Reads an embedded resource of the given assembly as text, throwing when it is missing.
 */
using Caldavex.Core.Providers.Interfaces;
using System;
using System.IO;
using System.Reflection;

namespace Caldavex.Core.Providers
{
    public class EmbeddedContentProvider : IContentProvider
    {

        public string GetContent(Assembly assembly, string folder, string filename)
        {
            string res = null;
            // Manifest names join their parts with dots: assembly App, folder Config and file
            // module.json give App.Config.module.json.
            var path = assembly.GetName().Name + "." + folder + "." + filename;
            using (var stream = assembly.GetManifestResourceStream(path))
            {
                if (stream == null)
                {
                    // A missing resource is an error, not an empty result; the message names both
                    // the file and the full path tried.
                    throw new Exception("Не удалось загрузить (Embedded) конфигурацию модуля " + filename + " из " + path + ".");
                }
                using var reader = new StreamReader(stream);
                res = reader.ReadToEnd();
            }

            return res;
        }
    }
}
