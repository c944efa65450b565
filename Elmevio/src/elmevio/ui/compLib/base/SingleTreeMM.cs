/*
 * Declares single-selection tree callbacks: set the selected node, start a drag, expand a node and
 * handle a double-click.
 */
using com.ms.vjsharp.cor;

using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface SingleTreeMM
	{
		void setSelectedNode(TreeNodePtr ptr);
		bool startDrag(bool special);
		void expand(TreeNodePtr ptr);
		void handleDoubleClick(TreeNodePtr ptr);
	}
}
