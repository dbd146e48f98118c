/*
 * Module configuration that holds the side menu's order as an array of strings.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Core.Configs
{
    public class SideMenuOrderConfig : IModuleConfiguration
    {
        public string[] Order { get; set; }
    }
}
