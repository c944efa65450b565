/*
 * Declares a single callback that selects one tree node given its TreeNodePtr.
 */
using com.ms.vjsharp.cor;

using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface MultiSelTreeMM
	{
		void selectNode(TreeNodePtr ptr);
	}
}
