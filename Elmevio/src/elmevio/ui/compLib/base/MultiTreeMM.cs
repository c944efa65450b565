/*
 * Declares callbacks from a multi-selection tree: key presses, replacing, extending or shrinking
 * the selection, double-click, expand and rename, and a drag start that takes a special flag and
 * returns a bool.
 */
using com.ms.vjsharp.cor;

using elmevio.ui.framework;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface MultiTreeMM
	{
		void keyPressed(TreeKey key);
		void setSelectedNodes(TreeNodesPtr ptrs);	
		void addToSelection(TreeNodePtr ptr);	
		void removeFromSelection(TreeNodePtr ptr);
		void handleDoubleClick(TreeNodePtr ptr);
		bool startDrag(bool special);
		void expand(TreeNodePtr ptr);
		void setName(TreeNodePtr ptr, string nameToSet);		
	}
}
