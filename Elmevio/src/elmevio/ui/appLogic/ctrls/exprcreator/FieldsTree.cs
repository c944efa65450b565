/*
 * Shows a read-only tree of the fields an expression can insert and reports selection and
 * double-click to the owner through FieldsTreeMM. The nodes are built once, in the constructor,
 * from ExpressionCreatorIntf. The current level's fields become roots, and each enclosing level
 * and the grid details become a folder of fields. Each field leaf carries a FieldSpecInfo as node
 * data. The tree callbacks look that data up by pointer to tell a field from a folder.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator
{
    using ocean.common;
    using ocean.models;
    using schema.runtime.datatypes;
    using elmevio.logic.intf.types;
    using elmevio.ui.framework;
    using elmevio.ui.framework.types;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.ctrls.exprcreator.types;
    using elmevio.ui.lang;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;
    using Stack = elmevio.ui.appLogic.ctrls.exprcreator.types.Stack;

    /// <summary>
    /// The fields an expression can use at the place it is written: the expressions of the
    /// current level, then those of each enclosing level and of the grid details, each level under
    /// its own folder. Selecting a field shows the text it inserts, double-clicking inserts it.
    /// </summary>
    public class FieldsTree
    {
        /// <summary>
        /// Callbacks to the owner. insertField is called on double-click of a field, and
        /// selectedField or selectedEmpty on every selection change.
        /// </summary>
        public interface FieldsTreeMM
        {
            void insertField(FieldSpecInfo fsi);
            void selectedField(FieldSpecInfo fsi);
            void selectedEmpty();
        }

        private const int ICON_LEVEL = 27;
        private const int ICON_FIELD = 25;

        private readonly FieldsTreeMM mm;
        private readonly ExpressionCreatorIntf ecIntf;
        private readonly SimpleModel treeSM;
        private readonly CompHandle handle;

        public FieldsTree(CompsFactory cFactory, FieldsTreeMM mm, Dictionary dict, ExpressionCreatorIntf ecIntf)
        {
            this.mm = mm;
            this.ecIntf = ecIntf;
            // The model starts with an empty TreeNodePtr as selection. setSelectedNode later
            // replaces the selection and keeps the same nodes.
            this.treeSM = new SimpleModel(TreeView.create(new TreeNodePtr(), createNodes()));
            Menu emptyMenu = new Menu(Menu.ItemArray.ZERO);
            this.handle = cFactory.createSingleTree(Dim.create(220, 200), treeSM.getModel(), new MyTreeMM(this), new ConstModel(emptyMenu));
        }

        public virtual CompHandle getHandle()
        {
            return handle;
        }

        private TreeViewNodes createNodes()
        {
            TreeViewNodes roots = TreeViewNodes.EMPTY;
            GridAccessibleExprs gae = ecIntf.tryGetAvlFields();
            // Without available fields, the tree has no nodes.
            if (gae == null)
            {
                return roots;
            }
            roots = roots.concat(createFields("f", gae.getExprs()));
            StackAccessibleExprs levels = gae.getBaseExprs();
            Stack stack = ecIntf.getStack();
            for (int i = 0; i < levels.size(); i++)
            {
                // A level without a matching stack entry is labelled by its index. For example,
                // with three levels and a stack of two, the last folder reads 2. Ids run f0, f1
                // for roots, l0 with l0.0 for folders and their fields, and d with d.0 for the
                // details.
                string label = i < stack.size() ? ecIntf.getIdentLabel(stack.get(i).getIdent()) : i.ToString();
                roots = roots.add(createLevel("l" + i, label, levels.get(i)));
            }
            GridDetailsAccessibleExprs detailsOrNull = gae.tryGetDetailsExprs();
            if (detailsOrNull != null)
            {
                roots = roots.add(createLevel("d", ecIntf.getIdentLabel(detailsOrNull.getIdent()), detailsOrNull.getItemExprs()));
            }
            return roots;
        }

        private TreeViewNode createLevel(string id, string label, StackItemAccessibleExprs exprs)
        {
            // Folder nodes get null data, so selecting one calls selectedEmpty and double-clicking
            // it inserts nothing.
            return TreeViewNode.create(id, label, EditableOption.createNo(), ICON_LEVEL, ICON_LEVEL, null, null, TreeChildren.createChildren(createFields(id + ".", exprs)));
        }

        private TreeViewNodes createFields(string idPrefix, StackItemAccessibleExprs exprs)
        {
            TreeViewNodes nodes = TreeViewNodes.EMPTY;
            for (int i = 0; i < exprs.size(); i++)
            {
                ValueRefExpr expr = exprs.get(i);
                string text = ecIntf.getExpr(expr);
                // This FieldSpecInfo, holding the inserted text and its length, is the node data
                // that tryGetInfo later returns.
                FieldSpecInfo info = FieldSpecInfo.create(text, text.Length);
                nodes = nodes.add(TreeViewNode.create(idPrefix + i, ecIntf.getLabel(expr), EditableOption.createNo(), ICON_FIELD, ICON_FIELD, text, info, TreeChildren.createNone()));
            }
            return nodes;
        }

        private FieldSpecInfo tryGetInfo(TreeNodePtr ptr)
        {
            TreeViewNode node = TreeViewHelper.tryFindTreeNode(((TreeView) treeSM.get()).getNodes(), ptr);
            ImmObject data = node == null ? null : node.tryGetData();
            // Null when no node has this pointer or its data is not a FieldSpecInfo.
            return data as FieldSpecInfo;
        }

        private class MyTreeMM : SingleTreeMM
        {
            private readonly FieldsTree tree;

            public MyTreeMM(FieldsTree tree)
            {
                this.tree = tree;
            }

            public virtual void setSelectedNode(TreeNodePtr ptr)
            {
                TreeView view = (TreeView) tree.treeSM.get();
                // The selection is stored by rebuilding the view with the same nodes, before the
                // owner is notified.
                tree.treeSM.set(TreeView.create(ptr, view.getNodes()));
                FieldSpecInfo info = tree.tryGetInfo(ptr);
                if (info != null)
                    tree.mm.selectedField(info);
                else
                    tree.mm.selectedEmpty();
            }

            public virtual bool startDrag(bool special)
            {
                // Dragging never starts from this tree.
                return false;
            }

            /// <summary>
            /// Nothing to load here, because every folder's children are created in createLevel.
            /// </summary>
            public virtual void expand(TreeNodePtr ptr)
            {
            }

            public virtual void handleDoubleClick(TreeNodePtr ptr)
            {
                FieldSpecInfo info = tree.tryGetInfo(ptr);
                if (info != null)
                    tree.mm.insertField(info);
            }
        }
    }
}
