/*
 * Settings contract for agreement content and its file format, each carrying a display label.
 */
using Caldavex.Core.Attributes;
using Caldavex.Core.Enums;

namespace Caldavex.Core.Settings.Interfaces
{
    public interface IAgreementSettings
    {
        [Display("Контент оферты")]
        string Content { get; }
        [Display("Тип файла оферты")]
        FileFormat ContentFormat { get; }
    }
}
