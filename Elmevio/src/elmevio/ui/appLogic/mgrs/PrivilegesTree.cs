/*
 * Builds two trees for the privilege group held in a model: a positive tree of the entities,
 * attributes and functions that the UFN interface checks allow, and a negative tree of those they
 * deny. updateTrees rebuilds both node lists with fresh ids, and getPositiveTree and
 * getNegativeTree then wrap the current lists in multi-select views with nothing selected, so
 * updateTrees has to run first or the views stay empty. Every node carries a PrivilegesSelTreeNode
 * payload; figureSelectedData walks a selection path back to that payload, and TreeController
 * writes user selection changes into a tree view model. Siblings are ordered case-insensitively by
 * display text.
 */
namespace elmevio.ui.appLogic.mgrs {
    using System;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;
    using elmevio.odl.intf;
    using ocean.models;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types;
    using elmevio.ui.appLogic.mgrs.types;
    using Entity = elmevio.odl.intf.types.erschema.Entity;
    using elmevio.ui.appLogic.helpers;
    using schema.runtime.datatypes;
    using ocean.common;
    using elmevio.ufn;
    using elmevio.ufn.intf;
    using elmevio.ufn.intf.types;
    
    
    /**
    * This is Tree widget for privilege groups management.
    */
    public class PrivilegesTree {
        
        /**
        * Icon parametrs. 
        */
        private const  int ICON_ENTITY = 27;
        
        /// <summary>
        /// Used both for function nodes and for entity nodes whose getIsReturnEntity flag is set.
        /// </summary>
        private const  int ICON_FUNC = 30;
        
        private const  int ICON_ATTRIB = 25;
        
        /**
        * Schema model. 
        */
        private readonly ERSchema er;
        
        /**
        * Dictionary. 
        */
        private readonly elmevio.ui.lang.Dictionary dictionary;
        
        /**
        * User Functions Names Interface. 
        */
        private readonly UFNIntf ufnIntf;
        
        /**
        * User Functions Names Structure. 
        */
        private readonly UFNames ufNames;
        
        /**
        * Model with currently selected privilege group. 
        */
        private readonly Model groupM;
        
        /// <summary>
        /// Positive tree: entities passing checkEntity, each with the attributes passing checkAttr,
        /// then non-table functions passing checkFunction. Replaced as a whole on every
        /// updateTrees.
        /// </summary>
        private TreeViewNodes posNodes;
        
        /// <summary>
        /// Negative tree: entities with at least one attribute failing checkAttr, whatever
        /// checkEntity says, holding only those attributes, then non-table functions failing
        /// checkFunction.
        /// </summary>
        private TreeViewNodes negNodes;
        
        /// <summary>
        /// The UFN interface comes from UFNFactory rather than from the caller; both trees start
        /// empty until updateTrees runs.
        /// </summary>
        public PrivilegesTree(ERSchema er, Model currGroupM, elmevio.ui.lang.Dictionary dictionary, UFNames names) {
            this.er = er;
            this.dictionary = dictionary;
            this.ufnIntf = UFNFactory.create();
            this.ufNames = names;
            this.groupM = currGroupM;
            this.posNodes = TreeViewNodes.EMPTY;
            this.negNodes = TreeViewNodes.EMPTY;
        }
        
        /**
        * Updates Trees. 
        */
        public virtual void  updateTrees() {
            // One generator per rebuild, shared by both trees, so ids restart at "0" each time and
            // are distinct only within a single rebuild.
            UniqueIdGen gen = new UniqueIdGen();
            this.createTreeNodes(gen);
        }
        
        /**
        * Returns positive Tree. 
        */
        public virtual MultiSelTreeView getPositiveTree() {
            // The view is built with an empty selection on every call, so no earlier selection is
            // carried over.
            TreeNodesPtr selected = TreeNodesPtr.EMPTY;
            MultiSelTreeView tree = MultiSelTreeView.create(selected, this.posNodes, false);
            return tree;
        }
        
        /**
        * Returns negative Tree. 
        */
        public virtual MultiSelTreeView getNegativeTree() {
            TreeNodesPtr selected = TreeNodesPtr.EMPTY;
            MultiSelTreeView tree = MultiSelTreeView.create(selected, this.negNodes, false);
            return tree;
        }
        
        /// <summary>
        /// The cast fails with InvalidCastException if a node holds data of another type.
        /// </summary>
        private static PrivilegesSelTreeNode asTreeData(ImmObject treeDataOrNull) {
            Err.errN(treeDataOrNull);
            PrivilegesSelTreeNode data = ((PrivilegesSelTreeNode)(treeDataOrNull));
            return data;
        }
        
        /// <summary>
        /// Used where the pointer is expected to resolve; tryFindNode is the variant whose null
        /// result callers test themselves.
        /// </summary>
        private static TreeViewNode findNode(TreeViewNodes nodes, TreeNodePtr ptr) {
            TreeViewNode nodeOrNull = TreeViewHelper.tryFindTreeNode(nodes, ptr);
            Err.errN(nodeOrNull);
            TreeViewNode node = nodeOrNull;
            return node;
        }
        
        private static TreeViewNode tryFindNode(TreeViewNodes nodes, TreeNodePtr ptr) {
            TreeViewNode nodeOrNull = TreeViewHelper.tryFindTreeNode(nodes, ptr);
            TreeViewNode node = nodeOrNull;
            return node;
        }
        
        /**
        * Creates Tree nodes. 
        */
        private void createTreeNodes(UniqueIdGen gen) {
            // The model has to hold a PrivilegeGroup, or this cast fails.
            PrivilegeGroup privilegeGroup = ((PrivilegeGroup)(this.groupM.get()));
            EntityDefs.Entry[] entities = this.er.getEntities().getAll();
            this.posNodes = TreeViewNodes.EMPTY;
            TreeViewNodes returnedEntPosNodes = TreeViewNodes.EMPTY;
            TreeViewNodes returnedEntNegNodes = TreeViewNodes.EMPTY;
            this.negNodes = TreeViewNodes.EMPTY;
            TreeViewNodes posNodes = TreeViewNodes.EMPTY;
            TreeViewNodes negNodes = TreeViewNodes.EMPTY;
            {
                EntityDefs.Entry[] arr = entities;
                int len = arr.Length;
                for (int i = 0; (i < len); i++) {
                    EntityDefs.Entry entry = arr[i];
                    if ((entry == null)) {
                        throw Err.err();
                    }
                    Entity entity = entry.value;
                    string entKey = entry.key;
                    // Each entity is offered to both builders, so it can land in one tree, both or
                    // neither; e.g. an allowed entity with one denied attribute shows in the
                    // positive tree with its allowed attributes and in the negative tree with the
                    // denied one.
                    returnedEntPosNodes = this.addPosEntityNode(entity, entKey, returnedEntPosNodes, privilegeGroup, gen, entity.getIsReturnEntity());
                    returnedEntNegNodes = this.addNegEntityNode(entity, entKey, returnedEntNegNodes, privilegeGroup, gen, entity.getIsReturnEntity());
                }
            }
            // Entity nodes come first; createFunctionNodes appends the function nodes after them,
            // so functions are not sorted in among entities.
            this.posNodes = this.posNodes.concat(returnedEntPosNodes).concat(posNodes);
            this.negNodes = this.negNodes.concat(returnedEntNegNodes).concat(negNodes);
            // Has to follow the assignments above, because it appends to this.posNodes and
            // this.negNodes.
            this.createFunctionNodes(privilegeGroup, gen);
        }
        
        /// <summary>
        /// Table return types give true, simple or unknown ones give false; any other kind throws
        /// the error from Err.errM and aborts the whole rebuild.
        /// </summary>
        private bool returnsTable(FunctionDefs.Entry func) {
            ReturnType returnType = func.value.getReturnType();
            bool result;
            if (returnType.isTable()) {
                result = true;
            }
            else if ((returnType.isSimple() || returnType.isUnknown())) {
                result = false;
            }
            else {
                throw Err.errM(returnType);
            }
            return result;
        }
        
        /// <summary>
        /// Only functions whose return type is not a table get nodes, each going to exactly one
        /// side by checkFunction; each side is sorted by name before being appended.
        /// </summary>
        private void createFunctionNodes(PrivilegeGroup privilegeGroup, UniqueIdGen gen) {
            TreeViewNodes positive = TreeViewNodes.EMPTY;
            TreeViewNodes negative = TreeViewNodes.EMPTY;
            FunctionDefs funcs = this.er.getFunctions();
            {
                FunctionDefs.Entry[] arr = funcs.getAll();
                int len = arr.Length;
                for (int i = 0; (i < len); i++) {
                    FunctionDefs.Entry func = arr[i];
                    Err.errN(func);
                    if ((!this.returnsTable(func))) {
                        FunctionRef funcRef = FunctionRef.create(func.key);
                        // The id is drawn before the check, so every listed function uses one id
                        // whichever side it joins.
                        TreeViewNode node = this.createFuncNode(funcRef, gen.getNewId());
                        if (this.ufnIntf.checkFunction(privilegeGroup, funcRef)) {
                            positive = positive.add(node);
                        }
                        else {
                            negative = negative.add(node);
                        }
                    }
                }
            }
            positive = PrivilegesTree.sortByName(positive);
            negative = PrivilegesTree.sortByName(negative);
            this.posNodes = this.posNodes.concat(positive);
            this.negNodes = this.negNodes.concat(negative);
        }
        
        /// <summary>
        /// Returns nodes unchanged when checkEntity denies the entity; otherwise adds an entity
        /// node whose children are the allowed attributes, a list that may be empty.
        /// </summary>
        private TreeViewNodes addPosEntityNode(Entity entity, string key, TreeViewNodes nodes, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool isReturnEntity) {
            EntityRef entRef = EntityRef.create(key);
            TreeViewNodes result;
            if ((!this.ufnIntf.checkEntity(privilegeGroup, entRef))) {
                result = nodes;
            }
            else {
                PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createEnt(entRef);
                // Drawn before the attribute ids, so the parent gets the lowest number: with the
                // generator at 5, the entity gets "5" and its two attributes "6" and "7".
                string entId = gen.getNewId();
                TreeViewNodes attrNodes = this.createAttrNodes(entRef, entity.getAttr(), privilegeGroup, gen, true);
                // Return entities share the function icon; other entities use the entity icon.
                int icon = (isReturnEntity ? PrivilegesTree.ICON_FUNC : PrivilegesTree.ICON_ENTITY);
                string entityUFName = this.ufnIntf.getEntityUFName(this.ufNames, entRef);
                TreeViewNode node = createNode(entId, entityUFName, icon, data, TreeChildren.createChildren(attrNodes));
                // The whole accumulated list is re-sorted after each add, so it is ordered at
                // every step.
                result = PrivilegesTree.sortByName(nodes.add(node));
            }
            return result;
        }
        
        /// <summary>
        /// Unlike the positive builder it never calls checkEntity: the entity appears only when
        /// some of its attributes fail checkAttr, and only those become children.
        /// </summary>
        private TreeViewNodes addNegEntityNode(Entity entity, string key, TreeViewNodes nodes, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool isReturnEntity) {
            EntityRef entRef = EntityRef.create(key);
            // Attribute ids are drawn before the entity id here, so with the generator at 5 and
            // two denied attributes, they get "5" and "6" and the entity "7"; with none denied, no
            // id is used.
            TreeViewNodes attrNodes = this.createAttrNodes(entRef, entity.getAttr(), privilegeGroup, gen, false);
            TreeViewNodes result;
            if ((attrNodes.size() == 0)) {
                result = nodes;
            }
            else {
                PrivilegesSelTreeNode data = PrivilegesSelTreeNode.createEnt(entRef);
                string entId = gen.getNewId();
                int icon = (isReturnEntity ? PrivilegesTree.ICON_FUNC : PrivilegesTree.ICON_ENTITY);
                string entityUFName = this.ufnIntf.getEntityUFName(this.ufNames, entRef);
                TreeViewNode node = createNode(entId, entityUFName, icon, data, TreeChildren.createChildren(attrNodes));
                result = PrivilegesTree.sortByName(nodes.add(node));
            }
            return result;
        }
        
        /// <summary>
        /// positive picks the side: true keeps attributes checkAttr allows, false keeps those it
        /// denies, so for one group each attribute ends up in exactly one of the two calls. A null
        /// entry throws via Err.err.
        /// </summary>
        private TreeViewNodes createAttrNodes(EntityRef ent, RecAttrType attr, PrivilegeGroup privilegeGroup, UniqueIdGen gen, bool positive) {
            RecAttrType.Entry[] entries = attr.getAll();
            TreeViewNodes nodes = TreeViewNodes.EMPTY;
            {
                RecAttrType.Entry[] arr = entries;
                int len = arr.Length;
                for (int i = 0; (i < len); i++) {
                    RecAttrType.Entry entry = arr[i];
                    if ((entry == null)) {
                        throw Err.err();
                    }
                    AttrRef attrRef = AttrRef.create(entry.key);
                    if ((((positive && this.ufnIntf.checkAttr(privilegeGroup, ent, attrRef))) || ((!positive && (!this.ufnIntf.checkAttr(privilegeGroup, ent, attrRef)))))) {
                        TreeViewNode node = this.createAttrNode(ent, attrRef, gen.getNewId());
                        nodes = nodes.add(node);
                    }
                }
            }
            TreeViewNodes result = PrivilegesTree.sortByName(nodes);
            return result;
        }
        
        /// <summary>
        /// The payload carries the entity and the attribute together, so a selected attribute can
        /// be traced to its owning entity; the node is a leaf.
        /// </summary>
        private TreeViewNode createAttrNode(EntityRef ent, AttrRef attr, string id) {
            string attrUFName = this.ufnIntf.getAttrUFName(this.ufNames, ent, attr);
            PrivilegesSelTreeNode selData = PrivilegesSelTreeNode.createAttr(EntityAttrRef.create(ent, attr));
            TreeViewNode node = createNode(id, attrUFName, PrivilegesTree.ICON_ATTRIB, selData, TreeChildren.createNone());
            return node;
        }
        
        private TreeViewNode createFuncNode(FunctionRef func, string id) {
            string funcUFName = this.ufnIntf.getFunctionUFName(this.ufNames, func);
            PrivilegesSelTreeNode selData = PrivilegesSelTreeNode.createFunc(func);
            TreeViewNode node = createNode(id, funcUFName, PrivilegesTree.ICON_FUNC, selData, TreeChildren.createNone());
            return node;
        }
        
        /// <summary>
        /// Every node is made non-editable, gets the same icon for both icon arguments and a null
        /// string argument.
        /// </summary>
        private static TreeViewNode createNode(string id, string text, int icon, PrivilegesSelTreeNode data, TreeChildren children) {
            TreeViewNode node = TreeViewNode.create(id, text, EditableOption.createNo(), icon, icon, ((string)(null)), data, children);
            return node;
        }
        
        /**
        *  Returns Tree model. 
        */
        private static MultiSelTreeView getTreeModel(SimpleModel treeSM) {
            // The simple model has to hold a MultiSelTreeView, or the cast fails.
            MultiSelTreeView tree = ((MultiSelTreeView)(treeSM.getModel().get()));
            return tree;
        }
        
        /**
        * Sorts node by name. 
        */
        public static TreeViewNodes sortByName(TreeViewNodes nodes) {
            // Copies the nodes into an array, sorts it with PrivilegesTreeComparator and rebuilds
            // a new list in that order; the list passed in is only read.
            int size = nodes.size();
            TreeViewNode[] treeNodes = new TreeViewNode[size];
            int i;
            {
                int count = size;
                for (i = 0; (i < count); i++) {
                    treeNodes[i] = nodes.get(i);
                }
            }
            ocean.common.Sorter.sort(((object[])(treeNodes)), new PrivilegesTreeComparator());
            TreeViewNodes sorted = TreeViewNodes.EMPTY;
            {
                int count = size;
                for (i = 0; (i < count); i++) {
                    TreeViewNode node = treeNodes[i];
                    Err.errN(node);
                    sorted = sorted.add(node);
                }
            }
            TreeViewNodes result = sorted;
            return result;
        }

        /**
        * Creates tree controller for given tree model. 
        */
        [com.ms.vjsharp.cor.JavaFlags(17)]
        public MultiTreeMM createTreeMM(SimpleModel treeSM) {
            // Every call makes a new controller with its own lock, so locking is per controller,
            // not per model.
            MultiTreeMM controller = new PrivilegesTree.TreeController(this, treeSM);
            return controller;
        }

        [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/FullComparator;")]
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class PrivilegesTreeComparator : ocean.common.FullComparator {
            
            /// <summary>
            /// Both texts are lower-cased with the current culture and compared ordinally, so
            /// "alpha" sorts before "Zeta" although ordinal order puts upper case first.
            /// </summary>
            public virtual int compare(object o1, object o2) {
                TreeViewNode node1 = ((TreeViewNode)(o1));
                TreeViewNode node2 = ((TreeViewNode)(o2));
                int cmp = System.String.CompareOrdinal((node1.getTextToDisplay()).ToLower(), (node2.getTextToDisplay()).ToLower());
                return cmp;
            }
            
        }
        
        [com.ms.vjsharp.cor.JavaFlags(32)]
        [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/ui/compLib/base/MultiTreeMM;")]
        [com.ms.vjsharp.cor.InnerAttribute()]
        public class TreeController : MultiTreeMM {

            [com.ms.vjsharp.cor.JavaFlags(16)]
            public readonly SimpleModel treeSM;

            /// <summary>
            /// Guards each read or replace of the selection in treeSM done by this controller.
            /// </summary>
            private readonly Monitor @lock;

            private readonly PrivilegesTree owner;

            public TreeController(PrivilegesTree owner, SimpleModel treeSM) : base() {

                this.owner = owner;
                this.treeSM = treeSM;
                @lock = new Monitor();
            }

            /// <summary>
            /// Key presses, renames, expansion and double clicks do nothing, and startDrag always
            /// reports that no drag started; only selection calls change the model.
            /// </summary>
            public virtual void keyPressed(TreeKey key) {
            }

            public virtual void setName(TreeNodePtr ptr, string nameToSet) {
            }

            public virtual bool startDrag(bool special) {
                bool dragStarted = false;
                return dragStarted;
            }

            public virtual void expand(TreeNodePtr ptr) {
            }

            public virtual void handleDoubleClick(TreeNodePtr ptr) {
            }

            public virtual void setSelectedNodes(TreeNodesPtr selectedNodes) {
                // An empty selection is ignored here, so this method never clears the current one.
                if ((selectedNodes.size() > 0)) {
                    this.doSelect(selectedNodes);
                }
            }

            /// <summary>
            /// Reads the view from treeSM, swaps in the new pointer set and stores the result back
            /// while holding the lock, so the read and write form one step with respect to this
            /// controller.
            /// </summary>
            private void doSelect(TreeNodesPtr selectedNodes) {
                System.Object mutex = @lock;
                System.Threading.Monitor.Enter(mutex);
                try {
                    {
                        MultiSelTreeView tree = PrivilegesTree.getTreeModel(this.treeSM);
                        tree = tree.setNodesPtr(selectedNodes);
                        this.treeSM.set(tree);
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(mutex);
                }
            }

            public virtual void addToSelection(TreeNodePtr ptr) {
                // Extends the selection read from the model and stores the result through
                // doSelect.
                TreeNodesPtr selectedNodes = this.getSelectedNodes();
                selectedNodes = selectedNodes.add(ptr);
                this.doSelect(selectedNodes);
            }

            public virtual void removeFromSelection(TreeNodePtr ptr) {
                TreeNodesPtr selectedNodes = this.getSelectedNodes();
                // A negative position means ptr is not selected; the selection is then stored
                // again unchanged.
                int pos = selectedNodes.find(ptr);
                if ((pos >= 0)) {
                    selectedNodes = selectedNodes.remove(pos);
                }
                this.doSelect(selectedNodes);
            }

            public virtual void setSelectedNode(TreeNodePtr ptr) {
                // Replaces the whole selection with the single pointer.
                this.doSelect(TreeNodesPtr.EMPTY.add(ptr));
            }

            private TreeNodesPtr getSelectedNodes() {
                System.Object mutex = @lock;
                System.Threading.Monitor.Enter(mutex);
                try {
                    {
                        return PrivilegesTree.getTreeModel(this.treeSM).getNodesPtr();
                    }
                }
                finally {
                    System.Threading.Monitor.Exit(mutex);
                }
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(42)]
        private class UniqueIdGen {
            /// <summary>
            /// Next number to hand out; after long.MaxValue it restarts at 0 while prefix gains one
            /// "_".
            /// </summary>
            private long lastUnused;
            private string prefix;
            public UniqueIdGen() {
                this.lastUnused = 0;
                this.prefix = "";
            }
            public virtual string getNewId() {
                // Built before the counter moves: the call returning "9223372036854775807" leaves
                // the next id as "_0", so ids stay distinct after the wrap.
                string result = ((this.prefix) + this.lastUnused);
                if ((this.lastUnused == long.MaxValue)) {
                    this.lastUnused = 0;
                    this.prefix = ((this.prefix) + "_");
                }
                else {
                    this.lastUnused++;
                }
                return result;
            }
        }
        
        /// <summary>
        /// Reads selected as a path from a top-level node down. The first step picks a node in
        /// nodes; for an entity, a second step naming one of its children yields that attribute's
        /// payload, otherwise the entity's own. Steps past the second are not used. Examples: [ent,
        /// attr] gives the attribute, [ent] the entity, [func] the function. An empty path fails
        /// Err.ensure, and a payload that is neither entity, attribute nor function throws.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static PrivilegesSelTreeNode figureSelectedData(TreeNodePtr selected, TreeViewNodes nodes) {
            Err.ensure((selected.size() > 0));
            TreeNodePtr ptr = firstPointer(selected);
            TreeNodePtr tail = selected.remove(0);
            TreeViewNode node = findNode(nodes, ptr);
            PrivilegesSelTreeNode data = getTreeData(node);
            PrivilegesSelTreeNode result;
            if (data.isEnt()) {
                PrivilegesSelTreeNode maybeAttr = tryGetSelAttr(tail, node);
                if ((maybeAttr != null)) {
                    result = maybeAttr;
                }
                else {
                    result = data;
                }
            }
            else if (((data.isAttr() || data.isFunc()))) {
                result = data;
            }
            else {
                throw Err.err();
            }
            return result;
        }
        
        /// <summary>
        /// Returns null when the path has no further step or that step names no child of node, and
        /// figureSelectedData then falls back to the entity.
        /// </summary>
        private static PrivilegesSelTreeNode tryGetSelAttr(TreeNodePtr selected, TreeViewNode node) {
            PrivilegesSelTreeNode result;
            if ((selected.size() == 0)) {
                result = null;
            }
            else {
                TreeNodePtr ptr = firstPointer(selected);
                TreeViewNodes nodes = getChildren(node);
                TreeViewNode childNodeOrNothing = tryFindNode(nodes, ptr);
                if ((childNodeOrNothing == null)) {
                    result = null;
                }
                else {
                    result = getTreeData(childNodeOrNothing);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Accepts only a concrete list of children; none, lazy or any other kind throws.
        /// </summary>
        private static TreeViewNodes getChildren(TreeViewNode parent) {
            TreeChildren children = parent.getChildren();
            if ((children.isNone() || children.isLazy())) {
                throw Err.err();
            }
            TreeViewNodes result;
            if (children.isChildren()) {
                result = children.asChildren();
            }
            else {
                throw Err.errM(children);
            }
            return result;
        }
        
        /// <summary>
        /// Wraps the first step in a one-step pointer, the form passed to the node lookups.
        /// </summary>
        private static TreeNodePtr firstPointer(TreeNodePtr ptr) {
            TreeNodePtr result = TreeNodePtr.EMPTY.add(ptr.get(0));
            return result;
        }
        
        /// <summary>
        /// Reads the node's data and casts it to the payload type through asTreeData.
        /// </summary>
        private static PrivilegesSelTreeNode getTreeData(TreeViewNode node) {
            PrivilegesSelTreeNode data = PrivilegesTree.asTreeData(node.tryGetData());
            return data;
        }
    }
}
