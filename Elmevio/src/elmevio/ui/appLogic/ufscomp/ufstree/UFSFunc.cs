/*
 * Builds the data behind a UFS tree view and maps tree selections back to UFS elements, mostly by
 * forwarding to UFSClipboardPreparer, UFSFullViewBuilder and UFSTreeView. The usual path runs from
 * a UFSFullView built from the ODDL value, UFS and logic parameters, to TreeViewNodes for display.
 * Selected node pointers then lead back to UFTreeDatas, which the clipboard and selection helpers
 * take as input. The class holds no state, so its methods can be called in any order.
 */
namespace elmevio.ui.appLogic.ufscomp.ufstree {
using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.intf;
using elmevio.reportschema.clipboard;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.logic.intf.appliers;
using TreeNodePtr = elmevio.ui.compLib.types.TreeNodePtr;
using TreeNodesPtr = elmevio.ui.compLib.types.TreeNodesPtr;
using TreeViewNode = elmevio.ui.compLib.types.TreeViewNode;
using TreeViewNodes = elmevio.ui.compLib.types.TreeViewNodes;


public class UFSFunc {

  /// <summary>
  /// The two flags are passed on after func, in the order the preparer expects, not the order this
  /// method takes them.
  /// </summary>
  public static RSClipboard tryGetClipboard(bool special, bool defaultFormat, ERSchema er, UFSchema ufn
                                      , elmevio.ui.appLogic.intf.ExpressionFunc func, RelationshipDefs relDefs, UFTreeDatas elem) {
    RSClipboard rv = UFSClipboardPreparer.tryGetClipboard(er, ufn, func, special, defaultFormat, relDefs, elem);
    return rv;
  }
  

  public static UFSchemaSelElem tryAsUFSchemaSel(ERSchema er, UFSchema ufn, ExpressionFunc func, bool defaultFormat
                                               , UFTreeDatas elem, RelationshipDefs relDefs) {
    UFSchemaSelElem rv1 = UFSClipboardPreparer.tryAsUFSchemaSel(er, ufn, func, defaultFormat, elem, relDefs);
    return rv1;
  }
  

  public static UFSFullView getUFSFullView( ODDLValue oddl, UFSchema ufs, EntityStack stack, RSEntityParams @params
                                           , RSQueryValueParams vParams, bool retrieving, bool hierarchySupport) {
    UFSFullView rv2 = UFSFullViewBuilder.createUFSView(oddl, ufs, stack, @params, vParams, retrieving, hierarchySupport);
    return rv2;
  }
  

  public static TreeViewNodes getTreeViewNodes(UFSFullView view, UFSCompOptions options, ExpandedNodes expandedNodes
                                              , Dictionary dictionary) {
    TreeViewNodes rv3 = UFSTreeView.getTreeViewNodes(view, options, expandedNodes, dictionary);
    return rv3;
  }

  /// <summary>
  /// Resolves each selected pointer in selection order and appends only the ones that yield tree
  /// data. Pointers whose node is gone, has no data or gives no selection element are skipped. For
  /// pointers [p1, p2, p3] where p2 no longer resolves, the result holds the data of p1 and p3. An
  /// empty pointer list returns UFTreeDatas.EMPTY.
  /// </summary>
  public static UFTreeDatas getUFSTreeDatas(TreeViewNodes nodes, TreeNodesPtr nodesPtr) {
    UFTreeDatas rv = UFTreeDatas.EMPTY;
    for (int i = 0, sz = nodesPtr.size(); i < sz; ++i) {
      TreeNodePtr ptr = nodesPtr.get(i);
      UFTreeData data = tryAsUFTreeData(nodes, ptr);
      if (data != null) {
        rv = rv.add(data);
      }
    }
    return rv;
  }

  /// <summary>
  /// Returns null when the pointer finds no node in the current nodes or the node carries no data.
  /// </summary>
  private static UFTreeData tryAsUFTreeData(TreeViewNodes nodes, TreeNodePtr ptr) {
    TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, ptr);
    if(node == null) return null;
    ImmObject value = node.tryGetData();
    if(value == null) return null;
    // Assumes every data object in these nodes is a UFSTreeNode; any other type makes this cast
    // throw InvalidCastException.
    UFSTreeNode nd = (UFSTreeNode)(object)value;
    return nd.getSelElem();
  }}
}
