namespace Caldavex.Core.Helpers.Interfaces
{
    /// <summary>
    /// Контракт помощника поделиться контентом
    /// </summary>
    public interface IShareContentHelper
    {
        /// <summary>
        /// title is optional; the platform share sheet chooses its own heading when it is null.
        /// </summary>
        void ShareMessage(string message, string title=null);
    }
}
