/*
 * Builds a tree of expression functions and reports what the user selects or double-clicks to the
 * owner's FunctionsTreeMM. createNodes makes one group node per FunctionType and one node per
 * FunctionSpec. A Func or LocalFunc spec with an ArgSpec gets one leaf per option. Each function
 * node carries its FunctionSpec as data, and each option leaf carries a FunctionArgSpec. MyTreeMM
 * finds the data of a node through tryGetData and calls the matching callback. The selection lives
 * in treeSM, which setSelectedNode replaces with a new TreeView holding the same nodes.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator
{
    using ocean.common;
    using ocean.models;
    using schema.runtime.datatypes;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.ctrls.exprcreator.types;
    using elmevio.ui.appLogic.ctrls.exprcreator.helpers;
    using elmevio.ui.lang;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;

    /// <summary>
    /// The functions of the expression creator, grouped by kind (FunctionHelper.getFunctions); a
    /// function with option keywords has one child per option. Selecting a node describes it,
    /// double-clicking inserts it.
    /// </summary>
    public class FunctionsTree
    {
        /// <summary>
        /// Selection calls the selected* methods and a double-click calls the insert* methods.
        /// Nodes without data, such as group nodes, give selectedEmpty on selection.
        /// </summary>
        public interface FunctionsTreeMM
        {
            void insertFunction(FunctionSpec fs);
            void selectedFunction(FunctionSpec fs);
            void insertFunctionWithArgSpec(FunctionArgSpec fas);
            void selectedFunctionWithArgSpec(FunctionArgSpec fas);
            void selectedEmpty();
        }

        private const int ICON_GROUP = 27;
        private const int ICON_FUNC = 30;

        private readonly FunctionsTreeMM mm;
        private readonly SimpleModel treeSM;
        private readonly CompHandle handle;

        public FunctionsTree(CompsFactory cFactory, FunctionsTreeMM mm, SpecialFunctionsAccess access, Dictionary dict)
        {
            this.mm = mm;
            this.treeSM = new SimpleModel(TreeView.create(new TreeNodePtr(), createNodes(FunctionHelper.getFunctions(access, dict))));
            // Passing a menu with zero items leaves the tree without context-menu entries.
            Menu emptyMenu = new Menu(Menu.ItemArray.ZERO);
            this.handle = cFactory.createSingleTree(Dim.create(220, 200), treeSM.getModel(), new MyTreeMM(this), new ConstModel(emptyMenu));
        }

        public virtual CompHandle getHandle()
        {
            return handle;
        }

        /// <summary>
        /// Node ids follow the position in the tree. The group of type 1 is "1", its spec 2 is
        /// "1.2", and that spec's option 0 is "1.2.0". Group nodes get null data, so they never
        /// trigger an insert.
        /// </summary>
        private static TreeViewNodes createNodes(FunctionTypes types)
        {
            TreeViewNodes roots = TreeViewNodes.EMPTY;
            for (int i = 0; i < types.size(); i++)
            {
                FunctionType type = types.get(i);
                TreeViewNodes funcs = TreeViewNodes.EMPTY;
                FunctionSpecs specs = type.getSpecs();
                for (int j = 0; j < specs.size(); j++)
                {
                    funcs = funcs.add(createFuncNode(i + "." + j, specs.get(j)));
                }
                roots = roots.add(TreeViewNode.create(i.ToString(), type.getName(), EditableOption.createNo(), ICON_GROUP, ICON_GROUP, null, null, TreeChildren.createChildren(funcs)));
            }
            return roots;
        }

        /// <summary>
        /// Only the Func and LocalFunc kinds are asked for an ArgSpec; any other kind becomes a
        /// leaf. An option's FunctionArgSpec keeps its index k and the parent spec, so the owner
        /// knows both the function and the chosen option.
        /// </summary>
        private static TreeViewNode createFuncNode(string id, FunctionSpec spec)
        {
            ArgSpec argSpecOrNull = null;
            FunctionSpecKind kind = spec.getKind();
            if (kind.isFunc())
            {
                argSpecOrNull = kind.asFunc().tryGetArgSpec();
            }
            else if (kind.isLocalFunc())
            {
                argSpecOrNull = kind.asLocalFunc().tryGetArgSpec();
            }
            TreeChildren children = TreeChildren.createNone();
            if (argSpecOrNull != null)
            {
                TreeViewNodes options = TreeViewNodes.EMPTY;
                ArgSpecArr items = argSpecOrNull.getSpec();
                for (int k = 0; k < items.size(); k++)
                {
                    ArgSpecItem item = items.get(k);
                    FunctionArgSpec fas = FunctionArgSpec.create(k, item.getDesc(), spec);
                    options = options.add(TreeViewNode.create(id + "." + k, spec.getName() + " " + item.getSpec(), EditableOption.createNo(), ICON_FUNC, ICON_FUNC, item.getDesc(), fas, TreeChildren.createNone()));
                }
                children = TreeChildren.createChildren(options);
            }
            return TreeViewNode.create(id, spec.getName(), EditableOption.createNo(), ICON_FUNC, ICON_FUNC, spec.getDesc(), spec, children);
        }

        /// <summary>
        /// Searches the nodes of the current model, so it sees the tree as it stands now. Returns
        /// null when the pointer matches no node or the node carries no data.
        /// </summary>
        private ImmObject tryGetData(TreeNodePtr ptr)
        {
            TreeViewNode node = TreeViewHelper.tryFindTreeNode(((TreeView) treeSM.get()).getNodes(), ptr);
            return node == null ? null : node.tryGetData();
        }

        private class MyTreeMM : SingleTreeMM
        {
            private readonly FunctionsTree tree;

            public MyTreeMM(FunctionsTree tree)
            {
                this.tree = tree;
            }

            public virtual void setSelectedNode(TreeNodePtr ptr)
            {
                // The model is rewritten before any callback runs, so a callback that reads treeSM
                // already sees the new selection.
                TreeView view = (TreeView) tree.treeSM.get();
                tree.treeSM.set(TreeView.create(ptr, view.getNodes()));
                ImmObject data = tree.tryGetData(ptr);
                if (data is FunctionSpec)
                    tree.mm.selectedFunction((FunctionSpec) data);
                else if (data is FunctionArgSpec)
                    tree.mm.selectedFunctionWithArgSpec((FunctionArgSpec) data);
                else
                    tree.mm.selectedEmpty();
            }

            /// <summary>
            /// Returning false keeps nodes from being dragged.
            /// </summary>
            public virtual bool startDrag(bool special)
            {
                return false;
            }

            /// <summary>
            /// Does nothing, because createNodes builds every child up front.
            /// </summary>
            public virtual void expand(TreeNodePtr ptr)
            {
            }

            /// <summary>
            /// Double-clicking a group node, or a pointer with no data, inserts nothing.
            /// </summary>
            public virtual void handleDoubleClick(TreeNodePtr ptr)
            {
                ImmObject data = tree.tryGetData(ptr);
                if (data is FunctionSpec)
                    tree.mm.insertFunction((FunctionSpec) data);
                else if (data is FunctionArgSpec)
                    tree.mm.insertFunctionWithArgSpec((FunctionArgSpec) data);
            }
        }
    }
}
