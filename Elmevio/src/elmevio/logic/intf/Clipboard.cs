/*
 * Stores report clipboard data and gives back data shaped for pasting.
 */
namespace elmevio.logic.intf
{
	public interface Clipboard
	{
		void setData(elmevio.reportschema.RSClipboardData cdata);
		elmevio.convertschema.ClipboardDataToPaste tryGetData();
	}
}
