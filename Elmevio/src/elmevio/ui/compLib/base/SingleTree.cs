/*
 * Passes tree events to a SingleTreeMM that holds at most one selected node. Every select mode
 * replaces the selection with the given pointer, and drag, expand and double click go through to
 * mm unchanged. No lock or anchor is kept, so calls go straight to mm.
 */
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.impl;
using ocean.common;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	/// <summary>
	/// SingleTree
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/TreeMM;")]
	public class SingleTree : TreeMM
	{
		
		private readonly SingleTreeMM mm;

		/// <summary>
		/// Keys and renaming are ignored in single-select mode.
		/// </summary>
		public virtual void keyPressed(TreeKey key)
		{
		}

		public virtual void setName(TreeNodePtr ptr, string nameToSet)
		{
		}

		public SingleTree(SingleTreeMM mm)
		{
			this.mm = mm;
		}

		/// <summary>
		/// Clears the whole selection by setting EMPTY, whatever ptr is, since only one node can be
		/// selected.
		/// </summary>
		public virtual void deselect(TreeNodePtr ptr)
		{
			mm.setSelectedNode(TreeNodePtr.EMPTY);
		}

		public virtual void selectAsSingle(TreeNodePtr ptr)
		{
			mm.setSelectedNode(ptr);
		}

		/// <summary>
		/// Ctrl-style clicks do not toggle, and range clicks below do not span; both act like a
		/// plain single selection.
		/// </summary>
		public virtual void selectAsAdditional(TreeNodePtr ptr)
		{
			mm.setSelectedNode(ptr);
		}

		public virtual void selectAsRange(TreeNodePtr ptr)
		{
			mm.setSelectedNode(ptr);
		}

		public virtual bool startDrag(bool special)
		{
			bool _ret = mm.startDrag(special);
			return _ret;
		}

		public virtual void expand(TreeNodePtr ptr)
		{
			mm.expand(ptr);
		}

		public virtual void handleDoubleClick(TreeNodePtr ptr)
		{
			mm.handleDoubleClick(ptr);
		}
#region JCReflectionFixup
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076), com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

#endregion
	}
}
