/*
 * Scans a barcode to text; the context defaults to null when omitted.
 */
using System.Threading.Tasks;
using Caldavex.Core.Contexts.Interfaces;

namespace Caldavex.Core.Helpers.Interfaces
{
    public interface IBarCodeScannerHelper
    {
        Task<string> Scan(IBarCodeScannerContext context = null);
    }
}
