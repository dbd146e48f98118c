/*
 * Declares an empty configuration type for the notifications module and a configurator that
 * registers it under the key "Notifications" with the Other client config type.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Notifications.Droid.Configs
{
    public class NotificationsDroidConfig : IModuleConfiguration
    {
    }

    public class NotificationsDroidConfigurator : BaseModuleConfigurator<NotificationsDroidConfig>
    {
        public NotificationsDroidConfigurator(IConfiguratorSettings settings) : base(settings)
        {
            // Key and Type are get-only, so the constructor is the only place they can be set.
            Key = "Notifications";
            Type = ClientConfigType.Other;
        }

        protected override string Key { get; }

        protected override ClientConfigType Type { get; }
    }
}
