/*
 * Lets a view push an edited value into a cell without knowing its concrete type.
 */
namespace Caldavex.Module.ClientSettings.ViewModels.Elements
{
    public interface IUpdateValueCellElement
    {
        void UpdateValue(object value);
    }
}
