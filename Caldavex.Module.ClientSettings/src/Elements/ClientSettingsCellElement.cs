/*
 * Base for this module's settings-list cells: a cell bound to an ObservableClientEnvironment that
 * carries a description text fixed at construction.
 */
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Observables;

namespace Caldavex.Module.ClientSettings.ViewModels.Elements
{
    public class ClientSettingsCellElement : CellElement<ObservableClientEnvironment>
    {
        public ClientSettingsCellElement(string displayDescription)
        {
            DisplayDescription = displayDescription;
        }

        public string DisplayDescription { get; }
    }
}
