using com.ms.vjsharp.cor;
using Rect = elmevio.sybelia.sybelia_doc.Rect;
using ContentNode = elmevio.sybelia.rdom.intf.RDOM.ContentNode;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
namespace elmevio.sybelia.ldom.intf
{
	
	/// <summary>
	/// Base type of every layout region; child indices run from 0 to size() minus 1.
	/// </summary>
	[JavaInterface]
	public interface Region
	{
		LDOM.RegionVariant asVariant();

		/// <summary> The x,y coordinates are relative to the parent's rect (x,y) coordinates. </summary>
		Rect getRect();
		int size();
		/// <summary>
		/// Returns null for an index out of range.
		/// </summary>
		Region tryGetChild(int ix);
		/// <summary>
		/// Returns null at the top of the tree.
		/// </summary>
		Region tryGetParent();
		/// <summary>
		/// The position of this region among its parent's children.
		/// </summary>
		int getIx();
		LDOM.LPageObj getPage();
	}
}
