using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.PurchaseHistory.Droid.Configs
{
    /// <summary>
    /// Конфигурация для Android
    /// </summary>
    public class PurchaseHistoryDroidConfig : IModuleConfiguration { }
}
