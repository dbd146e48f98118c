/*
 * Plain holder for one displayed log line and its severity, which may be null.
 */
using MvvmCross.Logging;

namespace Caldavex.Module.ClientSettings.ViewModels.Elements
{
    public class LogCellElement
    {
        public string LogLine { get; set; }
        public Microsoft.Extensions.Logging.LogLevel? LogLevel { get; set; }
    }
}
