/*
 * Describes where client settings are loaded from, an assembly, folder and file name, plus the
 * build configuration.
 */
using System.Reflection;

namespace Caldavex.Core.Settings.Client
{
    public interface IClientEnvironmentSettings
    {
        Assembly ClientCoreAssembly { get; set; }
        string Filename { get; set; }
        string Folder { get; set; }

        BuildEnvironmentType BuildConfiguration { get; }
    }
}
