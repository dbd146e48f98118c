namespace Caldavex.Core.Modules.Configurators
{
    // Marks a module's settings class read by a configurator.
    public interface IModuleConfiguration
    {
    }
}
