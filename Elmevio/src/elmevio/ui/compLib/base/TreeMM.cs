/*
 * Declares callbacks from a tree that supports single, additional and range selection plus
 * deselection, along with key presses, double-click, expand, rename and drag start;
 * CompsFactory.createCustomTree takes it.
 */
using com.ms.vjsharp.cor;

using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface TreeMM
	{
		void keyPressed(TreeKey key);
		void selectAsSingle(TreeNodePtr ptr);	
		void selectAsAdditional(TreeNodePtr ptr);	
		void selectAsRange(TreeNodePtr ptr);	
		void deselect(TreeNodePtr ptr);
		void handleDoubleClick(TreeNodePtr ptr);
		bool startDrag(bool special);
		void expand(TreeNodePtr ptr);
		void setName(TreeNodePtr ptr, string nameToSet);
	}
}
