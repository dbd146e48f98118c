/*
 * Puts plain text on the clipboard and reads it back.
 */
namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IClipboardBufferHelper
    {
        void SetText(string text);

        string GetText();
    }
}
