/*
 * Target that scrolls vertically by a pixel amount.
 */
namespace elmevio.ui.appLogic.cont_scroller.intf
{
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface VerticalScroller
	{
		void scrollVertical(int px);
	}
}
