/*
 * Translates tree-view and file-path values between the logic interface types and the component
 * library types, in both directions, with each toCompLib overload mirrored by a fromCompLib or
 * fromComLib one. A tree view is converted top-down: first its node pointer and root node list,
 * then each node, then that node's editable option and children. A children list recurses back
 * into the node conversion until every branch ends in a None or Lazy children value. Plain node
 * fields are passed across unchanged, so only the wrapper types are rebuilt. An unknown variant of
 * the editable option or children type stops the walk with an Err.errM exception.
 */
using ocean.common ;

namespace elmevio.ui.appLogic.helpers {
public class TypeConverter {

 /// <summary>
 /// A null path maps to null; otherwise a new library path is created from the same path value.
 /// </summary>
 public static elmevio.ui.compLib.types.FSPath toCompLib(elmevio.logic.intf.appliers.FSPath fsPathOrNull) {
  elmevio.ui.compLib.types.FSPath r ;
  if (fsPathOrNull == null)
   r = null ;
  else
   r = elmevio.ui.compLib.types.FSPath.create(fsPathOrNull.getPath()) ;
  return r ;
 }

 public static elmevio.logic.intf.appliers.FSPath fromCompLib(elmevio.ui.compLib.types.FSPath fsPathOrNull) {
  elmevio.logic.intf.appliers.FSPath r ;
  if (fsPathOrNull == null)
   r = null ;
  else
   r = elmevio.logic.intf.appliers.FSPath.create(fsPathOrNull.getPath()) ;
  return r ;
 }

 /// <summary>
 /// Null passes through as null, so callers can convert an absent view without checking first.
 /// </summary>
 public static elmevio.ui.compLib.types.TreeView toCompLib(elmevio.logic.intf.appliers.TreeView treeViewOrNull) {
  elmevio.ui.compLib.types.TreeView r ;
  if (treeViewOrNull == null)
   r = null ;
  else
   r = elmevio.ui.compLib.types.TreeView.create(
            toCompLib(treeViewOrNull.getNodePtr()),
            toCompLib(treeViewOrNull.getNodes())) ;
  return r ;
 }

 /// <summary>
 /// Builds the library list by starting from EMPTY and adding each converted node in index order,
 /// so the result is a fresh list with one entry per input node. A null list yields null and an
 /// empty one yields EMPTY.
 /// </summary>
 private static elmevio.ui.compLib.types.TreeViewNodes toCompLib(elmevio.logic.intf.appliers.TreeViewNodes nodesOrNull) {
  elmevio.ui.compLib.types.TreeViewNodes r ;
  if (nodesOrNull == null)
   r = null ;
  else {
   int size = nodesOrNull.size() ;
   r = elmevio.ui.compLib.types.TreeViewNodes.EMPTY ;
   for (int i = 0; i < size; i++) {
    r = r.add(toCompLib(nodesOrNull.get(i))) ;
   }
  }
  return r ;
 }

 /// <summary>
 /// Id, display text, both icons, tooltip and data are handed over as they are. Only the editable
 /// option and the children are converted, and converting the children drives the recursion into
 /// deeper levels.
 /// </summary>
 private static elmevio.ui.compLib.types.TreeViewNode toCompLib(elmevio.logic.intf.appliers.TreeViewNode node) {
  elmevio.ui.compLib.types.TreeViewNode r = elmevio.ui.compLib.types.TreeViewNode.create(
             node.getId(),
             node.getTextToDisplay(),
             toCompLib(node.getEditableOption()),
             node.getExpandedIcon(),
             node.getCollapsedIcon(),
             node.tryGetTooltip(),
             node.tryGetData(),
             toCompLib(node.getChildren())) ;
  return r ;
 }

 private static elmevio.ui.compLib.types.EditableOption toCompLib(elmevio.logic.intf.appliers.EditableOption option) {
  elmevio.ui.compLib.types.EditableOption r ;
  if (option.isYes())
   r = elmevio.ui.compLib.types.EditableOption.createYes(option.asYes()) ;
  else if (option.isNo())
   r = elmevio.ui.compLib.types.EditableOption.createNo() ;
  else
   throw Err.errM(option) ;
  return r ;
 }

 /// <summary>
 /// Lazy children stay lazy: no child nodes are fetched or created here, so a lazily loaded branch
 /// crosses over still unloaded.
 /// </summary>
 private static elmevio.ui.compLib.types.TreeChildren toCompLib(elmevio.logic.intf.appliers.TreeChildren children) {
  elmevio.ui.compLib.types.TreeChildren r ;
  if (children.isNone())
   r = elmevio.ui.compLib.types.TreeChildren.createNone() ;
  else if (children.isLazy())
   r = elmevio.ui.compLib.types.TreeChildren.createLazy() ;
  else if (children.isChildren())
   r = elmevio.ui.compLib.types.TreeChildren.createChildren(
    toCompLib(children.asChildren())) ;
  else
   throw Err.errM(children) ;
  return r ;
 }
 /// <summary>
 /// Copies the pointer's elements one by one, in index order, onto EMPTY without converting them;
 /// an empty pointer gives EMPTY.
 /// </summary>
 public static elmevio.ui.compLib.types.TreeNodePtr toCompLib(elmevio.logic.intf.appliers.TreeNodePtr nodePtr) {
  elmevio.ui.compLib.types.TreeNodePtr r=elmevio.ui.compLib.types.TreeNodePtr.EMPTY;
  for(int i=0,size=nodePtr.size();i<size;i++) r=r.add(nodePtr.get(i));
  return r ;
 }

 /// <summary>
 /// Mirror of the toCompLib tree-view conversion; null in gives null out.
 /// </summary>
 public static elmevio.logic.intf.appliers.TreeView fromComLib(elmevio.ui.compLib.types.TreeView treeViewOrNull) {
  elmevio.logic.intf.appliers.TreeView r ;
  if (treeViewOrNull == null)
   r = null ;
  else
   r = elmevio.logic.intf.appliers.TreeView.create(
            fromCompLib(treeViewOrNull.getNodePtr()),
            fromCompLib(treeViewOrNull.getNodes())) ;
  return r ;
 }

 private static elmevio.logic.intf.appliers.TreeViewNodes fromCompLib(elmevio.ui.compLib.types.TreeViewNodes nodes) {
  int size = nodes.size() ;
  elmevio.logic.intf.appliers.TreeViewNodes r = elmevio.logic.intf.appliers.TreeViewNodes.EMPTY ;
  for (int i = 0; i < size; i++) {
   r = r.add(fromCompLib(nodes.get(i))) ;
  }
  return r ;
 }

 private static elmevio.logic.intf.appliers.TreeViewNode fromCompLib(elmevio.ui.compLib.types.TreeViewNode node) {
  elmevio.logic.intf.appliers.TreeViewNode r=elmevio.logic.intf.appliers.TreeViewNode.create(
             node.getId(),
             node.getTextToDisplay(),
             fromCompLib(node.getEditableOption()),
             node.getExpandedIcon(),
             node.getCollapsedIcon(),
             node.tryGetTooltip(),
             node.tryGetData(),
             fromCompLib(node.getChildren()));
  return r ;
 }

 private static elmevio.logic.intf.appliers.EditableOption fromCompLib(elmevio.ui.compLib.types.EditableOption option) {
  elmevio.logic.intf.appliers.EditableOption r ;
  if (option.isYes())
   r = elmevio.logic.intf.appliers.EditableOption.createYes(option.asYes()) ;
  else if (option.isNo())
   r = elmevio.logic.intf.appliers.EditableOption.createNo() ;
  else
   throw Err.errM(option) ;
  return r ;
 }

 private static elmevio.logic.intf.appliers.TreeChildren fromCompLib(elmevio.ui.compLib.types.TreeChildren children) {
  elmevio.logic.intf.appliers.TreeChildren r ;
  if (children.isNone())
   r = elmevio.logic.intf.appliers.TreeChildren.createNone() ;
  else if (children.isLazy())
   r = elmevio.logic.intf.appliers.TreeChildren.createLazy() ;
  else if (children.isChildren())
   r = elmevio.logic.intf.appliers.TreeChildren.createChildren(
    fromCompLib(children.asChildren())) ;
  else
   throw Err.errM(children) ;
  return r ;
 }

 public static elmevio.logic.intf.appliers.TreeNodePtr fromCompLib(elmevio.ui.compLib.types.TreeNodePtr nodePtr) {
  int size = nodePtr.size() ;
  elmevio.logic.intf.appliers.TreeNodePtr r = elmevio.logic.intf.appliers.TreeNodePtr.EMPTY ;
  for (int i = 0; i < size; i++) {
   r = r.add(nodePtr.get(i)) ;
  }
  return r ;
 }

} // TypeConverter

} // helpers
