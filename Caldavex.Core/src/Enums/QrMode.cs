/*
 * Barcode display modes, with alias names for the first three.
 */
namespace Caldavex.Core.Enums
{
    public enum QrMode
    {
        BarOnly, 
		QrOnly, 
		Both,
		BarCode = BarOnly,
		Barcode = BarOnly,
		QrCode = QrOnly,
		Qrcode = QrOnly,
		All = Both,
		Mixed = Both,
		/// <summary>
		/// Follows Mixed, which equals Both (2), so Select gets 3 and stays distinct.
		/// </summary>
		Select
    }
}
