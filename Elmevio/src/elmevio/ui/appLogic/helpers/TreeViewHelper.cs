/*
 * Looks up, replaces and lazily expands nodes in a tree of TreeViewNodes addressed by a
 * TreeNodePtr of ids, where every element, the first included, is matched against one level of
 * nodes. Descent continues only through nodes whose children are loaded; none or lazy children end
 * a search with null or leave an update unapplied. tryExpand finds a lazy node, asks a
 * LazyChildrenExpander for its children and writes the node back through setTreeViewNode,
 * returning the new root list.
 */
using System;
using ocean.common;
using elmevio.ui.compLib.types;
using TreeViewNode=elmevio.ui.compLib.types.TreeViewNode;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java=com.ms.vjsharp;

namespace elmevio.ui.appLogic.helpers{
public class TreeViewHelper{

	public static TreeViewNode tryFindTreeNode(
			TreeViewNodes root, TreeNodePtr path){
	
		if (path.size() == 0)
			return null;
		// Indexing starts at 0, unlike the report tree: [a, b] finds a among the roots, then b
		// among a's children.
		for (int i = 0, n = path.size(); i < n; i++){
			int ii = findNodeByID(root, path.get(i));
			if (ii < 0){
				return null;
			}
			if (i == n-1){
				return root.get(ii);
			}
			TreeChildren t = root.get(ii).getChildren();
			if (t.isNone() || t.isLazy())
				return null;
			if (t.isChildren())
				root = t.asChildren();
			else
			  throw Err.errM(t);

		}
		
		
		return null;
	}
	
	private static int findNodeByID(TreeViewNodes nodes, string id){
		if (id == null || nodes == null)
			return -1;
		for (int i = 0, n = nodes.size(); i < n; i++)
			if (StringImpl.equals(id, nodes.get(i).getId()))
				return i;
		
		return -1;
	}

	public static TreeViewNodes setTreeViewNode(
			TreeViewNodes root, TreeNodePtr path, 
			TreeViewNode node){
		TreeViewNodes result = doSetTreeViewNode(root, path, 0, node);
		return result;
	}
	private static TreeViewNodes doSetTreeViewNode(TreeViewNodes n, TreeNodePtr path, 
		                           int i, TreeViewNode node){
		//find the next node to go to
		int nextIdx = findNodeByID(n, path.get(i));
		
		// A missing id, or a lazy or childless node on the way down, returns this level unchanged,
		// so the update quietly does nothing.
		if (nextIdx < 0)
			return n;
			
		TreeViewNode child;
		if (path.size() == i + 1){
			child = node;	
		}
		else {
		
			child = n.get(nextIdx);
			TreeChildren t = child.getChildren();
			if (t.isNone() || t.isLazy())
				return n;
			if (t.isChildren())
				child = child.setChildren(TreeChildren.createChildren(doSetTreeViewNode(t.asChildren(), path, i+1, node)));
			else
				throw Err.errM(t);
		}
		
		// Returning the list with the rebuilt child lets each level pass its change up to the root
		// list.
		return n.put(nextIdx, child);

	}

	public static TreeViewNodes tryExpand(TreeViewNodes rootNodes, 
		                            TreeNodePtr expandedPtr,
		                            LazyChildrenExpander expander){
	
		TreeViewNode expanded = tryFindTreeNode(rootNodes, expandedPtr);
		if (expanded == null)
			return null;
		
		TreeChildren tcChildren = expanded.getChildren();
		// Null means nothing to do: the node is missing, has no children, or is already expanded.
		if (tcChildren.isNone() || tcChildren.isChildren())
			return null;
		
		if (tcChildren.isLazy())
			return tryExpand(expanded, rootNodes, expandedPtr, expander);
		else
			throw Err.errM(tcChildren);
		
		
	}	
	
	private static TreeViewNodes tryExpand(TreeViewNode tv, TreeViewNodes root, TreeNodePtr ptr,
	           LazyChildrenExpander expander){
		ImmObject data = tv.tryGetData();
		if (data == null)
			return null;
		
		TreeViewNodes newChildren = expander.figureChildren(data);
		TreeChildren tcNewChildren;
		// An empty answer becomes None rather than an empty child list, so the node is no longer
		// treated as lazy.
		if (newChildren.size() == 0)
			tcNewChildren = TreeChildren.createNone();
		else
			tcNewChildren = TreeChildren.createChildren(newChildren);
		
		tv = tv.setChildren(tcNewChildren);
		return setTreeViewNode(root, ptr, tv);
	}
	/// <summary>
	/// Computes a node's children from its data when that node is expanded.
	/// </summary>
	public  interface LazyChildrenExpander{
		TreeViewNodes figureChildren(ImmObject parentData);
	}
	
  public virtual Object MemberwiseClone() {
    ObjectImpl.clone(this);
    Object tmp = base.MemberwiseClone();
    return tmp;
  }


  public override String ToString() {
    String ret = ObjectImpl.jloToString(this);
    return ret;
  }


}//end of class

}//end of namespace
