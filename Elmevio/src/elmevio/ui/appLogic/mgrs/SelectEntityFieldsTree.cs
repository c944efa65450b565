/*
 * Builds the lazily expanded tree that a multi-select column picker shows for one entity, and maps
 * the ticks in that tree back to field paths. The root level holds the entity's permitted
 * attributes, then its to-one relations, then its to-many relations, each group sorted by label.
 * Opening a to-one relation lists the target entity's own fields, while opening a to-many relation
 * lists Sum, Avg, Min and Max nodes with the attributes each can apply to. Saved default fields
 * are matched to nodes by walking their link path, and selected node pointers are turned back into
 * a link path, attribute and entity. The nested model accepts only attribute nodes as selections
 * and writes each change back into the shared tree model.
 */
#pragma warning disable 1634, 1691

namespace elmevio.ui.appLogic.mgrs
{
	using System;
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using elmevio;
	using elmevio.ui.appLogic.erschema.types;
	using elmevio.ui.appLogic.helpers;
	using elmevio.ui.appLogic.mgrs.types;
	using elmevio.ui.appLogic.ufscomp;
	using elmevio.ui.compLib.@base;
	using elmevio.ui.compLib.types;
	using elmevio.ui.lang;
	using elmevio.ufn;
	using elmevio.ufn.intf;
	using elmevio.ufn.intf.types;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.erschema;
	using elmevio.odl.intf.types.query;
	using ocean;
	using ocean.common;
	using ocean.models;
	using schema.runtime.datatypes;

	/// <summary>
	/// Holds the schema helpers, names, privilege group and label dictionary that all node builders
	/// share; the tree itself lives in the caller's model, not in this object.
	/// </summary>
	public class SelectEntityFieldsTree
	{
		/// <summary>
		/// Factory for a tree builder; a null privileges argument is passed through to the name
		/// interface, which decides whether any group applies.
		/// </summary>
		public static SelectEntityFieldsTree create(ERSchema er, UFNames ufn, ODDLIndex oddlIndex, Dictionary dictionary, SchemaPrivileges privilegesOrNull, bool hierarchySupport, bool cropToUFN)
		{
			SelectEntityFieldsTree thiz = new SelectEntityFieldsTree(er, ufn, oddlIndex, dictionary, privilegesOrNull, hierarchySupport, cropToUFN);
			return thiz;
		}
		
		/// <summary>
		/// The privilege group is resolved once here and reused by every attribute check and by the
		/// entity helper, so all levels of the tree are filtered the same way.
		/// </summary>
		private SelectEntityFieldsTree(ERSchema er, UFNames ufn, ODDLIndex oddlIndex, Dictionary dictionary, SchemaPrivileges privilegesOrNull, bool hierarchySupport, bool cropToUFN)
		{
			this.ufn = ufn;
			ufnIntf = UFNFactory.create();
			privilegeGroupOrNull = ufnIntf.tryGetGroup(privilegesOrNull);
			entityUtils = EntityUtils.create(er, ufn, oddlIndex, hierarchySupport, privilegeGroupOrNull, cropToUFN);
			this.dictionary = dictionary;
		}
		
		/// <summary>
		/// Builds the root level for the entity, then marks the saved fields as selected, expanding
		/// relation nodes on the way where needed.
		/// </summary>
		public MultiSelTreeView createTree(EntityRef entityRef, DefaultFields selectedFields)
		{
			
			TreeViewNodes buildFromNodes = this.createTreeNodes(entityRef);
			MultiSelTreeView tree = this.figureSelections(buildFromNodes, selectedFields);
			return tree;
		}
		
		/// <summary>
		/// Gives the view a model that handles expand and selection events against the tree stored
		/// in treeSM.
		/// </summary>
		public MultiTreeMM createTreeMM(SimpleModel treeSM)
		{
			MultiTreeMM mm = new FieldsTreeMM(this, treeSM);
			return mm;
		}
		
		/// <summary>
		/// Expands the node at ptr through a ChildrenExpander, which calls back into expand below;
		/// the result is the whole new root list, or null when the helper reports nothing to
		/// expand.
		/// </summary>
		private TreeViewNodes tryExpand(TreeNodePtr ptr, TreeViewNodes rootNodes)
		{
			TreeViewHelper.LazyChildrenExpander expander = new ChildrenExpander(this);
			TreeViewNodes resultNodes = TreeViewHelper.tryExpand(rootNodes, ptr, expander);
			return resultNodes;
		}
		
		/// <summary>
		/// Only relation nodes are created with lazy children, so reaching an attribute or
		/// aggregate here means the tree is inconsistent and an error is raised.
		/// </summary>
		private TreeViewNodes expand(ColSelTreeNode node)
		{
			
			if (node.isAttrOrExpr() || node.isAggr())
				throw Err.err();
			
			TreeViewNodes nodes;
			// A to-one relation opens into the full field list of the target entity, with its own
			// relations, so deeper paths can be walked.
			if (node.isSingleRel())
			{
				ToEntityRel rel = node.asSingleRel();
                nodes = this.createTreeNodes(rel.getToEntity());
			}
			else if (node.isMultiRel())
			{
	            nodes = this.createAggrNodes(node.asMultiRel());
			}
			else
				throw Err.errM(node);
			
			return nodes;
		}
		
		/// <summary>
		/// Each call gets its own id generator, so node ids are unique only among siblings; a
		/// TreeNodePtr addresses a node by the chain of ids from the root.
		/// </summary>
		private TreeViewNodes createTreeNodes(EntityRef entityRef)
		{
			
			TreeViewNodes treeNodes = TreeViewNodes.EMPTY;
			// Attributes and relations share one generator, so with two attributes and one
			// relation the ids are "0", "1" for the attributes and "2" for the relation.
			UniqueIdGen gen = new UniqueIdGen();
			
			EntityAttrOrExprArray attrs = entityUtils.getAttrOrExprArray(entityRef);
			// Attribute nodes are placed before relation nodes, which createDefaulSelection relies
			// on when it picks the first root attributes.
			treeNodes = treeNodes.concat(this.createAttrNodes(attrs, gen, entityRef));
			
			EntityRelArray rels = entityUtils.getEntityRelArray(entityRef);
			treeNodes = treeNodes.concat(this.createRelsNodes(rels, gen));
			
			return treeNodes;
		}
		
		/// <summary>
		/// Adds a node for each attribute or expression the privilege group may read on the entity,
		/// then sorts them by label; ids are drawn before sorting, so the order of ids does not
		/// follow the order of labels.
		/// </summary>
		private TreeViewNodes createAttrNodes(EntityAttrOrExprArray attrs, UniqueIdGen gen, EntityRef @ent)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			for (int ii = 0; ii < attrs.size(); ii++)
			{
				EntityAttrOrExpr attr = attrs.get(ii);
				AttrRefOrValExpr attrOrExpr = attr.getAttrOrExpr();
				AttrRef attrRef;
				if (attrOrExpr.isAttr())
				{
					attrRef = attrOrExpr.asAttr();
				}
				else if (attrOrExpr.isExpr())
				{
					attrRef = AttrRef.create(attr.getName());
				}
				else
				{
					throw Err.errM(attrOrExpr);
				}
				
				if (ufnIntf.checkAttr(privilegeGroupOrNull, @ent, attrRef))
				{
					TreeViewNode node = createAttrNode(attr, gen.getNewId());
					nodes = nodes.add(node);
				}
			}
			TreeViewNodes sortedNodes = sortByLabel(nodes);
			return sortedNodes;
		}
		
		/// <summary>
		/// Attribute and expression nodes are leaves; the node data keeps the attribute reference
		/// or the named expression so a later selection can be mapped back to the field.
		/// </summary>
		private static TreeViewNode createAttrNode(EntityAttrOrExpr attr, string id)
		{
			string label = attr.getName();
			AttrRefOrValExpr attrOrExpr = attr.getAttrOrExpr();
			int icon;
			ColSelTreeNode data;
			if (attrOrExpr.isAttr())
			{
				data = ColSelTreeNode.createAttrOrExpr(AttrOrExpr.createAttr(attrOrExpr.asAttr()));
				icon = ICON_ATTRIB;
			}
			else if (attrOrExpr.isExpr())
			{
				data = ColSelTreeNode.createAttrOrExpr(AttrOrExpr.createExpr(ExprWithName.create(attrOrExpr.asExpr().getExpr(), attrOrExpr.asExpr().getName())));
				icon = ICON_ATTRIB_ADDED;
			}
			else
			{
				throw Err.errM(attrOrExpr);
			}
			TreeViewNode node = createNode(id, label, icon, data, TreeChildren.createNone());
			return node;
		}
		
		/// <summary>
		/// To-one and to-many relations are sorted separately and then joined, so all to-one
		/// relations come first whatever their labels.
		/// </summary>
		private TreeViewNodes createRelsNodes(EntityRelArray rels, UniqueIdGen gen)
		{
			
			TreeViewNodes singleNodes = TreeViewNodes.EMPTY, multiNodes = TreeViewNodes.EMPTY;
			for (int ii = 0; ii < rels.size(); ii++)
			{
				EntityRel rel = rels.get(ii);
				if (rel.isToMany())
				{
					multiNodes = multiNodes.add(this.createMultiRelNode(rel.asToMany(), gen.getNewId()));
				}
				else if (rel.isToOne())
				{
					singleNodes = singleNodes.add(this.createSingleRelNode(rel.asToOne(), gen.getNewId()));
				}
				else
					throw Err.errM(rel);
			}
			singleNodes = sortByLabel(singleNodes);
			multiNodes = sortByLabel(multiNodes);
			
			TreeViewNodes nodes = singleNodes.concat(multiNodes);
			return nodes;
		}
		
		/// <summary>
		/// The relation gets its own icon when its link carries a user-defined relation; its
		/// children stay lazy until the node is expanded.
		/// </summary>
		private TreeViewNode createSingleRelNode(ToEntityRel rel, string id)
		{
			
			string label = this.getRelTreeLabel(rel);
			int icon;
            if (rel.getLink().tryGetUserDefRel() != null)
				icon = ICON_SINGLE_REL_ADDED;
			else 
                icon = ICON_SINGLE_REL;
			
			ColSelTreeNode data = ColSelTreeNode.createSingleRel(rel);
			TreeChildren children = TreeChildren.createLazy();
			TreeViewNode node = createNode(id, label, icon, data, children);
			return node;
		}
		
		private TreeViewNode createMultiRelNode(ToEntityRel rel, string id)
		{
			
			string label = this.getRelTreeLabel(rel);
			TreeChildren children = TreeChildren.createLazy();
			ColSelTreeNode data = ColSelTreeNode.createMultiRel(rel);
			TreeViewNode node = createNode(id, label, ICON_MULTI_REL, data, children);
			return node;
		}
		
		/// <summary>
		/// Aggregate nodes use the loop index as their id, so Sum, Avg, Min and Max get "0" to "3";
		/// an aggregate with no matching attributes is skipped and leaves a gap in those ids.
		/// </summary>
		private TreeViewNodes createAggrNodes(ToEntityRel rel)
		{
			
			// The attributes come from the relation's target entity, so each aggregate node lists
			// fields of the related entity.
			EntityAttrOrExprArray nativeAttrs = entityUtils.getAttrOrExprArray(rel.getToEntity());
			TreeViewNodes aggrNodes = TreeViewNodes.EMPTY;
			AggrFunction[] funcs = SelectEntityFieldsTree.getAllAggrFuncs();
			for (int ii = 0; ii < funcs.Length; ii++)
			{
				AggrFunction fun = funcs[ii];
				Err.errN(fun);
				TreeViewNode aggrNode = this.tryCreateAggrNode(nativeAttrs, fun, ii, rel.getToEntity());
				if (aggrNode != null)
					aggrNodes = aggrNodes.add(aggrNode);
			}
			return aggrNodes;
		}
		
		/// <summary>
		/// Returns null when no attribute fits the function; otherwise the node is built with its
		/// children already present rather than lazy.
		/// </summary>
		private TreeViewNode tryCreateAggrNode(EntityAttrOrExprArray attrs, AggrFunction fun, int id, EntityRef entRef)
		{
			
			// For an entity with a decimal price and a string name, Sum and Avg keep only price,
			// while Min and Max keep both.
			attrs = filterAttrs(attrs, fun);
			if (attrs.size() == 0)
				return null;
			
			// A fresh id generator is used, so attribute ids under each aggregate start again at
			// "0".
			TreeViewNodes treeNodes = this.createAttrNodes(attrs, new UniqueIdGen(), entRef);
			TreeChildren children = TreeChildren.createChildren(treeNodes);
			
			string label = this.getAggrLabel(fun);
			ColSelTreeNode data = ColSelTreeNode.createAggr(fun);
			TreeViewNode node = createNode("" + id, label, ICON_AGGR, data, children);
			return node;
		}
		
		/// <summary>
		/// The label is the user-facing name of the relation in the direction the link is followed,
		/// so the same relation may show different labels from its two ends.
		/// </summary>
		private string getRelTreeLabel(ToEntityRel rel)
		{
			RelLink link = rel.getLink();
			string name = UFNFactory.create().getLinkUFName(ufn, link.getRelRef(), link.getForward());
			return name;
		}
		
		/// <summary>
		/// Aggregate labels come from the dictionary's filter labels; any function other than the
		/// four handled here raises an error.
		/// </summary>
		private string getAggrLabel(AggrFunction fun)
		{
			string label;
			if (fun.isSum())
			{
				label = SelectEntityFieldsTree.asString(dictionary.getSumFilterLabel());
			}
			else if (fun.isAvg())
			{
				label = SelectEntityFieldsTree.asString(dictionary.getAvgFilterLabel());
			}
			else if (fun.isMax())
			{
				label = SelectEntityFieldsTree.asString(dictionary.getMaxFilterLabel());
			}
			else if (fun.isMin())
			{
				label = SelectEntityFieldsTree.asString(dictionary.getMinFilterLabel());
			}
			else
			{
				throw Err.errM(fun);
			}
			return label;
		}
		
		/// <summary>
		/// Nodes are never editable and use the same icon in both icon slots.
		/// </summary>
		private static TreeViewNode createNode(string id, string label, int icon, ColSelTreeNode data, TreeChildren children)
		{
			TreeViewNode node = TreeViewNode.create(id, label, EditableOption.createNo(), icon, icon, null, data, children);
			return node;
		}
		
		private static AggrFunction[] getAllAggrFuncs()
		{
			AggrFunction[] funcs = new AggrFunction[] { AggrFunction.createSum(), AggrFunction.createAvg(), AggrFunction.createMin(), AggrFunction.createMax() };
			return funcs;
		}
		
		/// <summary>
		/// Keeps the attributes whose type the function accepts, in their original order.
		/// </summary>
		private static EntityAttrOrExprArray filterAttrs(EntityAttrOrExprArray attrs, AggrFunction fun)
		{
			EntityAttrOrExprArray filteredAttrs = EntityAttrOrExprArray.EMPTY;
			for (int ii = 0; ii < attrs.size(); ii++)
			{
				EntityAttrOrExpr attr = attrs.get(ii);
				if (typesMatch(attr.getType(), fun))
				{
					filteredAttrs = filteredAttrs.add(attr);
				}
			}
			return filteredAttrs;
		}
		
		/// <summary>
		/// The dictionary label models are expected to hold strings; the cast throws if one holds
		/// another type.
		/// </summary>
		private static string asString(Model model)
		{
			string str = (string) model.get();
			
			return str;
		}
		
		/// <summary>
		/// Sum and Avg need numeric types; Min and Max accept every type, so they list each
		/// attribute that passed the privilege filter.
		/// </summary>
		private static bool typesMatch(DataType type, AggrFunction fun)
		{
			bool match;
			if (fun.isSum() || fun.isAvg())
			{
				match = SelectEntityFieldsTree.isNumeric(type);
			}
			else if (fun.isMax() || fun.isMin())
			{
				match = true;
			}
			else
				throw Err.errM(fun);
			
			return match;
		}
		
		/// <summary>
		/// Integer and decimal count as numeric; boolean, string, datetime and error types do not;
		/// any other type kind raises an error instead of being treated as non-numeric.
		/// </summary>
		private static bool isNumeric(DataType type)
		{
			bool match;
			if (type.isInteger() || type.isDecimal())
			{
				match = true;
			}
			else if (type.isBoolean() || type.isString() || type.isDatetime())
			{
				match = false;
			}
			else if (type.isError())
			{
				match = false;
			}
			else
				throw Err.errM(type);
			return match;
		}
		
		/// <summary>
		/// Copies the nodes into an array to sort them with LabelComparator and then rebuilds the
		/// node list in that order.
		/// </summary>
		private static TreeViewNodes sortByLabel(TreeViewNodes nodes)
		{
			TreeViewNode[] nodesArr = getAsArray(nodes);
			Sorter.sort(nodesArr, new LabelComparator());
			TreeViewNodes nodesSorted = getFromArray(nodesArr);
			return nodesSorted;
		}

		private static TreeViewNodes getFromArray(TreeViewNode[] nodesArr)
		{
			TreeViewNodes nodes = TreeViewNodes.EMPTY;
			for (int ii = 0; ii < nodesArr.Length; ii++)
			{
				TreeViewNode node = nodesArr[ii];
				Err.errN(node);
				nodes = nodes.add(node);
			}
			return nodes;
		}

		private static TreeViewNode[] getAsArray(TreeViewNodes nodes)
		{
			int ll = nodes.size();
			TreeViewNode[] nodesArr = new TreeViewNode[ll];
			for (int ii = 0; ii < ll; ii++)
			{
				nodesArr[ii] = nodes.get(ii);
			}
			return nodesArr;
		}
		
		/// <summary>
		/// Raises an error if the pointer does not lead to a node, so callers may use the result
		/// without a null check.
		/// </summary>
		private static TreeViewNode findNode(TreeViewNodes nodes, TreeNodePtr ptr)
		{
			TreeViewNode node = TreeViewHelper.tryFindTreeNode(nodes, ptr);
			Err.errN(node);
			
			return node;
		}
		
		private static ColSelTreeNode getTreeData(TreeViewNode node)
		{
			ColSelTreeNode data = asTreeData(node.tryGetData());
			return data;
		}
		
		/// <summary>
		/// Every node built here carries a ColSelTreeNode as its data, so a node without data is
		/// treated as an error.
		/// </summary>
		private static ColSelTreeNode asTreeData(ImmObject treeDataOrNull)
		{
			Err.errN(treeDataOrNull);
			ColSelTreeNode data = (ColSelTreeNode) treeDataOrNull;
			return data;
		}
		
		private static MultiSelTreeView getTreeModel(SimpleModel treeSM)
		{
			MultiSelTreeView model = (MultiSelTreeView) treeSM.getModel().get();
			return model;
		}
		
		/// <summary>
		/// Tells whether the node at the pointer is a plain attribute or expression; aggregates and
		/// relations return false, and an unknown data kind raises an error.
		/// </summary>
		private static bool isAttrNode(TreeNodePtr selected, TreeViewNodes rootNodes)
		{
			TreeViewNode node = SelectEntityFieldsTree.findNode(rootNodes, selected);
			ColSelTreeNode data = SelectEntityFieldsTree.getTreeData(node);
			bool isAttr;
			if (data.isAttrOrExpr())
			{
				isAttr = true;
			}
			else if (data.isAggr() || data.isSingleRel() || data.isMultiRel())
			{
				isAttr = false;
			}
			else
				throw Err.errM(data);
			
			return isAttr;
		}
		
		/// <summary>
		/// Each saved field that can be found adds its pointer; fields whose path or attribute no
		/// longer exists, or that the privileges hide, are dropped without error.
		/// </summary>
		private MultiSelTreeView figureSelections(TreeViewNodes rootNodes, DefaultFields selectedFields)
		{
			
			TreeNodesPtr selPtrs = TreeNodesPtr.EMPTY;
			LazyTreeAccessor treeAccessor = new LazyTreeAccessor(this, rootNodes);
			for (int ii = 0; ii < selectedFields.size(); ii++)
			{
				DefaultField field = selectedFields.get(ii);
				TreeNodePtr fieldPtr = this.tryFindField(field, treeAccessor);
				if (fieldPtr != null)
                    selPtrs = selPtrs.add(fieldPtr);
			}
			// When no saved field matched, up to DEF_SELECTED_FIELDS root attributes are selected
			// instead.
			if (selPtrs.size() == 0)
				selPtrs = this.createDefaulSelection(rootNodes);
			
			// The roots are taken from the accessor rather than rootNodes, so relation nodes
			// expanded while finding fields stay expanded in the tree that is shown.
			MultiSelTreeView multiSelTree = MultiSelTreeView.create(selPtrs, treeAccessor.getRoots(), false);
			return multiSelTree;
		}
		
		private static readonly int DEF_SELECTED_FIELDS = 5;
		
		/// <summary>
		/// Because attributes come first and are sorted, this picks the first five attributes by
		/// label; an entity with only three attributes gets three, and one with none gets an empty
		/// selection.
		/// </summary>
		private TreeNodesPtr createDefaulSelection(TreeViewNodes rootNodes)
		{
			TreeNodesPtr selPtrs = TreeNodesPtr.EMPTY;
			for (int ii = 0; ii < rootNodes.size(); ii++)
			{
				TreeViewNode node = rootNodes.get(ii);
				TreeNodePtr ptr = TreeNodePtr.EMPTY.add(node.getId());
				if (isAttrNode(ptr, rootNodes))
				{
					selPtrs = selPtrs.add(ptr);
					if (selPtrs.size() == SelectEntityFieldsTree.DEF_SELECTED_FIELDS)
						break;
				}
			}
			return selPtrs;
		}
		
		/// <summary>
		/// Splits the stored path into its link path and an optional aggregate function before
		/// searching the tree.
		/// </summary>
		private TreeNodePtr tryFindField(DefaultField field, LazyTreeAccessor treeAccessor)
		{
			
			ScalarLinkPath scalarPath = field.getLinkPath();
			LinkPath linkPath;
			AggrFunction funOrNull;
			if (scalarPath.isAggr())
			{
				AggrLinkPath aggrPath = scalarPath.asAggr();
				linkPath = aggrPath.getLinkPath();
				funOrNull = aggrPath.getAggrKind();
			}
			else if (scalarPath.isSimple())
			{
				linkPath = scalarPath.asSimple();
				funOrNull = null;
			}
			else
				throw Err.errM(scalarPath);
			
			TreeNodePtr fieldPtr = this.tryFindField(linkPath, funOrNull, field.getAttrOrExpr(), treeAccessor);
			return fieldPtr;
		}
		
		/// <summary>
		/// Finds the field in three steps: walk the relation links, then step into the matching
		/// aggregate if there is one, then find the attribute among that node's children.
		/// </summary>
		private TreeNodePtr tryFindField(LinkPath path, AggrFunction funOrNull, AttrOrExpr attrOrExpr, LazyTreeAccessor treeAccessor)
		{
			
			TreeNodePtr linkPtr = this.tryWalkRelLink(TreeNodePtr.EMPTY, path, treeAccessor, treeAccessor.getRoots());
			if (linkPtr == null)
				return null;
			
			TreeNodePtr parentPtr;
			if (funOrNull != null)
			{
				parentPtr = this.tryFindAggr(linkPtr, funOrNull, treeAccessor);
				if (parentPtr == null)
					return null;
			}
			else
			{
				parentPtr = linkPtr;
			}
			
			TreeNodePtr attrPtr = this.tryFindAttr(parentPtr, attrOrExpr, treeAccessor);
			return attrPtr;
		}
		
		/// <summary>
		/// Matches only among the direct children of parentPtr; getChildren expands that node first
		/// when it is still lazy.
		/// </summary>
		private TreeNodePtr tryFindAttr(TreeNodePtr parentPtr, AttrOrExpr attrOrExpr, LazyTreeAccessor treeAccessor)
		{
			TreeViewNodes children = treeAccessor.getChildren(parentPtr);
			TreeViewNode node = SelectEntityFieldsTree.tryFindShallow(children, attrOrExpr);
			TreeNodePtr resPtr;
			if (node == null)
				resPtr = null;
			else
				resPtr = parentPtr.add(node.getId());
				
			return resPtr;
		}
		
		private TreeNodePtr tryFindAggr(TreeNodePtr parentPtr, AggrFunction fun, LazyTreeAccessor treeAccessor)
		{
			TreeViewNodes children = treeAccessor.getChildren(parentPtr);
			TreeViewNode node = SelectEntityFieldsTree.tryFindShallow(children, fun);
			TreeNodePtr resPtr;
			if (node == null)
				resPtr = null;
			else
				resPtr = parentPtr.add(node.getId());
			
			return resPtr;
		}
		
		/// <summary>
		/// Walks one link per call: for a path [A, B] it finds the node for A at this level,
		/// extends the pointer with A's id, and continues in A's children with [B]; once the path
		/// is empty the pointer built so far is returned.
		/// </summary>
		private TreeNodePtr tryWalkRelLink(TreeNodePtr parentPtr, LinkPath path, LazyTreeAccessor treeAccessor, TreeViewNodes currLevel)
		{
			
			TreeNodePtr resPtr;
			if (path.size() == 0)
			{
				resPtr = parentPtr;
			}
			else
			{
				RelLink link = path.get(0);
				TreeViewNode node = SelectEntityFieldsTree.tryFindShallow(currLevel, link);
				if (node == null)
				{
					resPtr = null;
				}
				else
				{
					parentPtr = parentPtr.add(node.getId());
					resPtr = this.tryWalkRelLink(parentPtr, path.remove(0), treeAccessor, node.getChildren());
				}
			}
			return resPtr;
		}
		
		/// <summary>
		/// Gets the child list for the node just entered; lazy children are expanded through the
		/// accessor, which also stores the expanded roots for later lookups.
		/// </summary>
		private TreeNodePtr tryWalkRelLink(TreeNodePtr parentPtr, LinkPath path, LazyTreeAccessor treeAccessor, TreeChildren children)
		{
			
			TreeNodePtr resPtr;
			if (path.size() == 0)
			{
				resPtr = parentPtr;
			}
			else if (children.isNone())
			{
				resPtr = null;
			}
			else
			{
				TreeViewNodes childNodes;
				if (children.isLazy())
				{
					childNodes = treeAccessor.getChildren(parentPtr);
				}
				else if (children.isChildren())
				{
					childNodes = children.asChildren();
				}
				else
					throw Err.errM(children);
				
				resPtr = this.tryWalkRelLink(parentPtr, path, treeAccessor, childNodes);
			}
			return resPtr;
		}
		
		/// <summary>
		/// Returns the first node at this level whose relation link equals the given link;
		/// attribute and aggregate nodes never match.
		/// </summary>
		private static TreeViewNode tryFindShallow(TreeViewNodes nodes, RelLink link)
		{
			for (int ii = 0; ii < nodes.size(); ii++)
			{
				TreeViewNode node = nodes.get(ii);
				RelLink nodeLink = SelectEntityFieldsTree.tryExtractRel(node);
				if (nodeLink != null && nodeLink.eq(link))
				{
					return node;
				}
			}
			return null;
		}
		
		private static TreeViewNode tryFindShallow(TreeViewNodes nodes, AggrFunction fun)
		{
			for (int ii = 0; ii < nodes.size(); ii++)
			{
				TreeViewNode node = nodes.get(ii);
				AggrFunction curFun = SelectEntityFieldsTree.tryExtractAggr(node);
				if (curFun != null && curFun.eq(fun))
				{
					return node;
				}
			}
			return null;
		}
		
		private static TreeViewNode tryFindShallow(TreeViewNodes nodes, AttrOrExpr attrOrExpr)
		{
			for (int ii = 0; ii < nodes.size(); ii++)
			{
				TreeViewNode node = nodes.get(ii);
				AttrOrExpr curAttrOrExpr = SelectEntityFieldsTree.tryExtractAttr(node);
				if (curAttrOrExpr != null && curAttrOrExpr.eq(attrOrExpr))
				{
					return node;
				}
			}
			return null;
		}
		
		/// <summary>
		/// Returns the aggregate function only for aggregate nodes and null for every other known
		/// kind.
		/// </summary>
		private static AggrFunction tryExtractAggr(TreeViewNode node)
		{
			ColSelTreeNode treeData = getTreeData(node);
			
			AggrFunction funOrNull;
			if (treeData.isAttrOrExpr() || treeData.isSingleRel() || treeData.isMultiRel())
			{
				funOrNull = null;
			}
			else if (treeData.isAggr())
			{
				funOrNull = treeData.asAggr();
			}
			else
				throw Err.errM(treeData);
			
			return funOrNull;
		}
		
		/// <summary>
		/// Both to-one and to-many relation nodes yield their link, so a link path can pass through
		/// either kind.
		/// </summary>
		private static RelLink tryExtractRel(TreeViewNode node)
		{
			ColSelTreeNode treeData = getTreeData(node);
			
			RelLink linkOrNull;
			if (treeData.isAttrOrExpr())
			{
				linkOrNull = null;
			}
			else if (treeData.isAggr())
			{
				linkOrNull = null;
			}
			else if (treeData.isSingleRel())
			{
				linkOrNull = treeData.asSingleRel().getLink();
			}
			else if (treeData.isMultiRel())
			{
				linkOrNull = treeData.asMultiRel().getLink();
			}
			else
				throw Err.errM(treeData);
			
			return linkOrNull;
		}
		
		private static AttrOrExpr tryExtractAttr(TreeViewNode node)
		{
			ColSelTreeNode data = getTreeData(node);
			
			AttrOrExpr attrOrNull;
			if (data.isAttrOrExpr())
			{
				attrOrNull = data.asAttrOrExpr();
			}
			else if (data.isAggr() || data.isSingleRel() || data.isMultiRel())
			{
				attrOrNull = null;
			}
			else
				throw Err.errM(data);
			
			return attrOrNull;
		}
		
		/// <summary>
		/// Produces sibling ids "0", "1", "2" and so on; after long.MaxValue it starts again at 0
		/// with a longer "_" prefix, so ids stay distinct.
		/// </summary>
		private class UniqueIdGen
		{
			private long lastUnused;
			
			private string prefix;
			
			public virtual string getNewId()
			{
				string s = this.prefix + this.lastUnused;
				if (this.lastUnused == long.MaxValue)
				{
					this.lastUnused = 0L;
					this.prefix = this.prefix + "_";
				}
				else
				{
					lastUnused++;
				}
				return s;
			}

			internal UniqueIdGen()
			{
				this.lastUnused = 0L;
				this.prefix = "";
			}
		}

		
		/// <summary>
		/// Turns a selected pointer into the link path, attribute and entity that the selection
		/// stands for, starting from the base entity with an empty link path.
		/// </summary>
		public static ColSelSelectedAttr figureSelectedData(TreeNodePtr selected, TreeViewNodes rootNodes, EntityRef baseEntity)
		{
			ColSelSelectedAttr selectedData = SelectEntityFieldsTree.getAttrPath(selected, rootNodes, baseEntity, LinkPath.EMPTY);
			return selectedData;
		}
		
		/// <summary>
		/// Takes the first id of the pointer at this level; an attribute ends the walk, an
		/// aggregate consumes one more id for its attribute, and a relation adds its link, switches
		/// to the target entity and goes on with the rest of the pointer.
		/// </summary>
		private static ColSelSelectedAttr getAttrPath(TreeNodePtr selected, TreeViewNodes nodes, EntityRef currEnt, LinkPath currPath)
		{
			Err.ensure(selected.size() > 0);
			TreeNodePtr ptr = SelectEntityFieldsTree.firstPointer(selected);
			TreeNodePtr next = selected.remove(0);
			
			TreeViewNode node = SelectEntityFieldsTree.findNode(nodes, ptr);
			ColSelTreeNode data = SelectEntityFieldsTree.getTreeData(node);
			ColSelSelectedAttr field;
			if (data.isAttrOrExpr())
			{
				field = ColSelSelectedAttr.create(ScalarLinkPath.createSimple(currPath), data.asAttrOrExpr(), currEnt);
			}
			else if (data.isAggr())
			{
				field = SelectEntityFieldsTree.getAggrAttrPath(data.asAggr(), next, node, currEnt, currPath);
			}
			else
			{
				ToEntityRel rel;
				if (data.isSingleRel())
				{
					rel = data.asSingleRel();
				}
				else if (data.isMultiRel())
				{
					rel = data.asMultiRel();
				}
				else
					throw Err.errM(data);
				
				currPath = currPath.add(rel.getLink());
				currEnt = rel.getToEntity();
				field = SelectEntityFieldsTree.getAttrPath(next, node, currEnt, currPath);
			}
			
			return field;
		}
		
		/// <summary>
		/// The walk needs the node's children to be already expanded; a selected pointer reaching a
		/// lazy or childless relation raises an error.
		/// </summary>
		private static ColSelSelectedAttr getAttrPath(TreeNodePtr selected, TreeViewNode parent, EntityRef currEnt, LinkPath currPath)
		{
			TreeChildren children = parent.getChildren();
			if (children.isNone() || children.isLazy())
				throw Err.err();
			
			ColSelSelectedAttr field;
			if (children.isChildren())
			{
				field = SelectEntityFieldsTree.getAttrPath(selected, children.asChildren(), currEnt, currPath);
			}
			else
				throw Err.errM(children);
			
			return field;
		}
		
		/// <summary>
		/// The aggregate's attribute is found among its own children, and the result pairs the link
		/// path up to the to-many relation with the function.
		/// </summary>
		private static ColSelSelectedAttr getAggrAttrPath(AggrFunction fun, TreeNodePtr selected, TreeViewNode node, EntityRef currEnt, LinkPath currPath)
		{
			TreeNodePtr currFiledPtr = SelectEntityFieldsTree.firstPointer(selected);
			TreeViewNodes attrs = SelectEntityFieldsTree.getChildren(node);
			TreeViewNode attrNode = SelectEntityFieldsTree.findNode(attrs, currFiledPtr);
			AttrOrExpr attrOrExpr = SelectEntityFieldsTree.tryExtractAttr(attrNode);
			Err.errN(attrOrExpr);
			
			ColSelSelectedAttr field = ColSelSelectedAttr.create(ScalarLinkPath.mkAggr(currPath, fun), attrOrExpr, currEnt);
			return field;
		}
		
		/// <summary>
		/// Returns expanded children only; a leaf or a node not yet expanded raises an error.
		/// </summary>
		private static TreeViewNodes getChildren(TreeViewNode parent)
		{
			TreeChildren children = parent.getChildren();
			if (children.isNone() || children.isLazy())
				throw Err.err();
			
			TreeViewNodes childs;
			if (children.isChildren())
			{
				childs = children.asChildren();
			}
			else
				throw Err.errM(children);
			
			return childs;
		}
		
		/// <summary>
		/// Returns a pointer holding only the first id of ptr, for lookup within one level.
		/// </summary>
		private static TreeNodePtr firstPointer(TreeNodePtr ptr)
		{
			TreeNodePtr firstPtr = TreeNodePtr.EMPTY.add(ptr.get(0));
			return firstPtr;
		}
		
		/// <summary>
		/// Keeps the current roots while searching for saved fields; each expansion replaces the
		/// stored roots, so later lookups and getRoots see the expanded nodes.
		/// </summary>
		private sealed class LazyTreeAccessor
		{
			private TreeViewNodes rootNodes;
			
			private SelectEntityFieldsTree owner;
			
			public LazyTreeAccessor(SelectEntityFieldsTree owner, TreeViewNodes rootNodes)
			{
				this.owner = owner;
				this.rootNodes = rootNodes;
			}

			public TreeViewNodes getChildren(TreeNodePtr parentPtr)
			{
				// An empty pointer addresses the root level itself.
				if (parentPtr.size() == 0)
				{
					return this.rootNodes;
				}
				TreeViewNodes resultNodes = this.owner.tryExpand(parentPtr, this.rootNodes);
				if (resultNodes != null)
				{
					this.rootNodes = resultNodes;
				}
				TreeViewNode node = findNode(parentPtr);
				TreeChildren children = node.getChildren();
				if (children.isNone())
					return TreeViewNodes.EMPTY;
				// The node should have been expanded just above, so still lazy children mean the
				// expansion failed.
				if (children.isLazy())
				{
					throw Err.err();
				}
				if (children.isChildren())
				{
					return children.asChildren();
				}
				throw Err.errM(children);
			}

			public TreeViewNode findNode(TreeNodePtr parentPtr)
			{
				return SelectEntityFieldsTree.findNode(this.rootNodes, parentPtr);
			}

			public TreeViewNodes getRoots()
			{
				return this.rootNodes;
			}
		}

		
		/// <summary>
		/// Handles the view's tree events; naming, key presses, double clicks and dragging do
		/// nothing, and selections are limited to attribute nodes.
		/// </summary>
		public class FieldsTreeMM : MultiTreeMM
		{
			private readonly Monitor @lock;
			
			private SelectEntityFieldsTree owner;
			
			public readonly SimpleModel treeSM;
			
			public virtual void keyPressed(TreeKey key)
			{
			}

			
			public virtual void setName(TreeNodePtr ptr, string nameToSet)
			{
			}

			
			public virtual bool startDrag(bool special)
			{
				bool retValue = false;
				return retValue;
			}

			
			/// <summary>
			/// Expands the node inside the stored tree and writes the new tree back to the model
			/// only when tryExpand returned nodes.
			/// </summary>
			public virtual void expand(TreeNodePtr ptr)
			{
				MultiSelTreeView multiSelTree = SelectEntityFieldsTree.getTreeModel(this.treeSM);
				TreeViewNodes nodes = this.owner.tryExpand(ptr, multiSelTree.getNodes());
				if (nodes != null)
				{
					multiSelTree = multiSelTree.setNodes(nodes);
					this.treeSM.set(multiSelTree);
				}
			}

			
			public virtual void handleDoubleClick(TreeNodePtr ptr)
			{
			}

			
			/// <summary>
			/// Keeps only attribute nodes; a selection made only of relations or aggregates is
			/// ignored and the previous one stays, while an empty selection clears it.
			/// </summary>
			public virtual void setSelectedNodes(TreeNodesPtr selectedNodes)
			{
				
				TreeNodesPtr attrs = this.filterAttrs(selectedNodes);
				if (attrs.size() > 0 || selectedNodes.size() == 0)
					this.doSelect(attrs);
			}

			
			private TreeNodesPtr filterAttrs(TreeNodesPtr selectedNodes)
			{
				
				TreeNodesPtr attrs = TreeNodesPtr.EMPTY;
				for (int ii = 0; ii < selectedNodes.size(); ii++)
				{
					TreeNodePtr ptr = selectedNodes.get(ii);
					if (this.isAttrNode(ptr))
					{
						attrs = attrs.add(ptr);
					}
				}
				return attrs;
			}

			/// <summary>
			/// The read of the current tree and the write of the new selection happen under one
			/// lock, so the nodes set with the selection are the ones read here.
			/// </summary>
			private void doSelect(TreeNodesPtr selectedNodes)
			{
				lock (this.@lock)
				{
					MultiSelTreeView multiSelTree = SelectEntityFieldsTree.getTreeModel(this.treeSM);
					multiSelTree = multiSelTree.setNodesPtr(selectedNodes);
					this.treeSM.set(multiSelTree);
				}
			}

			
			public virtual void addToSelection(TreeNodePtr ptr)
			{
				
				if (this.isAttrNode(ptr))
				{
					TreeNodesPtr selectedNodes = this.getSelectedNodes();
					selectedNodes = selectedNodes.add(ptr);
					this.doSelect(selectedNodes);
				}
			}

			
			/// <summary>
			/// Only attribute pointers are handled; if the pointer is not selected the current
			/// selection is written back unchanged.
			/// </summary>
			public virtual void removeFromSelection(TreeNodePtr ptr)
			{
				
				if (this.isAttrNode(ptr))
				{
					TreeNodesPtr selectedNodes = this.getSelectedNodes();
					int ii = selectedNodes.find(ptr);
					if (ii >= 0)
					{
						selectedNodes = selectedNodes.remove(ii);
					}
					this.doSelect(selectedNodes);
				}
			}

			
			/// <summary>
			/// Replaces the whole selection with this one attribute; relation and aggregate nodes
			/// leave the selection as it is.
			/// </summary>
			public virtual void setSelectedNode(TreeNodePtr ptr)
			{
				
				if (this.isAttrNode(ptr))
				{
					this.doSelect(TreeNodesPtr.EMPTY.add(ptr));
				}
			}

			private TreeNodesPtr getSelectedNodes()
			{
				lock (this.@lock)
				{
					TreeNodesPtr selectedNodes = SelectEntityFieldsTree.getTreeModel(this.treeSM).getNodesPtr();
					return selectedNodes;
				}
			}

			private bool isAttrNode(TreeNodePtr selected)
			{
				bool isAttr = SelectEntityFieldsTree.isAttrNode(selected, SelectEntityFieldsTree.getTreeModel(this.treeSM).getNodes());
				return isAttr;
			}

			
			public FieldsTreeMM(SelectEntityFieldsTree owner, SimpleModel treeSM)
			{
				this.owner = owner;
				this.treeSM = treeSM;
				this.@lock = new Monitor();
			}
		}

		
		/// <summary>
		/// Bridges the tree helper's lazy expansion to expand, passing it the node's ColSelTreeNode
		/// data.
		/// </summary>
		public class ChildrenExpander : TreeViewHelper.LazyChildrenExpander
		{
			private SelectEntityFieldsTree owner;
			
			public virtual TreeViewNodes figureChildren(ImmObject parentData)
			{
				TreeViewNodes children = this.owner.expand(SelectEntityFieldsTree.asTreeData(parentData));
				return children;
			}

			
			public ChildrenExpander(SelectEntityFieldsTree owner)
			{
				this.owner = owner;
			}
		}

		/// <summary>
		/// Compares labels after lower-casing them and then by ordinal order, so "apple" sorts
		/// before "Banana".
		/// </summary>
		public class LabelComparator : FullComparator
		{
			public virtual int compare(object o1, object o2)
			{
				TreeViewNode node1 = (TreeViewNode) o1;
				TreeViewNode node2 = (TreeViewNode) o2;
				int result = string.CompareOrdinal(node1.getTextToDisplay().ToLower(), node2.getTextToDisplay().ToLower());
				return result;
			}

			public LabelComparator()
			{
			}
		}
        
        private readonly UFNames ufn;
        private readonly EntityUtils entityUtils;
        private readonly Dictionary dictionary;
        private readonly UFNIntf ufnIntf;
        private readonly PrivilegeGroup privilegeGroupOrNull;
        
        /// <summary>
        /// Icon indices passed to every node; aggregate and to-many relation nodes use the same
        /// index.
        /// </summary>
        private const int ICON_SINGLE_REL = 28;
        
        private const int ICON_SINGLE_REL_ADDED = 29;
        
        private const int ICON_MULTI_REL = 30;
        
        private const int ICON_AGGR = 30;
        
        private const int ICON_ATTRIB = 25;
        
        private const int ICON_ATTRIB_ADDED = 26;
	}
}
#pragma warning restore 1634, 1691
