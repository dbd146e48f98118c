/*
 * Has a synchronous Init and an async call that opens the app in the store.
 */
using System.Threading.Tasks;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IUpdateVersionHelper
    {
        Task OpenAppInStore();

        void Init();
    }
}
