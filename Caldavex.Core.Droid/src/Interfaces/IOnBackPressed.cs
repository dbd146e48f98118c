/*
 * Lets a type respond to a back press, reporting the result as a bool.
 */
namespace Caldavex.Core.Droid.Interfaces
{
    public interface IOnBackPressed
    {
        bool BackPressed();
    }
}
