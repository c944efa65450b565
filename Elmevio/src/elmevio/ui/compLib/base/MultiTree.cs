/*
 * Handles selection for a multi-select tree and forwards key, double-click, drag, expand and
 * rename requests to a MultiTreeMM. Single and additional selections move an anchor node. A range
 * selection spans the siblings between the anchor and the clicked node, looked up in the view that
 * the Model holds, cast to MultiSelTreeView. The rename and selection methods serialize on a
 * private Monitor, while keyPressed, handleDoubleClick, startDrag and expand call mm without
 * locking. A range only changes the selection when both ends are siblings and leaves; otherwise
 * nothing happens.
 */
using System;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.@base.impl;
using ocean.common;
using ocean.models;
using elmevio.ui.compLib.types;

namespace elmevio.ui.compLib.@base
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/TreeMM;")]
	public class MultiTree : TreeMM
	{
		
		/// <summary>
		/// Receives every selection change built here, plus the forwarded events.
		/// </summary>
		private readonly MultiTreeMM mm;
		/// <summary>
		/// Model whose get() must yield a MultiSelTreeView; the lookups below cast it.
		/// </summary>
		private readonly Model tree;
		private readonly Monitor @lock;
		/// <summary>
		/// Last node picked singly or additionally; EMPTY means a range request falls back to
		/// single selection.
		/// </summary>
		private TreeNodePtr anchor;

		public virtual void keyPressed(TreeKey key)
		{
			mm.keyPressed(key);
		}

		public virtual void setName(TreeNodePtr ptr, string nameToSet)
		{
			object lock0 = @lock;
			lock (lock0)
			{
				mm.setName(ptr, nameToSet);
			}
		}

		public MultiTree(MultiTreeMM mm, Model tree)
		{
			this.@lock = new Monitor();
			this.mm = mm;
			this.tree = tree;
			anchor = TreeNodePtr.EMPTY;
		}

		public virtual void deselect(TreeNodePtr ptr)
		{
			object lock0 = @lock;
			lock (lock0)
			{
				mm.removeFromSelection(ptr);
			}
		}

		/// <summary>
		/// An EMPTY pointer clears the selection (an empty list is sent) and also resets the
		/// anchor.
		/// </summary>
		public virtual void selectAsSingle(TreeNodePtr ptr)
		{
			object lock0 = @lock;
			lock (lock0)
			{
				TreeNodesPtr ls = TreeNodesPtr.EMPTY;
				if (! ptr.eq(TreeNodePtr.EMPTY))
				{
					ls = ls.add(ptr);
				}
				anchor = ptr;
				mm.setSelectedNodes(ls);
			}
		}

		public virtual void selectAsAdditional(TreeNodePtr ptr)
		{
			object lock0 = @lock;
			lock (lock0)
			{
				// Acts as a toggle: a node already present in the view's node list is removed,
				// otherwise added, and either way becomes the new anchor.
				if (this.belongsToSelection(ptr))
				{
					mm.removeFromSelection(ptr);
				}
				else 
				{
					mm.addToSelection(ptr);
				}
				anchor = ptr;
			}
		}

		/// <summary>
		/// Range selection does not move the anchor, so repeated range requests all extend from the
		/// same node.
		/// </summary>
		public virtual void selectAsRange(TreeNodePtr ptr)
		{
			object lock0 = @lock;
			lock (lock0)
			{
				if (anchor.eq(TreeNodePtr.EMPTY))
				{
					// Calling selectAsSingle while holding the lock works because C# locks are
					// re-entrant.
					this.selectAsSingle(ptr);
				}
				else 
				{
					if (this.areSiblings(ptr, anchor))
					{
						TreeViewNodes siblings = this.findSiblings(ptr);
						int anchorInd = this.findAmongSiblings(anchor, siblings);
						int clickInd = this.findAmongSiblings(ptr, siblings);
						if (anchorInd == -1 || clickInd == -1)
						{
							return;
						}
						// Only leaf endpoints are accepted; a lazily loaded node counts as
						// non-leaf, so it blocks the range.
						if (this.isLeaf(anchorInd, siblings) && this.isLeaf(clickInd, siblings))
						{
							TreeNodesPtr sel = null;
							// Orders the bounds so selectRange always walks from the lower index
							// to the higher.
							if (clickInd < anchorInd)
							{
								sel = this.selectRange(clickInd, anchorInd, siblings, ptr);
							}
							else 
							{
								sel = this.selectRange(anchorInd, clickInd, siblings, ptr);
							}
							mm.setSelectedNodes(sel);
						}
					}
				}
			}
		}

		public virtual void handleDoubleClick(TreeNodePtr ptr)
		{
			mm.handleDoubleClick(ptr);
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

		private bool belongsToSelection(TreeNodePtr ptr)
		{
			// True when ptr occurs in the view's getNodesPtr() list.
			MultiSelTreeView tv = (MultiSelTreeView)tree.get();
			int _ret1;
			if (tv.getNodesPtr().find(ptr) == -1)
			{
				_ret1 = 0;
			}
			else 
			{
				_ret1 = 1;
			}
			bool _ret = _ret1 != 0;
			return _ret;
		}

		/// <summary>
		/// Descends from the view's root nodes along every path element except the last, so [a,b,c]
		/// yields the children of b, the list that holds c; getChildren throws if any step is not
		/// eagerly loaded.
		/// </summary>
		private TreeViewNodes findSiblings(TreeNodePtr ptr)
		{
			MultiSelTreeView mstv = (MultiSelTreeView)tree.get();
			TreeViewNodes nodes = mstv.getNodes();
			for(int ind = 0; (ind < ptr.size() - 1); (ind)++)
			{
				for(int i = 0; (i < nodes.size()); (i)++)
				{
					if (nodes.get(i).getId().Equals(ptr.get(ind)))
					{
						nodes = this.getChildren(nodes.get(i));
					}
				}
			}
			TreeViewNodes _ret = nodes;
			return _ret;
		}

		/// <summary>
		/// Two paths are siblings when they have equal length and equal parents, e.g. [a,b,c] and
		/// [a,b,d]; [a,b] and [a,b,c] differ in length; two empty paths count as siblings.
		/// </summary>
		private bool areSiblings(TreeNodePtr ptr1, TreeNodePtr ptr2)
		{
			int size = ptr1.size();
			bool _ret;
			if (size == ptr2.size())
			{
				int _ret1;
				if (size != 0 && ! ptr1.remove(size - 1).eq(ptr2.remove(size - 1)))
				{
					_ret1 = 0;
				}
				else 
				{
					_ret1 = 1;
				}
				_ret = _ret1 != 0;
			}
			else 
			{
				_ret = false;
			}
			return _ret;
		}

		/// <summary>
		/// Accepts only eagerly loaded children; lazy or absent children throw.
		/// </summary>
		private TreeViewNodes getChildren(TreeViewNode node)
		{
			TreeChildren children = node.getChildren();
			TreeViewNodes _ret;
			if (children.isChildren())
			{
				_ret = children.asChildren();
			}
			else 
			{
				if (children.isLazy())
				{
					throw Err.err("Children are supposed to be present and eager ;-)");
				}
				else 
				{
					if (children.isNone())
					{
						throw Err.err("Children are supposed to be present and eager ;-)");
					}
					else 
					{
						throw Err.err("Invalid variant");
					}
				}
			}
			return _ret;
		}

		/// <summary>
		/// Returns the index of the sibling whose id matches the path's last element, or -1 when
		/// none matches.
		/// </summary>
		private int findAmongSiblings(TreeNodePtr ptr, TreeViewNodes siblings)
		{
			for(int i = 0; (i < siblings.size()); (i)++)
			{
				if (siblings.get(i).getId().Equals(ptr.get(ptr.size() - 1)))
				{
					return i;
				}
			}
			return -1;
		}

		private bool isLeaf(int ind, TreeViewNodes siblings)
		{
			TreeChildren children = siblings.get(ind).getChildren();
			bool _ret;
			if (children.isChildren())
			{
				int _ret1;
				if (children.asChildren().size() != 0)
				{
					_ret1 = 0;
				}
				else 
				{
					_ret1 = 1;
				}
				_ret = _ret1 != 0;
			}
			else 
			{
				if (children.isNone())
				{
					_ret = true;
				}
				else 
				{
					if (children.isLazy())
					{
						_ret = false;
					}
					else 
					{
						throw Err.err("Invalid variant");
					}
				}
			}
			return _ret;
		}

		/// <summary>
		/// Builds one pointer per sibling from min to max inclusive by swapping the last path
		/// element for that sibling's id; anchor 2 and click 5 give four pointers.
		/// </summary>
		private TreeNodesPtr selectRange(int min, int max, TreeViewNodes nodes, TreeNodePtr ptr)
		{
			TreeNodesPtr sel = TreeNodesPtr.EMPTY;
			for(int i = min; (i <= max); (i)++)
			{
				sel = sel.add(ptr.put(ptr.size() - 1, nodes.get(i).getId()));
			}
			TreeNodesPtr _ret = sel;
			return _ret;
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
