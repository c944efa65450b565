/*
 * Builds tree-view data for a report repository and converts selection paths between the
 * report-schema path type and the UI tree pointer type. createTreeView walks the repository
 * recursively from its root directory. At each level it emits subdirectory nodes before report
 * leaves, and it leaves reports out when onlyDirs is set. getTreeModel combines a tree-node model
 * with a selection model through RepositorySelectionFilter, which pairs the nodes with the
 * selection and empties a selection that points at no existing node. Both converters copy element
 * by element, so pointer and path hold the same ids in the same order.
 */
using elmevio.ui.compLib.types;
using elmevio.ui.appLogic.helpers;

namespace elmevio.ui.appLogic.portal.repository.impl {
	public class RepositoryTreeFunc {
		/// <summary>
		/// Starts from ReposedReportPath.EMPTY and appends each pointer element in order, so an
		/// empty pointer gives EMPTY. The loop keeps the value each add returns in res.
		/// </summary>
		public static elmevio.reportschema.document.ReposedReportPath convert(TreeNodePtr array) {
			elmevio.reportschema.document.ReposedReportPath res = elmevio.reportschema.document.ReposedReportPath.EMPTY;

			for(int i = 0; i < array.size(); i++) {
				res = res.add(array.get(i));
			}

			return res;
		}

		/// <summary>
		/// Mirrors the public convert, going from path to pointer; createTreeView uses it to turn a
		/// given selection into a pointer.
		/// </summary>
		private static TreeNodePtr convert(elmevio.reportschema.document.ReposedReportPath array) {
			TreeNodePtr res = TreeNodePtr.EMPTY;

			for(int i = 0; i < array.size(); i++) {
				res = res.add(array.get(i));
			}

			return res;
		}

		public static TreeView createTreeView(elmevio.reportschema.repository.ReportRepository root, elmevio.reportschema.document.ReposedReportPath selectedOrNull, bool onlyDirs) {
			TreeViewNodes treeViewNodes = createTreeView(root, onlyDirs);

			TreeNodePtr selectedPtr;
			if(selectedOrNull != null) {
				selectedPtr = convert(selectedOrNull);
			} else {
				// With no selection, the pointer holds only the root directory's id, so the root
				// is selected by default.
				selectedPtr = TreeNodePtr.EMPTY.add(root.getRoot().getId());
			}

			TreeView res = TreeView.create(selectedPtr, treeViewNodes);
			return res;
		}

		public static ocean.models.Model getTreeModel(ocean.models.Model treeNodes, ocean.models.Model selectionM) {
			ocean.models.Model sM = new ocean.models.CachedModel(selectionM, ocean.common.Comparators.getEqualsComparator());

			ocean.models.MultiFilter multiFilter = new RepositorySelectionFilter();

			// Order matters: RepositorySelectionFilter reads index 0 as TreeViewNodes and index 1
			// as TreeNodePtr.
			ocean.models.Model[] mm = new ocean.models.Model[] { treeNodes, sM };
			ocean.models.Model m = new ocean.models.MultiFilterModel(mm, multiFilter);
			return m;
		}

		/**
		 * If null, returns no nodes
		 */
		public static TreeViewNodes createTreeView(elmevio.reportschema.repository.ReportRepository repOrNull, bool onlyDirs) {
			TreeViewNodes mt = TreeViewNodes.EMPTY;
			TreeViewNodes res;
			if(repOrNull == null) {
				res = mt;
			} else {
				elmevio.reportschema.repository.RRepDirectory repRoot = repOrNull.getRoot();
				TreeViewNode node = getTreeViewNode(repRoot, onlyDirs);
				// A non-null repository yields a list of exactly one node, the root directory,
				// with every descendant nested under it.
				res = mt.add(node);
			}
			return res;
		}

		private static TreeViewNode getTreeViewNode(elmevio.reportschema.repository.RRepDirectory root, bool onlyDirs) {
			TreeViewNodes children = getTreeViewNodes(root, onlyDirs);

			TreeChildren node_children;
			// An empty collected list gets createNone instead of an empty child list. With
			// onlyDirs true, this happens for every directory without subdirectories, even one
			// that holds reports.
			if(children.size() == 0) {
				node_children = TreeChildren.createNone();
			} else {
				node_children = TreeChildren.createChildren(children);
			}

			// Directory nodes pass 24, 24 where report nodes pass 0, 0; the label goes in twice,
			// and the node is not editable.
			TreeViewNode node = TreeViewNode.create(root.getId(), root.getLabel(),
				EditableOption.createNo(), 24, 24, root.getLabel(), null, node_children);

			return node;
		}

		private static TreeViewNodes getTreeViewNodes(elmevio.reportschema.repository.RRepDirectory root, bool onlyDirs) {
			TreeViewNodes mt = TreeViewNodes.EMPTY;
			TreeViewNodes res = mt;

			elmevio.reportschema.repository.RRepDirectories dirs = root.getSubDirs();
			// Each subdirectory is built recursively and added before any report, so a level lists
			// directories in getSubDirs order, then reports in getReports order.
			for(int i = 0; i < dirs.size() ; i++) {
				elmevio.reportschema.repository.RRepDirectory dir = dirs.get(i);
				res = res.add(getTreeViewNode(dir, onlyDirs));
			}
			if(!onlyDirs) {
				elmevio.reportschema.repository.RRepDataNodes nodes = root.getReports();
				for(int i = 0; i < nodes.size() ; i++) {
					res = res.add(getTreeViewNodeFromReport(nodes.get(i)));
				}
			}
	        return res;
		}

		/// <summary>
		/// Reports are always leaves: no children, not editable.
		/// </summary>
		private static TreeViewNode getTreeViewNodeFromReport(elmevio.reportschema.repository.RRepDataNode node) {
			TreeViewNode tNode = TreeViewNode.create(node.getId(), node.getLabel(),
				EditableOption.createNo(), 0, 0, node.getLabel(), null, TreeChildren.createNone());
			return tNode;
		}

	}
	//class RepositoryTreeFunc

	class RepositorySelectionFilter : ocean.models.MultiFilter {
		/// <summary>
		/// Casts os[0] to TreeViewNodes and os[1] to TreeNodePtr, the order in which getTreeModel
		/// builds its model array; other types make the casts throw InvalidCastException.
		/// </summary>
		public object filter(object[] os) {
			//Input data
			TreeViewNodes nodes = (TreeViewNodes)os[0];
			TreeNodePtr ptr = (TreeNodePtr)os[1];
			
			ocean.common.Err.errN(nodes);
			ocean.common.Err.errN(ptr);

			//Compute result
			TreeNodePtr computedPtr = repair(ptr, nodes);
			return TreeView.create(computedPtr, nodes);
		}

		private TreeNodePtr repair(TreeNodePtr ptr, TreeViewNodes nodes) {
			// A pointer that tryFindTreeNode cannot resolve in nodes becomes TreeNodePtr.EMPTY.
			// For example, a selection whose node is no longer in the tree turns into an empty
			// selection instead of a dangling one.
			return TreeViewHelper.tryFindTreeNode(nodes, ptr) == null ? TreeNodePtr.EMPTY : ptr;
		}
	}
}
