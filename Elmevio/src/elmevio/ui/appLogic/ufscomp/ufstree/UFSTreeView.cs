/*
 * Builds the nodes of a tree control from a UFSFullView snapshot, with the options and the set of
 * already expanded nodes deciding what appears. The public static getTreeViewNodes can first
 * remove entities and fields flagged getIsUFNOnly. It then creates an instance holding the entity,
 * procedure-entity and function maps. That instance adds root nodes in a fixed sequence: context
 * stacks, context parameters, the parameter folder, the UFS folder, then either a retrieving
 * placeholder or the entity and function folders, and last the user-defined relations. Each node
 * gets a pointer string from UFSPtrHelper, and its children are built only when that pointer is
 * found in the ExpandedNodes level passed down; otherwise they are marked lazy. Entity, link,
 * field, function and value nodes carry a UFSTreeNode payload, made by the createLeafData
 * overloads, describing the selection path, kind and UF name.
 */
namespace elmevio.ui.appLogic.ufscomp.ufstree {
    using System.Runtime.CompilerServices;
    using elmevio.odl.intf.types.erschema;
    using ocean.common;
    using schema.runtime.datatypes;
    using elmevio.odl.intf.types.query;
    using elmevio.odl.intf.types;
    using elmevio.ui.compLib.types;
    using elmevio.ui.appLogic.ufscomp.types;
    using elmevio.ui.lang;
    using elmevio.ui.appLogic.helpers;
    
    
    /// <summary>
    /// Instances are created only by the static getTreeViewNodes, one per call, and all their
    /// fields are readonly. Every private builder method therefore reads the same options, entity,
    /// procedure-entity and function maps for the whole build.
    /// </summary>
    public class UFSTreeView {
        
        private static readonly schema.runtime.datatypes.ImmObject OTHER_TREE_DATA = null; // no data, as the entity folders carry: UFSFunc reads any data as a UFSTreeNode
        
        private const int COLUMNS_IMG = 25;
        
        private const int COLUMN_WITH_UFNAME_IMG = 102;
        
        /// <summary>
        /// Holds the same number as COLLAPSED_GRID_WITH_UFNAME_IMG, so entity nodes with a shown UF
        /// name get one image whether the image choice picks the expanded or the collapsed
        /// constant.
        /// </summary>
        private const int EXPANDED_GRID_WITH_UFNAME_IMG = 103;
        
        private const int COLLAPSED_GRID_WITH_UFNAME_IMG = 103;
        
        private const int FOLDER_IMG = 24;
        
        /// <summary>
        /// COLAPSE_ENTITY_IMG through EXPANDED_STACK_ENTITY_IMG share one value, so wherever code
        /// chooses between them, open and closed entity nodes show the same image.
        /// </summary>
        private const int COLAPSE_ENTITY_IMG = 27;
        
        private const int EXPANDED_ENTITY_IMG = 27;
        
        private const int COLAPSE_PARAM_ENTITY_IMG = 27;
        
        private const int EXPANDED_PARAM_ENTITY_IMG = 27;
        
        private const int COLAPSE_STACK_ENTITY_IMG = 27;
        
        private const int EXPANDED_STACK_ENTITY_IMG = 27;
        
        /// <summary>
        /// The plain function pair shares one value and the UF-name pair further down shares
        /// another, so a function node's image depends only on whether its UF name is shown.
        /// </summary>
        private const int COLAPSE_FUNC_IMG = 30;
        
        private const int EXPANDED_FUNC_IMG = 30;
        
        private const int FUN_PARAM_IMG = 85;
        
        private const int RETRIVNG_IMG = 60;
        
        private const int UF_EXPR_IMG = 26;
        
        private const int COLAPSE_USER_QUERY_IMG = 93;
        
        private const int EXPANDED_USER_QUERY_IMG = 93;
        
        private const int EXPANDED_FUNC_WITH_UFNAME = 105;
        
        private const int COLAPSED_FUNC_WITH_UFNAME = 105;
        
        /// <summary>
        /// Empty starting path. Every top-level entity, parameter and context node is built from
        /// it, and extendPath appends one RelLink for each link level walked below it.
        /// </summary>
        private static readonly elmevio.odl.intf.types.query.LinkPath ROOT_PATH = elmevio.odl.intf.types.query.LinkPath.EMPTY;
        
        /// <summary>
        /// Wraps the UFSCompOptions passed to the static entry; each show* or ufnFirst query below
        /// reads it, so the whole tree follows one option set.
        /// </summary>
        private readonly OptionsHelper oHelp;
        
        /// <summary>
        /// Entities by name, already filtered when showValidOnly is on. Link targets, parameter
        /// entities and context entities are resolved here with tryGet, and a miss hides the node
        /// or gives it a reduced payload instead of failing.
        /// </summary>
        private readonly elmevio.ui.appLogic.ufscomp.types.UFTEntityNds entities;
        
        /// <summary>
        /// Entities describing the table results of functions, looked up by the function's getFn
        /// name in addReturnTypesNd.
        /// </summary>
        private readonly elmevio.ui.appLogic.ufscomp.types.UFTEntityNds procEntities;
        
        /// <summary>
        /// Supplies the UFS, non-UFS and combined entity lists used for the root folders.
        /// </summary>
        private readonly UFTPreparer entPr;
        
        private readonly elmevio.ui.lang.Dictionary dictionary;
        
        /// <summary>
        /// Functions by name, used only to resolve function items of the context stacks.
        /// </summary>
        private readonly elmevio.ui.appLogic.ufscomp.types.UFTFunNds funNds;
        
        /// <summary>
        /// entPr is built from the same entities argument that is stored in the field, so the
        /// folder lists and every tryGet lookup see the same, possibly filtered, set.
        /// </summary>
        private UFSTreeView(OptionsHelper oHelp, elmevio.ui.appLogic.ufscomp.types.UFTEntityNds entities, elmevio.ui.appLogic.ufscomp.types.UFTEntityNds procEntities, elmevio.ui.appLogic.ufscomp.types.UFTFunNds funNds, elmevio.ui.lang.Dictionary dictionary) {
            this.dictionary = dictionary;
            this.oHelp = oHelp;
            this.entities = entities;
            this.procEntities = procEntities;
            this.funNds = funNds;
            entPr = new UFTPreparer(entities);
        }
        
        /// <summary>
        /// Return the corresponding TreeViewNodes for the given UFSFullView accordingly
        /// with the options</summary>
        public static elmevio.ui.compLib.types.TreeViewNodes getTreeViewNodes(elmevio.ui.appLogic.ufscomp.types.UFSFullView view, elmevio.ui.appLogic.ufscomp.types.UFSCompOptions options, elmevio.ui.compLib.types.ExpandedNodes expandedNodes, elmevio.ui.lang.Dictionary dictionary) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNds entities;
            OptionsHelper oHelp;
            UFSTreeView treeView;
            elmevio.ui.compLib.types.TreeViewNodes nodes;
            entities = view.getEnts();
            oHelp = new OptionsHelper(options);
            // With showValidOnly on, entries flagged getIsUFNOnly are removed before anything else
            // is built. The view is rebuilt with setEnts so that it matches the entities handed to
            // the instance; procedure entities and functions are passed on unfiltered.
            if (oHelp.showValidOnly()) {
                entities = getValidOnly(entities);
                view = view.setEnts(entities);
            }
            // procEnts and functions come straight from the view; the dictionary supplies every
            // folder and placeholder label.
            treeView = new UFSTreeView(oHelp, entities, view.getProcEnts(), view.getFunctions(), dictionary);
            nodes = treeView.getTreeViewNodes(view, expandedNodes);
            return nodes;
        }
        
        /// <summary>
        /// Copies each entity into a new map under its original key, skipping entities flagged
        /// getIsUFNOnly and giving each kept entity its filtered field list. Example: entity A
        /// (flagged) and entity B with fields x and y (y flagged) give a map holding only B, with
        /// only x.
        /// </summary>
        private static elmevio.ui.appLogic.ufscomp.types.UFTEntityNds getValidOnly(elmevio.ui.appLogic.ufscomp.types.UFTEntityNds ents) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNds validOnly;
            validOnly = elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.EMPTY;
            for (int i = 0; (i < ents.getAll().Length); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTEntityNds.Entry entAndName;
                entAndName = ents.getAll()[i];
                Err.errN(entAndName);
                elmevio.ui.appLogic.ufscomp.types.UFTEntityNd ent;
                ent = entAndName.value;
                if (ent.getIsUFNOnly()) {
                    continue;
                }
                // The result of put is assigned back on each pass, so an empty input returns
                // UFTEntityNds.EMPTY unchanged.
                validOnly = validOnly.put(entAndName.key, ent.setFields(getValidOnly(ent.getFields())));
            }
            return validOnly;
        }
        
        /// <summary>
        /// The same filter for fields: returns UFTFieldNds.EMPTY when the list is empty or every
        /// field is flagged.
        /// </summary>
        private static elmevio.ui.appLogic.ufscomp.types.UFTFieldNds getValidOnly(elmevio.ui.appLogic.ufscomp.types.UFTFieldNds fields) {
            elmevio.ui.appLogic.ufscomp.types.UFTFieldNds validOnly;
            validOnly = elmevio.ui.appLogic.ufscomp.types.UFTFieldNds.EMPTY;
            for (int i = 0; (i < fields.size()); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTFieldNd field;
                field = fields.get(i);
                if (field.getIsUFNOnly()) {
                    continue;
                }
                validOnly = validOnly.add(field);
            }
            return validOnly;
        }
        
        /// <summary>
        /// Return the corresponding TreeViewNodes for the given UFSFullView accordingly
        /// with the options</summary>
        private elmevio.ui.compLib.types.TreeViewNodes getTreeViewNodes(elmevio.ui.appLogic.ufscomp.types.UFSFullView view, elmevio.ui.compLib.types.ExpandedNodes expandedNodes) {
            // The root builder is never sorted in this method, so the order of the calls below is
            // the order in which the root nodes are added.
            TreeViewNodesBuilder builder;
            builder = new TreeViewNodesBuilder();
            // Context stacks come first. Each stack can add entity and function nodes directly at
            // the root, as well as a folder holding its grouped values.
            if (oHelp.showStack()) {
                this.addContentContext(builder, view.getContentContext(), expandedNodes);
            }
            // With showParams, object parameters are listed at the root with context pointers and,
            // through addParams, again inside the parameter folder with parameter pointers, so the
            // two copies expand independently.
            if (oHelp.showParams()) {
                this.addContextParamEntities(builder, view.getParams().getObjectParam(), expandedNodes);
            }
            this.addParams(builder, view.getParams(), expandedNodes);
            this.addUFS(builder, expandedNodes);
            // While the view is retrieving, a single placeholder node takes the place of both the
            // entity and the function folders; the parameter, UFS and user relation nodes are
            // still built.
            if (view.getRetrieving()) {
                this.addRetriving(builder);
            }
            else {
                this.addEntities(builder, expandedNodes);
                this.addFunctions(builder, view.getFunctions(), expandedNodes);
            }
            this.addUserDefRels(builder, view.getUserDefsRel());
            return builder.dispose();
        }
        
        /// <summary>
        /// Pointers are numbered from the end. With three parameters, i = 0, 1 and 2 pass positions
        /// 3, 2 and 1 to getContextParamPtr, together with each parameter's id.
        /// </summary>
        private void addContextParamEntities(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTParamNds testParams, elmevio.ui.compLib.types.ExpandedNodes expParams) {
            TreeViewNodesBuilder nodesSorter;
            nodesSorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int size;
            size = testParams.size();
            for (; (i < size); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTParamNd test;
                test = testParams.get(i);
                string ptr;
                ptr = UFSPtrHelper.getContextParamPtr((size - i), test.getId());
                // Each node looks up its own expansion in the level passed in, using its pointer,
                // so a null lookup leaves that node's children lazy. The final true selects the
                // context form of the label.
                nodesSorter.add(this.createContextParamNd(test, ptr, expParams.tryGet(ptr), true));
            }
            // The batch is sorted on its own and then appended after whatever the root builder
            // already holds.
            nodesSorter.sort();
            builder.concat(nodesSorter.dispose());
        }
        
        private void addUserDefRels(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTUserDefRelArray userRels) {
            // The folder is added only when showUserDefRelsInFolder is on and at least one
            // relation exists. Relation nodes are leaves, so no expansion state is consulted.
            if ((!oHelp.showUserDefRelsInFolder() 
                        || (userRels.size() == 0))) {
                return;
            }
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int size;
            size = userRels.size();
            for (; (i < size); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel userRel;
                userRel = userRels.get(i);
                sorter.add(this.createUserDefRelNd(userRel));
            }
            sorter.sort();
            // The sorted relation nodes become the folder's children. asTreeChildren would turn an
            // empty list into none, but the size check above already excludes that case.
            builder.add(this.createOtherNd(UFSPtrHelper.getUserDefRelsRootPtr(), ((string)(dictionary.getUfscompUserdefRels().get())), asTreeChildren(sorter.dispose())));
        }
        
        private void addUFS(TreeViewNodesBuilder builder, elmevio.ui.compLib.types.ExpandedNodes expandedNodes) {
            // With showSeparateUFS, the UFS folder is added even when there are no UFS entities;
            // it then has none as children rather than lazy ones.
            if (!oHelp.showSeparateUFS()) {
                return;
            }
            string ptr;
            ptr = UFSPtrHelper.getUFSRootPtr();
            elmevio.ui.compLib.types.ExpandedNodes expUFS;
            expUFS = expandedNodes.tryGet(ptr);
            elmevio.ui.appLogic.ufscomp.types.UFTEntities entities;
            entities = entPr.getUFSEntities();
            elmevio.ui.compLib.types.TreeChildren children;
            // An empty list gives explicit none children. Otherwise createEntitiesNds returns lazy
            // children unless the folder's pointer is found in expandedNodes.
            if ((entities.size() == 0)) {
                children = elmevio.ui.compLib.types.TreeChildren.createNone();
            }
            else {
                elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
                // Entities in this folder are tagged with the other selection kind, the same kind
                // used for the entity folder and for functions.
                kind = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createOther();
                children = this.createEntitiesNds(entities, expUFS, kind);
            }
            builder.add(this.createUFSNd(ptr, children));
        }
        
        private void addRetriving(TreeViewNodesBuilder builder) {
            builder.add(this.createRetriving());
        }
        
        private void addParams(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTParams @params, elmevio.ui.compLib.types.ExpandedNodes expNds) {
            // The folder appears only with showParams on and at least one object or value
            // parameter. countParams adds the two counts, so 0 object parameters and 2 value
            // parameters still give a folder.
            if (((this.countParams(@params) == 0) 
                        || (oHelp.showParams() == false))) {
                return;
            }
            string ptr;
            ptr = UFSPtrHelper.getParamRootPtr();
            elmevio.ui.compLib.types.ExpandedNodes expParams;
            expParams = expNds.tryGet(ptr);
            elmevio.ui.compLib.types.TreeChildren children;
            // Lazy unless the parameter folder's pointer is found in the root expansion level.
            children = this.createParamsNds(@params, expParams);
            builder.add(this.createParamsNd(ptr, children));
        }
        
        private int countParams(elmevio.ui.appLogic.ufscomp.types.UFTParams @params) {
            int size;
            size = (@params.getObjectParam().size() + @params.getValueParams().size());
            return size;
        }
        
        private void addFunctions(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFunNds funcs, elmevio.ui.compLib.types.ExpandedNodes expandedNodes) {
            // Nothing is added when showFunctions is off or there are no functions. Once expanded,
            // the folder is also left out when addFunctionNds filters every function away, because
            // createFunctionNds then returns none.
            if ((oHelp.showFunctions() == false)) {
                return;
            }
            if ((funcs.size() > 0)) {
                string ptr;
                ptr = UFSPtrHelper.getFunctionRootPtr();
                elmevio.ui.compLib.types.ExpandedNodes expFun;
                expFun = expandedNodes.tryGet(ptr);
                elmevio.ui.compLib.types.TreeChildren children;
                children = this.createFunctionNds(funcs, expFun);
                if (!children.isNone()) {
                    // Past the none check only lazy or real children are expected; any other kind
                    // raises the error built by Err.errM.
                    if ((children.isLazy() 
                                || children.isChildren())) {
                    }
                    else {
                        throw Err.errM(children);
                    }
                    builder.add(this.createFunctionNd(ptr, children));
                }
            }
        }
        
        private void addEntities(TreeViewNodesBuilder builder, elmevio.ui.compLib.types.ExpandedNodes expandedNodes) {
            string ptr;
            ptr = UFSPtrHelper.getEntitiesRootPtr();
            elmevio.ui.compLib.types.ExpandedNodes expOther;
            // The folder's expansion is looked up before the entity list is known. When no
            // entities are chosen, no folder is added at all, unlike the UFS folder.
            expOther = expandedNodes.tryGet(ptr);
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind emptyStack;
            emptyStack = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createOther();
            elmevio.ui.appLogic.ufscomp.types.UFTEntities otherEnts;
            otherEnts = this.getOtherEntities();
            if ((otherEnts.size() == 0)) {
                return;
            }
            elmevio.ui.compLib.types.TreeChildren children;
            children = this.createEntitiesNds(otherEnts, expOther, emptyStack);
            bool showUFEntInRest;
            showUFEntInRest = oHelp.showUFEntInRest();
            // The label follows showUFEntInRest alone: on gives the all-entities text, off gives
            // the other-entities text, whatever showOther says.
            builder.add(this.createOtherNd(ptr, ((showUFEntInRest 
                                    == false) 
                                    ? ((string)(dictionary.getUfscompOtherEntities().get())) : ((string)(dictionary.getUfscompAllEntities().get()))), children));
        }
        
        /// <summary>
        /// Chooses the entity folder's contents from two options. showOther together with
        /// showUFEntInRest gives every entity, ordered as getAllEntities does for the ufnFirst
        /// flag; showOther alone gives the non-UFS entities; showUFEntInRest alone gives the UFS
        /// entities; neither gives EMPTY, so addEntities adds no folder.
        /// </summary>
        private elmevio.ui.appLogic.ufscomp.types.UFTEntities getOtherEntities() {
            bool showUFNEntInRest;
            showUFNEntInRest = oHelp.showUFEntInRest();
            bool showOtherEnt;
            showOtherEnt = oHelp.showOther();
            elmevio.ui.appLogic.ufscomp.types.UFTEntities otherEnts;
            if (showOtherEnt) {
                if (showUFNEntInRest) {
                    otherEnts = entPr.getAllEntities(oHelp.ufnFirst());
                }
                else {
                    otherEnts = entPr.getNotUFSEntities();
                }
            }
            else {
                if (showUFNEntInRest) {
                    otherEnts = entPr.getUFSEntities();
                }
                else {
                    otherEnts = elmevio.ui.appLogic.ufscomp.types.UFTEntities.EMPTY;
                }
            }
            return otherEnts;
        }
        
        /// <summary>
        /// Builds the parameter folder's contents only when the folder is expanded: object
        /// parameters first, then value parameters. Each batch is sorted on its own, so sorting
        /// never mixes the two groups. A null expansion level yields lazy children.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren createParamsNds(elmevio.ui.appLogic.ufscomp.types.UFTParams @params, elmevio.ui.compLib.types.ExpandedNodes expParamsOrNull) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((expParamsOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                this.addParamEntities(builder, @params.getObjectParam(), expParamsOrNull);
                this.addValueParams(builder, @params.getValueParams());
                children = asTreeChildren(builder.dispose());
            }
            return children;
        }
        
        /// <summary>
        /// When expanded, an empty node list after filtering becomes none rather than an empty
        /// child list, which lets addFunctions leave the folder out.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren createFunctionNds(elmevio.ui.appLogic.ufscomp.types.UFTFunNds funcs, elmevio.ui.compLib.types.ExpandedNodes expFunOrNull) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((expFunOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                this.addFunctionNds(builder, funcs.getAll(), expFunOrNull);
                elmevio.ui.compLib.types.TreeViewNodes nodes;
                nodes = builder.dispose();
                if ((nodes.size() == 0)) {
                    children = elmevio.ui.compLib.types.TreeChildren.createNone();
                }
                else {
                    children = asTreeChildren(nodes);
                }
            }
            return children;
        }
        
        /// <summary>
        /// Lazy when not expanded; otherwise the sorted entity nodes, where an empty list becomes
        /// none through asTreeChildren.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren createEntitiesNds(elmevio.ui.appLogic.ufscomp.types.UFTEntities ents, elmevio.ui.compLib.types.ExpandedNodes expEntsOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((expEntsOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                this.addEntitiesNds(builder, ents, expEntsOrNull, kind);
                children = asTreeChildren(builder.dispose());
            }
            return children;
        }
        
        /// <summary>
        /// Value parameters are leaves with no expansion lookup. Their nodes are sorted among
        /// themselves and appended after whatever the builder already holds, that is after the
        /// object parameters.
        /// </summary>
        private void addValueParams(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTValueParamNds valueParams) {
            TreeViewNodesBuilder sort;
            sort = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int length;
            length = valueParams.size();
            for (; (i < length); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd param;
                param = valueParams.get(i);
                sort.add(this.createValueParamNd(param));
            }
            sort.sort();
            builder.concat(sort.dispose());
        }
        
        /// <summary>
        /// Object parameters inside the parameter folder. Each looks up its expansion under its own
        /// parameter pointer within the folder's level, and the flag false selects the non-context
        /// label.
        /// </summary>
        private void addParamEntities(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTParamNds parms, elmevio.ui.compLib.types.ExpandedNodes expParams) {
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int length;
            length = parms.size();
            for (; (i < length); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTParamNd param;
                param = parms.get(i);
                string ptr;
                ptr = UFSPtrHelper.getParamEtnityPtr(param);
                sorter.add(this.createParamNd(param, ptr, expParams.tryGet(ptr), false));
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        /// <summary>
        /// Every function here is tagged with the other selection kind. A function is listed when
        /// showOther is on or it has a UF name, so with showOther off only named functions appear.
        /// A null entry raises the error from Err.err.
        /// </summary>
        private void addFunctionNds(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry[] funcs, elmevio.ui.compLib.types.ExpandedNodes expFun) {
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
            kind = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createOther();
            TreeViewNodesBuilder orderedFunsBuilder;
            orderedFunsBuilder = new TreeViewNodesBuilder();
            int count;
            count = funcs.Length;
            for (int i = 0; (i < count); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTFunNds.Entry fun;
                fun = funcs[i];
                if (fun == null) {
                    throw Err.err();
                }
                elmevio.ui.appLogic.ufscomp.types.UFTFunNd funNode;
                funNode = fun.value;
                if ((oHelp.showOther() 
                            || (funNode.tryGetUfnName() != null))) {
                    string ptr;
                    ptr = UFSPtrHelper.getFunPtr(funNode);
                    // The five-argument addFun repeats the showFunctions check and chooses images
                    // by UF name.
                    this.addFun(orderedFunsBuilder, funNode, ptr, expFun.tryGet(ptr), kind);
                }
            }
            orderedFunsBuilder.sort();
            builder.concat(orderedFunsBuilder.dispose());
        }
        
        /// <summary>
        /// User-defined tables always use the user query images; other entities use the UF-name
        /// images only when they have a UF name and showUFNames is on. All start at ROOT_PATH
        /// because they are top-level selections.
        /// </summary>
        private void addEntitiesNds(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTEntities ents, elmevio.ui.compLib.types.ExpandedNodes expEnts, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int tableCount;
            tableCount = ents.size();
            for (; (i < tableCount); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTEntityNd ent;
                ent = ents.get(i);
                string ptr;
                ptr = UFSPtrHelper.getEntityPtr(ent);
                if (ent.getIsUserDefTable()) {
                    this.addEntity(sorter, ent, ROOT_PATH, COLAPSE_USER_QUERY_IMG, EXPANDED_USER_QUERY_IMG, ptr, expEnts.tryGet(ptr), kind);
                }
                else {
                    int expandedImg;
                    // Both image values depend on the same test, so an entity without a shown UF
                    // name takes both from the plain entity constants.
                    expandedImg = ((((ent.tryGetUfnName() == null) 
                                || (oHelp.showUFNames() == false)) 
                                ? COLAPSE_ENTITY_IMG : EXPANDED_GRID_WITH_UFNAME_IMG));
                    int colapseImg;
                    colapseImg = ((((ent.tryGetUfnName() == null) 
                                || (oHelp.showUFNames() == false)) 
                                ? EXPANDED_ENTITY_IMG : COLLAPSED_GRID_WITH_UFNAME_IMG));
                    this.addEntity(sorter, ent, ROOT_PATH, expandedImg, colapseImg, ptr, expEnts.tryGet(ptr), kind);
                }
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        /// <summary>
        /// Function node for the folders: the display label and the editable label, UF-name images
        /// when a UF name exists and showUFNames is on, and children from getChildren(UFTFunNd)
        /// only when expanded. No node is added when showFunctions is off.
        /// </summary>
        private void addFun(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFunNd fun, string treePtr, elmevio.ui.compLib.types.ExpandedNodes expNdsOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            if ((oHelp.showFunctions() == false)) {
                return;
            }
            int expandedImg;
            expandedImg = ((((fun.tryGetUfnName() == null) 
                        || (oHelp.showUFNames() == false)) 
                        ? EXPANDED_FUNC_IMG : EXPANDED_FUNC_WITH_UFNAME));
            int colapseImg;
            colapseImg = ((((fun.tryGetUfnName() == null) 
                        || (oHelp.showUFNames() == false)) 
                        ? COLAPSE_FUNC_IMG : COLAPSED_FUNC_WITH_UFNAME));
            elmevio.ui.compLib.types.TreeViewNode newNode;
            // getLabel is called twice: the form with false becomes the node text, and the form
            // with true is handed to EditableOption.createYes.
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(fun, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(fun, this.oHelp, this.dictionary, true)), expandedImg, colapseImg, null, this.createLeafData(fun), this.getChildren(fun, expNdsOrNull, kind));
            builder.add(newNode);
        }
        
        /// <summary>
        /// Context-stack variant: the stack ident goes into both labels, and the plain function
        /// images are used whatever the UF name.
        /// </summary>
        private void addFun(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFunNd fun, string ident, string treePtr, elmevio.ui.compLib.types.ExpandedNodes expNdsOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            if ((oHelp.showFunctions() == false)) {
                return;
            }
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(ident, fun, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(ident, fun, this.oHelp, this.dictionary, true)), EXPANDED_FUNC_IMG, COLAPSE_FUNC_IMG, null, this.createLeafData(fun), this.getChildren(fun, expNdsOrNull, kind));
            builder.add(newNode);
        }
        
        /// <summary>
        /// Adds a sorted batch of link nodes. Links whose target entity is missing from the
        /// entities map get null from tryCreateLinkNd and are skipped, so filtering entities also
        /// hides the links to them.
        /// </summary>
        private void addLinks(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTLinkNds links, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int linkCount;
            linkCount = links.size();
            for (; (i < linkCount); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link;
                link = links.get(i);
                elmevio.ui.compLib.types.TreeViewNode node;
                node = this.tryCreateLinkNd(link, path, fromEnt, expNds, kind);
                if ((node != null)) {
                    sorter.add(node);
                }
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        private void addLinks(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds userDefLinksOrNull, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            // User-defined links appear inside entities only when showUserDefLinksInEnt is on and
            // a list is given. doAddReturnTypeNds passes null for its second batch, so the user
            // links are added only once there.
            if (((oHelp.showUserDefLinksInEnt() == false) 
                        || (userDefLinksOrNull == null))) {
                return;
            }
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int linkCount;
            linkCount = userDefLinksOrNull.size();
            for (; (i < linkCount); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd link;
                link = userDefLinksOrNull.get(i);
                elmevio.ui.compLib.types.TreeViewNode node;
                node = this.tryCreateLinkNd(link, path, fromEnt, expNds, kind);
                if ((node != null)) {
                    sorter.add(node);
                }
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        /// <summary>
        /// When showUFExpr is on, UF expressions are the first batch among an entity's children.
        /// Each node carries the entity selection, tying the expression to the path by which the
        /// entity was reached.
        /// </summary>
        private void addUFExprs(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFExprNds userDefExprs, elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt) {
            if ((oHelp.showUFExpr() == false)) {
                return;
            }
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int linkCount;
            linkCount = userDefExprs.size();
            for (; (i < linkCount); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFExprNd expr;
                expr = userDefExprs.get(i);
                sorter.add(this.createUFExprNd(expr, selEnt));
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        /// <summary>
        /// Entity field nodes: the selection decides which entity and path each field's payload
        /// refers to. The fields are sorted as one batch.
        /// </summary>
        private void addFields(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFieldNds fields, elmevio.ui.appLogic.ufscomp.types.SelEntity entitySel) {
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int length;
            length = fields.size();
            for (; (i < length); i = (i + 1)) {
                sorter.add(this.createFieldNd(fields.get(i), entitySel));
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        /// <summary>
        /// Field nodes of a function's table result carry the function reference instead of an
        /// entity selection, built with mkFunField.
        /// </summary>
        private void addFields(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFieldNds fields, elmevio.odl.intf.types.erschema.FunctionRef name) {
            TreeViewNodesBuilder sorter;
            sorter = new TreeViewNodesBuilder();
            int i;
            i = 0;
            int length;
            length = fields.size();
            for (; (i < length); i = (i + 1)) {
                sorter.add(this.createFieldNd(fields.get(i), name));
            }
            sorter.sort();
            builder.concat(sorter.dispose());
        }
        
        private void addFunParams(TreeViewNodesBuilder builder, elmevio.odl.intf.types.erschema.FunctionParams _params) {
            string n;
            n = ((string)(dictionary.getNoParams().get()));
            // With no parameters, a single placeholder node labelled by getNoParams is added under
            // the parameter root pointer, and the loop below then runs zero times. Parameters are
            // added in their given order, unsorted.
            if ((_params.size() == 0)) {
                builder.add(elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getParamRootPtr(), n, elmevio.ui.compLib.types.EditableOption.createYes(n), FUN_PARAM_IMG, FUN_PARAM_IMG, null, OTHER_TREE_DATA, elmevio.ui.compLib.types.TreeChildren.createNone()));
            }
            int i;
            i = 0;
            int length;
            length = _params.size();
            for (; (i < length); i = (i + 1)) {
                builder.add(this.createFunParam(_params.get(i)));
            }
        }
        
        /// <summary>
        /// Walks the context stacks in order, handing each one its index and the total count so
        /// that its pointers can be numbered from the end, as for context parameters.
        /// </summary>
        private void addContentContext(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTCtx contentContext, elmevio.ui.compLib.types.ExpandedNodes expNds) {
            int stackCount;
            stackCount = contentContext.size();
            for (int i = 0; (i < stackCount); i = (i + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTCtxElems stack;
                stack = contentContext.get(i);
                elmevio.ui.appLogic.ufscomp.types.UFTCtxElemArray elems;
                elems = stack.getElem();
                string ident;
                ident = stack.getIdent();
                this.doAddContentContextInFolder(builder, elems, stackCount, i, expNds, ident);
            }
        }
        
        /// <summary>
        /// Entity and function items go straight into the caller's builder; value items become
        /// group nodes collected in insideItems. firstEntity ends up holding the entity of the last
        /// value item processed, which may be null. Only when it is non-null is a folder named by
        /// the ident added, holding the group nodes followed by a details node for that entity
        /// without links; otherwise the collected group nodes are not added.
        /// </summary>
        private void doAddContentContextInFolder(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTCtxElemArray array, int contextSize, int contextIx, elmevio.ui.compLib.types.ExpandedNodes expNds, string ident) {
            TreeViewNodesBuilder insideItems;
            insideItems = new TreeViewNodesBuilder();
            int elemsCount;
            elemsCount = array.size();
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd firstEntity;
            firstEntity = null;
            for (int j = 0; (j < elemsCount); j = (j + 1)) {
                elmevio.ui.appLogic.ufscomp.types.UFTCtxElem elem;
                elem = array.get(j);
                elmevio.ui.appLogic.ufscomp.types.UFTCtxElemKind elemKind;
                elemKind = elem.getKind();
                if (elemKind.isEntity()) {
                    this.doAddContentContext(builder, elem, ident, expNds, contextIx, contextSize);
                }
                else {
                    if (elemKind.isFun()) {
                        this.doAddContentContext(builder, elem, ident, expNds, contextIx, contextSize);
                    }
                    else {
                        if (elemKind.isValue()) {
                            string ptr;
                            // Group pointers combine the stack ident with the item's position j
                            // within this stack.
                            ptr = UFSPtrHelper.getGroupingPtr(ident, j);
                            insideItems.add(this.createGroupNd(elemKind.asValue(), ptr));
                            firstEntity = elemKind.asValue().tryGetEntity();
                        }
                        else {
                            // Any kind other than entity, function or value raises the error built
                            // by Err.errM.
                            throw Err.errM(elemKind);
                        }
                    }
                }
            }
            if ((firstEntity != null)) {
                int expandedImg;
                expandedImg = ((((firstEntity.tryGetUfnName() == null) 
                            || (oHelp.showUFNames() == false)) 
                            ? COLAPSE_ENTITY_IMG : EXPANDED_GRID_WITH_UFNAME_IMG));
                int colapseImg;
                colapseImg = ((((firstEntity.tryGetUfnName() == null) 
                            || (oHelp.showUFNames() == false)) 
                            ? EXPANDED_ENTITY_IMG : COLLAPSED_GRID_WITH_UFNAME_IMG));
                string entityPtr;
                // The folder and its details node share one pointer built from the entity name and
                // the ident. The details node's expansion is read two levels deep, first under the
                // folder pointer and then under the same pointer again; a miss at either level
                // leaves its children lazy.
                entityPtr = UFSPtrHelper.getGroupingEntityPtr(firstEntity.getEntity().getEntityName(), ident);
                string rootPtr;
                rootPtr = UFSPtrHelper.getGroupingEntityPtr(firstEntity.getEntity().getEntityName(), ident);
                elmevio.ui.compLib.types.ExpandedNodes expGroupNodes;
                expGroupNodes = expNds.tryGet(rootPtr);
                expGroupNodes = ((expGroupNodes == null) 
                            ? null : expGroupNodes.tryGet(entityPtr));
                // The details node is tagged as a stack selection for this ident with item index 0
                // and the flag true, while doAddContentContext uses the item's own index and
                // false.
                this.addEntityWithoutLinks(insideItems, firstEntity, ROOT_PATH, expandedImg, colapseImg, entityPtr, expGroupNodes, elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createStack(elmevio.ui.appLogic.ufscomp.types.SelEntityStackKind.create(ident, 0, true)));
                // The folder has no payload and no editable label. Its children are built
                // directly, and insideItems holds at least the details node, so they are never
                // none.
                builder.add(elmevio.ui.compLib.types.TreeViewNode.create(rootPtr, ident, elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, null, elmevio.ui.compLib.types.TreeChildren.createChildren(insideItems.dispose())));
            }
        }
        
        /// <summary>
        /// j is the stack index and s the stack count, so pointers carry s - j: with three stacks,
        /// stack 0 uses 3 and stack 2 uses 1. Entities and functions not found in their maps are
        /// skipped without a node.
        /// </summary>
        private void doAddContentContext(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTCtxElem ctxElem, string ident, elmevio.ui.compLib.types.ExpandedNodes expNds, int j, int s) {
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
            // mkStack records the ident, the item's index within its stack and false; every node
            // built below shares this kind.
            kind = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.mkStack(ident, ctxElem.getItemIx(), false);
            elmevio.ui.appLogic.ufscomp.types.UFTCtxElemKind elemKind;
            elemKind = ctxElem.getKind();
            if (elemKind.isEntity()) {
                string entityName;
                entityName = elemKind.asEntity();
                string ptr;
                ptr = UFSPtrHelper.getContextEnityPtr((s - j), entityName);
                elmevio.ui.appLogic.ufscomp.types.UFTEntityNd entNd;
                entNd = entities.tryGet(entityName);
                if ((entNd != null)) {
                    int expandedImg;
                    expandedImg = ((((entNd.tryGetUfnName() == null) 
                                || (oHelp.showUFNames() == false)) 
                                ? COLAPSE_ENTITY_IMG : EXPANDED_GRID_WITH_UFNAME_IMG));
                    int colapseImg;
                    colapseImg = ((((entNd.tryGetUfnName() == null) 
                                || (oHelp.showUFNames() == false)) 
                                ? EXPANDED_ENTITY_IMG : COLLAPSED_GRID_WITH_UFNAME_IMG));
                    this.addEntity(builder, entNd, ident, ROOT_PATH, expandedImg, colapseImg, ptr, expNds.tryGet(ptr), kind);
                }
            }
            else {
                if (elemKind.isValue()) {
                    elmevio.ui.appLogic.ufscomp.types.UFTValueNd value;
                    value = elemKind.asValue();
                    string ptr;
                    ptr = UFSPtrHelper.getContextValuePtr((s - j), value);
                    // Value items become a folder holding the group node and, when the value has
                    // an entity, that entity's details.
                    builder.add(this.createValueNdInFolder(value, ptr, expNds));
                }
                else {
                    if (elemKind.isFun()) {
                        string funName;
                        funName = elemKind.asFun();
                        elmevio.ui.appLogic.ufscomp.types.UFTFunNd funNd;
                        funNd = funNds.tryGet(funName);
                        if ((funNd != null)) {
                            string ptr;
                            ptr = UFSPtrHelper.getContextFunPtr((s - j), funNd);
                            this.addFun(builder, funNd, ident, ptr, expNds.tryGet(ptr), kind);
                        }
                    }
                    else {
                        throw Err.errM(ctxElem);
                    }
                }
            }
        }
        
        /// <summary>
        /// Entity variant for context stacks: the ident goes into both the display and the editable
        /// label.
        /// </summary>
        private void addEntity(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, string ident, elmevio.odl.intf.types.query.LinkPath path, int expandedImg, int colapseImg, string treePtr, elmevio.ui.compLib.types.ExpandedNodes nodesOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(ident, nd, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(ident, nd, this.oHelp, this.dictionary, true)), expandedImg, colapseImg, null, this.createLeafData(nd, path, kind), this.getChildren(nd, path, nodesOrNull, kind));
            builder.add(newNode);
        }
        
        private void addEntityWithoutLinks(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, int expandedImg, int colapseImg, string treePtr, elmevio.ui.compLib.types.ExpandedNodes nodesOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            string label;
            // The displayed label is the getGroupByDetails text followed by the entity label in
            // square brackets, while the editable text stays the bare entity label. The children
            // leave out links.
            label = ((((dictionary.getGroupByDetails().get()) 
                        + " [") 
                        + (UFSTreeLabelHelper.getLabel(nd, this.oHelp, this.dictionary, false) + "]")));
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, label, elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(nd, this.oHelp, this.dictionary, true)), expandedImg, colapseImg, null, this.createLeafData(nd, path, kind), this.getChildrenWithoutLinks(nd, path, nodesOrNull, kind));
            builder.add(newNode);
        }
        
        /// <summary>
        /// Plain entity node for folders and parameters. Its children include links, so expanding
        /// it walks relationships one level at a time.
        /// </summary>
        private void addEntity(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, int expandedImg, int colapseImg, string treePtr, elmevio.ui.compLib.types.ExpandedNodes nodesOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(nd, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(nd, this.oHelp, this.dictionary, true)), expandedImg, colapseImg, null, this.createLeafData(nd, path, kind), this.getChildren(nd, path, nodesOrNull, kind));
            builder.add(newNode);
        }
        
        /// <summary>
        /// Adds the result columns and links of a function. Simple and unknown return types add
        /// nothing; table types add nodes only when a procedure entity exists under the function's
        /// getFn name; any other type raises the error built by Err.errM.
        /// </summary>
        private void addReturnTypesNd(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFunNd nd, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.odl.intf.types.erschema.ReturnType rtype;
            rtype = nd.getFunction().getReturnType();
            if (rtype.isSimple()) {
            }
            else {
                if (rtype.isTable()) {
                    elmevio.ui.appLogic.ufscomp.types.UFTEntityNd procEntNd;
                    procEntNd = procEntities.tryGet(nd.getName().getFn());
                    if ((procEntNd == null)) {
                    }
                    else {
                        UFTPreparer.AttrsFun attrsFun;
                        attrsFun = UFTPreparer.getAttrsFun(procEntNd.getFields());
                        UFTPreparer.LinksFun linksFun;
                        linksFun = UFTPreparer.getLinksFun(procEntNd.getLinks());
                        // With ufnFirst, UF-named fields and links come first, together with the
                        // user-defined links, then the remaining fields and links without user
                        // links. Otherwise a single call adds every attribute and link together
                        // with the user links.
                        if (oHelp.ufnFirst()) {
                            this.doAddReturnTypeNds(builder, attrsFun.getUfFields(), procEntNd.getUserDefLinks(), linksFun.getUfLinks(), procEntNd, nd, expNds, kind);
                            this.doAddReturnTypeNds(builder, attrsFun.getNotUfFields(), null, linksFun.getNotUfLinks(), procEntNd, nd, expNds, kind);
                        }
                        else {
                            this.doAddReturnTypeNds(builder, attrsFun.getAttrs(false), procEntNd.getUserDefLinks(), linksFun.getLinks(false), procEntNd, nd, expNds, kind);
                        }
                    }
                }
                else {
                    if (rtype.isUnknown()) {
                    }
                    else {
                        throw Err.errM(rtype);
                    }
                }
            }
        }
        
        /// <summary>
        /// Fields are sorted by addFields. User and plain links are gathered into their own
        /// builder, sorted together and appended after the fields. All links start from ROOT_PATH,
        /// and their expansion is read from the function node's own level.
        /// </summary>
        private void doAddReturnTypeNds(TreeViewNodesBuilder builder, elmevio.ui.appLogic.ufscomp.types.UFTFieldNds fields, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNds userLinksOrNull, elmevio.ui.appLogic.ufscomp.types.UFTLinkNds links, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd entity, elmevio.ui.appLogic.ufscomp.types.UFTFunNd nd, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            this.addFields(builder, fields, nd.getName());
            TreeViewNodesBuilder nodesBuilder;
            nodesBuilder = new TreeViewNodesBuilder();
            this.addLinks(nodesBuilder, userLinksOrNull, entity, ROOT_PATH, expNds, kind);
            this.addLinks(nodesBuilder, links, entity, ROOT_PATH, expNds, kind);
            nodesBuilder.sort();
            builder.concat(nodesBuilder.dispose());
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createUFSNd(string treePtr, elmevio.ui.compLib.types.TreeChildren children) {
            string ufsTest;
            ufsTest = ((string)(dictionary.getUfscompUfsEntities().get()));
            elmevio.ui.compLib.types.TreeViewNode newNode;
            // The UFS folder uses the folder image, carries no payload and is not editable.
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, ufsTest, elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, OTHER_TREE_DATA, children);
            return newNode;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createParamsNd(string paramRootPtr, elmevio.ui.compLib.types.TreeChildren children) {
            elmevio.ui.compLib.types.TreeViewNode newNode;
            // The parameter folder is a plain, non-editable folder without payload; its label
            // comes from getOddlParams.
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(paramRootPtr, ((string)(dictionary.getOddlParams().get())), elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, OTHER_TREE_DATA, children);
            return newNode;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createFunParam(elmevio.odl.intf.types.erschema.FunctionParam param) {
            elmevio.ui.compLib.types.TreeViewNode newNode;
            // Function parameters are non-editable leaves without payload, shown with the
            // parameter image.
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getFuncParamPtr(param), UFSTreeLabelHelper.getLabel(param, this.oHelp, this.dictionary), elmevio.ui.compLib.types.EditableOption.createNo(), FUN_PARAM_IMG, FUN_PARAM_IMG, null, OTHER_TREE_DATA, elmevio.ui.compLib.types.TreeChildren.createNone());
            return newNode;
        }
        
        /// <summary>
        /// Folder for a value item of a context stack. Its first child is the group node, which
        /// uses getGroupingEntityRootPtr as its pointer. When the value has an entity, a details
        /// node follows. Its pointer is that same root pointer when the value's kind is not a stack
        /// kind, and an entity-and-stack pointer otherwise. Its expansion is looked up under
        /// treePtr and then under that pointer.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createValueNdInFolder(elmevio.ui.appLogic.ufscomp.types.UFTValueNd nd, string treePtr, elmevio.ui.compLib.types.ExpandedNodes expNds) {
            string label;
            label = ((string)(dictionary.getGroupByLabel().get()));
            TreeViewNodesBuilder builder;
            builder = new TreeViewNodesBuilder();
            elmevio.ui.appLogic.ufscomp.types.SelEntityStackKind tryStack;
            tryStack = this.tryAsStackKind(nd.getSelValue().getKind());
            string rootPtr;
            rootPtr = UFSPtrHelper.getGroupingEntityRootPtr();
            builder.add(this.createGroupNd(nd, rootPtr));
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd2;
            nd2 = nd.tryGetEntity();
            if ((nd2 != null)) {
                int expandedImg;
                expandedImg = ((((nd2.tryGetUfnName() == null) 
                            || (oHelp.showUFNames() == false)) 
                            ? COLAPSE_ENTITY_IMG : EXPANDED_GRID_WITH_UFNAME_IMG));
                int colapseImg;
                colapseImg = ((((nd2.tryGetUfnName() == null) 
                            || (oHelp.showUFNames() == false)) 
                            ? EXPANDED_ENTITY_IMG : COLLAPSED_GRID_WITH_UFNAME_IMG));
                string entityPtr;
                if ((tryStack == null)) {
                    entityPtr = UFSPtrHelper.getGroupingEntityRootPtr();
                }
                else {
                    entityPtr = UFSPtrHelper.getGroupingEntityPtr(nd2.getEntity().getEntityName(), tryStack);
                }
                elmevio.ui.compLib.types.ExpandedNodes expGroupNodes;
                expGroupNodes = expNds.tryGet(treePtr);
                expGroupNodes = ((expGroupNodes == null) 
                            ? null : expGroupNodes.tryGet(entityPtr));
                // The details node keeps the value's own selection kind rather than a newly made
                // stack kind.
                this.addEntityWithoutLinks(builder, nd2, ROOT_PATH, expandedImg, colapseImg, entityPtr, expGroupNodes, nd.getSelValue().getKind());
            }
            elmevio.ui.compLib.types.TreeViewNode r;
            // The folder carries the value's payload, and its children are built directly rather
            // than left lazy.
            r = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, label, elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, this.createLeafData(nd), elmevio.ui.compLib.types.TreeChildren.createChildren(builder.dispose()));
            return r;
        }
        
        /// <summary>
        /// Maps a selection kind to its stack part. Stack kinds return it, parameter and other
        /// kinds return null, and any other kind raises the error built by Err.errM.
        /// </summary>
        private elmevio.ui.appLogic.ufscomp.types.SelEntityStackKind tryAsStackKind(elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.SelEntityStackKind stackKind;
            if (kind.isStack()) {
                stackKind = kind.asStack();
            }
            else {
                if ((kind.isParam() 
                            || kind.isOther())) {
                    stackKind = null;
                }
                else {
                    throw Err.errM(kind);
                }
            }
            return stackKind;
        }
        
        /// <summary>
        /// The label is the group item text plus a bracketed reference. A stack item at index 2
        /// gives " (2)", a parameter gives its id in brackets, and the other kind adds nothing.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createGroupNd(elmevio.ui.appLogic.ufscomp.types.UFTValueNd nd, string treePtr) {
            string index;
            index = this.tryGetRefLabel(nd.getSelValue().getKind());
            index = ((index != null) 
                        ? (((" (" + index) + ")")) : "");
            string label;
            label = (((string)(dictionary.getGroupItemExpr().get())) + index);
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, label, elmevio.ui.compLib.types.EditableOption.createNo(), 91, 91, null, this.createLeafData(nd), elmevio.ui.compLib.types.TreeChildren.createNone());
            return newNode;
        }
        
        private string tryGetRefLabel(elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            string index;
            if (kind.isStack()) {
                // The index is turned into text by concatenation, so index 0 still gives "0" and a
                // visible suffix.
                index = ("" + kind.asStack().getItemIx());
            }
            else {
                if (kind.isParam()) {
                    index = kind.asParam();
                }
                else {
                    if (kind.isOther()) {
                        index = null;
                    }
                    else {
                        throw Err.errM(kind);
                    }
                }
            }
            return index;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createFieldNd(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd field, elmevio.odl.intf.types.erschema.FunctionRef name) {
            elmevio.ui.compLib.types.TreeViewNode r;
            // Fields of a function result: the payload is built from the function reference and
            // the field's attribute.
            r = this.createFieldNd(field, this.createLeafData(name, field.getAttr()));
            return r;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createFieldNd(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd field, elmevio.ui.appLogic.ufscomp.types.SelEntity entitySel) {
            elmevio.ui.compLib.types.TreeViewNode r;
            // Fields of an entity: the payload is built from the field and the entity selection.
            r = this.createFieldNd(field, this.createLeafData(field, entitySel));
            return r;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createFieldNd(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd field, schema.runtime.datatypes.ImmObject data) {
            int img;
            // The UF-name image is used only when the field has a UF name and showUFNames is on.
            // Fields are leaves, so no expansion is needed.
            img = ((((field.tryGetUfnName() == null) 
                        || (oHelp.showUFNames() == false)) 
                        ? COLUMNS_IMG : COLUMN_WITH_UFNAME_IMG));
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getFieldPtr(field), UFSTreeLabelHelper.getLabel(field, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(field, this.oHelp, this.dictionary, true)), img, img, null, data, elmevio.ui.compLib.types.TreeChildren.createNone());
            return r;
        }
        
        /// <summary>
        /// UF expression nodes are non-editable leaves. Their payload combines the entity selection
        /// with the expression's attribute and format.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createUFExprNd(elmevio.ui.appLogic.ufscomp.types.UFExprNd expr, elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt) {
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getUFExprPtr(expr), UFSTreeLabelHelper.getLabel(expr, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createNo(), UF_EXPR_IMG, UF_EXPR_IMG, null, this.createLeafData(expr, selEnt), elmevio.ui.compLib.types.TreeChildren.createNone());
            return r;
        }
        
        /// <summary>
        /// Generic folder node used for the entity folder, the user relation folder and the Other
        /// folder inside entities; it carries no payload.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createOtherNd(string ptr, string label, elmevio.ui.compLib.types.TreeChildren child) {
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(ptr, label, elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, OTHER_TREE_DATA, child);
            return newNode;
        }
        
        /// <summary>
        /// The function folder uses the getFunctionNodes label and the folder image, and carries no
        /// payload.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createFunctionNd(string functionRootPtr, elmevio.ui.compLib.types.TreeChildren children) {
            string functionNodesTest;
            functionNodesTest = ((string)(dictionary.getFunctionNodes().get()));
            elmevio.ui.compLib.types.TreeViewNode newNode;
            newNode = elmevio.ui.compLib.types.TreeViewNode.create(functionRootPtr, functionNodesTest, elmevio.ui.compLib.types.EditableOption.createNo(), FOLDER_IMG, FOLDER_IMG, null, OTHER_TREE_DATA, children);
            return newNode;
        }
        
        /// <summary>
        /// Returns null when the link's target entity is not in the entities map, and callers treat
        /// that as skip. Otherwise the path grows by this link, so the children and the payload
        /// describe the route from the top entity. Children are looked up under the link's pointer
        /// in the parent's expansion level.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode tryCreateLinkNd(elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link, elmevio.odl.intf.types.query.LinkPath parentPath, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt;
            toEnt = this.tryGetToEntity(link);
            if ((toEnt == null)) {
                return null;
            }
            string ptr;
            ptr = UFSPtrHelper.getLinkPtr(link);
            elmevio.odl.intf.types.query.LinkPath path;
            path = this.extendPath(parentPath, link);
            elmevio.ui.compLib.types.TreeChildren children;
            children = this.getChildren(toEnt, path, expNds.tryGet(ptr), kind);
            int img;
            // The image comes from two tests, whether a UF name is shown and whether the relation
            // is one-to-one, giving one of four literal numbers.
            img = ((((link.tryGetUfnName() == null) 
                        || (oHelp.showUFNames() == false)) 
                        ? ((UFSTreeLabelHelper.isRelOneToOne(link) 
                            ? 107 : 106)) 
                        : ((UFSTreeLabelHelper.isRelOneToOne(link) 
                            ? 110 : 104))));
            elmevio.ui.compLib.types.TreeViewNode node;
            node = elmevio.ui.compLib.types.TreeViewNode.create(ptr, UFSTreeLabelHelper.getLabel(link, toEnt, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createYes(UFSTreeLabelHelper.getLabel(link, toEnt, this.oHelp, this.dictionary, true)), img, img, null, this.createLeafData(link, toEnt, fromEnt, path, kind), children);
            return node;
        }
        
        /// <summary>
        /// User link variant: the label is never editable, no UF name is used, and the image
        /// depends only on the one-to-one test.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode tryCreateLinkNd(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd userLink, elmevio.odl.intf.types.query.LinkPath parentPath, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.ui.compLib.types.ExpandedNodes expNds, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt;
            toEnt = this.tryGetToEntity(userLink);
            if ((toEnt == null)) {
                return null;
            }
            string ptr;
            ptr = UFSPtrHelper.getUserLinkPtr(userLink);
            elmevio.odl.intf.types.query.LinkPath path;
            path = this.extendPath(parentPath, userLink);
            elmevio.ui.compLib.types.TreeChildren children;
            children = this.getChildren(toEnt, path, expNds.tryGet(ptr), kind);
            int img;
            img = (UFSTreeLabelHelper.isRelOneToOne(userLink) 
                        ? 109 : 108);
            elmevio.ui.compLib.types.TreeViewNode node;
            node = elmevio.ui.compLib.types.TreeViewNode.create(ptr, UFSTreeLabelHelper.getUserLinkLabel(userLink, toEnt, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createNo(), img, img, null, this.createLeafData(userLink, toEnt, fromEnt, path, kind), children);
            return node;
        }
        
        /// <summary>
        /// User relations in the root folder are non-editable leaves whose payload holds only the
        /// relation.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createUserDefRelNd(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel userDefRel) {
            int img;
            img = (UFSTreeLabelHelper.isRelOneToOne(userDefRel) 
                        ? 109 : 108);
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getUserDefRelPtr(userDefRel.getRel()), UFSTreeLabelHelper.getLabel(userDefRel, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createNo(), img, img, null, this.createLeafData(userDefRel), elmevio.ui.compLib.types.TreeChildren.createNone());
            return r;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createValueParamNd(elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd param) {
            int img;
            // The value parameter image comes from ImageHelper, chosen by the selected value's
            // type.
            img = ImageHelper.getValueParamImg(param.getSelValue().getType());
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(UFSPtrHelper.getValueParamPtr(param), UFSTreeLabelHelper.getLabel(param, this.oHelp, this.dictionary, false), elmevio.ui.compLib.types.EditableOption.createNo(), img, img, null, this.createLeafData(param), elmevio.ui.compLib.types.TreeChildren.createNone());
            return r;
        }
        
        /// <summary>
        /// When the parameter's entity is not in the map, the node has no children and a payload
        /// built from an entity reference alone. Otherwise it gets full entity children and, for
        /// user-defined tables, the user query images.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createParamNd(elmevio.ui.appLogic.ufscomp.types.UFTParamNd paramNd, string treePtr, elmevio.ui.compLib.types.ExpandedNodes expNdsOrNull, bool contextParam) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd entity;
            entity = entities.tryGet(paramNd.getEntity());
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
            kind = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createParam(paramNd.getId());
            schema.runtime.datatypes.ImmObject test;
            test = null;
            int expandedImg;
            expandedImg = COLAPSE_ENTITY_IMG;
            int colapseImg;
            colapseImg = EXPANDED_ENTITY_IMG;
            elmevio.ui.compLib.types.TreeChildren children;
            if ((entity == null)) {
                test = this.createLeafData(elmevio.odl.intf.types.erschema.EntityRef.create(paramNd.getEntity()), ROOT_PATH, kind);
                children = elmevio.ui.compLib.types.TreeChildren.createNone();
            }
            else {
                test = this.createLeafData(entity, ROOT_PATH, kind);
                children = this.getChildren(entity, ROOT_PATH, expNdsOrNull, kind);
                if (entity.getIsUserDefTable()) {
                    expandedImg = COLAPSE_USER_QUERY_IMG;
                    colapseImg = EXPANDED_USER_QUERY_IMG;
                }
            }
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(paramNd, entity, this.oHelp, this.dictionary, false, contextParam), elmevio.ui.compLib.types.EditableOption.createNo(), expandedImg, colapseImg, null, test, children);
            return r;
        }
        
        /// <summary>
        /// Same construction as createParamNd. The caller passes true so the label takes the
        /// context form, and the pointer it receives is the context pointer.
        /// </summary>
        private elmevio.ui.compLib.types.TreeViewNode createContextParamNd(elmevio.ui.appLogic.ufscomp.types.UFTParamNd paramNd, string treePtr, elmevio.ui.compLib.types.ExpandedNodes expNdsOrNull, bool contextParam) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd entity;
            entity = entities.tryGet(paramNd.getEntity());
            elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind;
            kind = elmevio.ui.appLogic.ufscomp.types.SelEntityKind.createParam(paramNd.getId());
            schema.runtime.datatypes.ImmObject test;
            test = null;
            int expandedImg;
            expandedImg = COLAPSE_ENTITY_IMG;
            int colapseImg;
            colapseImg = EXPANDED_ENTITY_IMG;
            elmevio.ui.compLib.types.TreeChildren children;
            if ((entity == null)) {
                test = this.createLeafData(elmevio.odl.intf.types.erschema.EntityRef.create(paramNd.getEntity()), ROOT_PATH, kind);
                children = elmevio.ui.compLib.types.TreeChildren.createNone();
            }
            else {
                test = this.createLeafData(entity, ROOT_PATH, kind);
                children = this.getChildren(entity, ROOT_PATH, expNdsOrNull, kind);
                if (entity.getIsUserDefTable()) {
                    expandedImg = COLAPSE_USER_QUERY_IMG;
                    colapseImg = EXPANDED_USER_QUERY_IMG;
                }
            }
            elmevio.ui.compLib.types.TreeViewNode r;
            r = elmevio.ui.compLib.types.TreeViewNode.create(treePtr, UFSTreeLabelHelper.getLabel(paramNd, entity, this.oHelp, this.dictionary, false, contextParam), elmevio.ui.compLib.types.EditableOption.createNo(), expandedImg, colapseImg, null, test, children);
            return r;
        }
        
        /// <summary>
        /// The result goes into a new variable. The parent path passed in is used again for every
        /// sibling link at the same level.
        /// </summary>
        private elmevio.odl.intf.types.query.LinkPath extendPath(elmevio.odl.intf.types.query.LinkPath parentPath, elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link) {
            elmevio.odl.intf.types.query.LinkPath path;
            path = parentPath.add(this.createRelLink(link));
            return path;
        }
        
        private elmevio.odl.intf.types.query.LinkPath extendPath(elmevio.odl.intf.types.query.LinkPath parentPath, elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd userLink) {
            elmevio.odl.intf.types.query.LinkPath path;
            path = parentPath.add(this.createRelLink(userLink));
            return path;
        }
        
        /// <summary>
        /// Plain links pass their relation reference, direction and iterate flag, with null in the
        /// third argument.
        /// </summary>
        private elmevio.odl.intf.types.query.RelLink createRelLink(elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link) {
            elmevio.odl.intf.types.query.RelLink rl;
            rl = elmevio.odl.intf.types.query.RelLink.create(link.getRelRef(), link.getForward(), null, link.getIterate());
            return rl;
        }
        
        /// <summary>
        /// User links carry their relation in the third argument, with a relation reference made
        /// from a fixed name in the first.
        /// </summary>
        private elmevio.odl.intf.types.query.RelLink createRelLink(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd userLink) {
            elmevio.odl.intf.types.query.RelLink rl;
            rl = elmevio.odl.intf.types.query.RelLink.create(elmevio.odl.intf.types.erschema.RelRef.create(""), userLink.getForward(), userLink.getRel().getRel(), userLink.getIterate());
            return rl;
        }
        
        private elmevio.ui.appLogic.ufscomp.types.UFTEntityNd tryGetToEntity(elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt;
            toEnt = this.tryGetToEntity(link.getRel(), link.getForward());
            return toEnt;
        }
        
        /// <summary>
        /// Forward links lead to the relation's getEntTo and backward ones to getEntFrom. The
        /// entity is then resolved by name in the possibly filtered entities map, so a miss gives
        /// null.
        /// </summary>
        private elmevio.ui.appLogic.ufscomp.types.UFTEntityNd tryGetToEntity(elmevio.odl.intf.types.erschema.Relationship rel, bool fwd) {
            elmevio.odl.intf.types.erschema.EntityRef toEntRef;
            toEntRef = ((fwd 
                        ? rel.getEntTo() : rel.getEntFrom()));
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd result;
            result = entities.tryGet(toEntRef.getEntityName());
            return result;
        }
        
        private elmevio.ui.appLogic.ufscomp.types.UFTEntityNd tryGetToEntity(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd userLink) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt;
            // A user link's relationship is reached through three nested getRel calls.
            toEnt = this.tryGetToEntity(userLink.getRel().getRel().getRel(), userLink.getForward());
            return toEnt;
        }
        
        private elmevio.ui.compLib.types.TreeViewNode createRetriving() {
            string retriving;
            retriving = ((string)(dictionary.getRetrievingOddl().get()));
            elmevio.ui.compLib.types.TreeViewNode r;
            // Placeholder leaf shown during retrieval, with a fixed pointer string and no payload.
            r = elmevio.ui.compLib.types.TreeViewNode.create(("retriving:"), retriving, elmevio.ui.compLib.types.EditableOption.createNo(), RETRIVNG_IMG, RETRIVNG_IMG, null, OTHER_TREE_DATA, elmevio.ui.compLib.types.TreeChildren.createNone());
            return r;
        }
        
        /// <summary>
        /// Like the entity getChildren but without any links: UF expressions first, then fields
        /// arranged by ufnFirst and, if options allow, split into an Other folder.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren getChildrenWithoutLinks(elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.compLib.types.ExpandedNodes nodesOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((nodesOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                UFTPreparer.AttrsFun pr;
                pr = UFTPreparer.getAttrsFun(nd.getFields());
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt;
                selEnt = this.createSelEntity(nd, path, kind);
                this.addUFExprs(builder, nd.getUserDefExprs(), selEnt);
                if (oHelp.ufnFirst()) {
                    this.addFields(builder, pr.getUfFields(), selEnt);
                    TreeViewNodesBuilder otherBuilder;
                    otherBuilder = builder;
                    string otherPtr;
                    otherPtr = UFSPtrHelper.getOtherPtr();
                    if (oHelp.showOther()) {
                        bool separ;
                        // An Other folder is made only when separateOther is on and something is
                        // already in the builder; otherwise the non-UF fields follow the UF fields
                        // directly.
                        separ = (oHelp.separateOther() 
                                    && !builder.isEmpty());
                        if (separ) {
                            otherBuilder = new TreeViewNodesBuilder();
                        }
                        this.addFields(otherBuilder, pr.getNotUfFields(), selEnt);
                        if (separ) {
                            elmevio.ui.compLib.types.TreeViewNodes otherNds;
                            otherNds = otherBuilder.dispose();
                            if ((otherNds.size() > 0)) {
                                builder.add(this.createOtherNd(otherPtr, ((string)(dictionary.getOtherElems().get())), asTreeChildren(otherNds)));
                            }
                        }
                    }
                }
                else {
                    this.addFields(builder, pr.getAttrs(false), selEnt);
                    builder.sort();
                    TreeViewNodesBuilder nameOptsBuilder;
                    nameOptsBuilder = new TreeViewNodesBuilder();
                    nameOptsBuilder.sort();
                    builder.concat(nameOptsBuilder.dispose());
                }
                elmevio.ui.compLib.types.TreeViewNodes returned;
                returned = builder.dispose();
                children = asTreeChildren(returned);
            }
            return children;
        }
        
        /// <summary>
        /// Builds an entity's children only when it is expanded. UF expressions come first. With
        /// ufnFirst the order is UF fields, user links, UF links, then non-UF fields and links;
        /// without it, all fields sorted together are followed by all links sorted together. With
        /// ufnFirst, non-UF fields and links appear only when showOther is on.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren getChildren(elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.compLib.types.ExpandedNodes nodesOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((nodesOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                UFTPreparer.AttrsFun pr;
                pr = UFTPreparer.getAttrsFun(nd.getFields());
                UFTPreparer.LinksFun linkPr;
                linkPr = UFTPreparer.getLinksFun(nd.getLinks());
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt;
                selEnt = this.createSelEntity(nd, path, kind);
                this.addUFExprs(builder, nd.getUserDefExprs(), selEnt);
                if (oHelp.ufnFirst()) {
                    this.addFields(builder, pr.getUfFields(), selEnt);
                    this.addLinks(builder, nd.getUserDefLinks(), nd, path, nodesOrNull, kind);
                    this.addLinks(builder, linkPr.getUfLinks(), nd, path, nodesOrNull, kind);
                    TreeViewNodesBuilder otherBuilder;
                    otherBuilder = builder;
                    // By default, non-UF links read their expansion from the entity's level. When
                    // they are moved into the Other folder, they read it from the folder's level,
                    // which getExpanded turns into EMPTY if the folder is not expanded, so tryGet
                    // can still be called on it.
                    elmevio.ui.compLib.types.ExpandedNodes expOtherOrNull = nodesOrNull;
                    string otherPtr;
                    otherPtr = UFSPtrHelper.getOtherPtr();
                    if (oHelp.showOther()) {
                        bool separ;
                        // Example: with separateOther on, an entity with one UF field and five
                        // plain fields gets the UF field plus an Other folder holding the five.
                        // With no UF field, link or expression the builder is empty, and the five
                        // are added directly.
                        separ = (oHelp.separateOther() 
                                    && !builder.isEmpty());
                        if (separ) {
                            otherBuilder = new TreeViewNodesBuilder();
                            expOtherOrNull = this.getExpanded(nodesOrNull.tryGet(otherPtr));
                        }
                        this.addFields(otherBuilder, pr.getNotUfFields(), selEnt);
                        this.addLinks(otherBuilder, linkPr.getNotUfLinks(), nd, path, expOtherOrNull, kind);
                        if (separ) {
                            elmevio.ui.compLib.types.TreeViewNodes otherNds;
                            otherNds = otherBuilder.dispose();
                            if ((otherNds.size() > 0)) {
                                builder.add(this.createOtherNd(otherPtr, ((string)(dictionary.getOtherElems().get())), asTreeChildren(otherNds)));
                            }
                        }
                    }
                }
                else {
                    this.addFields(builder, pr.getAttrs(false), selEnt);
                    // Fields are sorted before links are added, so links always follow the fields
                    // rather than being mixed in among them.
                    builder.sort();
                    TreeViewNodesBuilder namedOptsBuilder;
                    namedOptsBuilder = new TreeViewNodesBuilder();
                    this.addLinks(namedOptsBuilder, nd.getUserDefLinks(), nd, path, nodesOrNull, kind);
                    this.addLinks(namedOptsBuilder, linkPr.getLinks(false), nd, path, nodesOrNull, kind);
                    namedOptsBuilder.sort();
                    builder.concat(namedOptsBuilder.dispose());
                }
                elmevio.ui.compLib.types.TreeViewNodes returned;
                returned = builder.dispose();
                children = asTreeChildren(returned);
            }
            return children;
        }
        
        /// <summary>
        /// Function children: parameters first, then the result columns and links of a table
        /// result. An expanded function with no parameters still gets the placeholder node, so its
        /// children are never none.
        /// </summary>
        private elmevio.ui.compLib.types.TreeChildren getChildren(elmevio.ui.appLogic.ufscomp.types.UFTFunNd nd, elmevio.ui.compLib.types.ExpandedNodes expNdsOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.compLib.types.TreeChildren children;
            if ((expNdsOrNull == null)) {
                children = elmevio.ui.compLib.types.TreeChildren.createLazy();
            }
            else {
                TreeViewNodesBuilder builder;
                builder = new TreeViewNodesBuilder();
                this.addFunParams(builder, nd.getFunction().getParams());
                this.addReturnTypesNd(builder, nd, expNdsOrNull, kind);
                elmevio.ui.compLib.types.TreeViewNodes x;
                x = builder.dispose();
                children = asTreeChildren(x);
            }
            return children;
        }
        
        private elmevio.ui.appLogic.ufscomp.types.SelEntity createSelEntity(elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt;
            // The last argument is the inverse of getIsUFNOnly, because x ^ true equals !x: an
            // entity flagged UFN-only gives false.
            selEnt = elmevio.ui.appLogic.ufscomp.types.SelEntity.create(nd.getEntity(), path, nd.tryGetUfnName(), kind, nd.getIsUserDefTable(), nd.getIsUFNOnly() ^ true);
            return selEnt;
        }
        
        /// <summary>
        /// Every payload is a UFSTreeNode wrapping a UFTreeData variant; the overloads below only
        /// choose the variant and its inputs.
        /// </summary>
        private static schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData elem) {
            schema.runtime.datatypes.ImmObject r;
            r = elmevio.ui.appLogic.ufscomp.types.UFSTreeNode.create(elem);
            return r;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTUserDefRel userDefRel) {
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createUserDefRel(userDefRel.getRel()));
            return returned;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTValueNd nd) {
            schema.runtime.datatypes.ImmObject r;
            r = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createStackValue(nd.getSelValue()));
            return r;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTValueParamNd param) {
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createValueParam(param.getSelValue()));
            return returned;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.erschema.AttrRef field) {
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.mkFunField(name, field));
            return returned;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTEntityNd nd, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt;
            selEnt = this.createSelEntity(nd, path, kind);
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createEntity(selEnt));
            return returned;
        }
        
        /// <summary>
        /// Known entities take the normal path, so their UF name and flags are kept. Unknown ones
        /// get a selection with no UF name and both flags false.
        /// </summary>
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.odl.intf.types.erschema.EntityRef nd, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFTEntityNd ent;
            ent = entities.tryGet(nd.getEntityName());
            if ((ent != null)) {
                return this.createLeafData(ent, path, kind);
            }
            elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt;
            selEnt = elmevio.ui.appLogic.ufscomp.types.SelEntity.create(nd, path, null, kind, false, false);
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createEntity(selEnt));
            return returned;
        }
        
        /// <summary>
        /// The link payload describes the target entity as a selection on the extended path,
        /// together with the source entity and the RelLink, and keeps the link's UF name.
        /// </summary>
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTLinkNd link, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFLinkData ufLink;
            ufLink = this.createUFLinkData(fromEnt, toEnt, this.createRelLink(link), path, kind, link.tryGetUfnName());
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createLink(ufLink));
            return returned;
        }
        
        private elmevio.ui.appLogic.ufscomp.types.UFLinkData createUFLinkData(elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt, elmevio.odl.intf.types.query.RelLink link, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind, string ufNameOrNull) {
            elmevio.ui.appLogic.ufscomp.types.SelEntity entitySel;
            entitySel = this.createSelEntity(toEnt, path, kind);
            elmevio.ui.appLogic.ufscomp.types.UFLinkData returned;
            returned = elmevio.ui.appLogic.ufscomp.types.UFLinkData.create(entitySel, fromEnt.getEntity(), link, ufNameOrNull);
            return returned;
        }
        
        /// <summary>
        /// User link payloads have no UF name and also carry the user relation's ident.
        /// </summary>
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTUserLinkNd userLink, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd toEnt, elmevio.ui.appLogic.ufscomp.types.UFTEntityNd fromEnt, elmevio.odl.intf.types.query.LinkPath path, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.odl.intf.types.query.RelLink rl;
            rl = this.createRelLink(userLink);
            elmevio.ui.appLogic.ufscomp.types.UFLinkData ufLink;
            ufLink = this.createUFLinkData(fromEnt, toEnt, rl, path, kind, null);
            schema.runtime.datatypes.ImmObject returned;
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.mkUserLink(ufLink, userLink.getRel().getIdent()));
            return returned;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTFieldNd fieldNd, elmevio.ui.appLogic.ufscomp.types.SelEntity entitySel) {
            schema.runtime.datatypes.ImmObject returned;
            // As for entities, the last flag is the inverse of getIsUFNOnly.
            returned = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.mkAttr(entitySel, fieldNd.getAttr(), fieldNd.tryGetUfnName(), fieldNd.getIsUFNOnly() ^ true));
            return returned;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFExprNd expr, elmevio.ui.appLogic.ufscomp.types.SelEntity selEnt) {
            schema.runtime.datatypes.ImmObject r;
            // The flag passed to ExtEntityAttrRef.create is always true here, while for fields it
            // follows getIsUFNOnly.
            r = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.mkUfExpr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef.create(selEnt, expr.getExpr().getAttr(), expr.tryGetUfnName(), true), expr.getExpr().tryGetFormat()));
            return r;
        }
        
        private schema.runtime.datatypes.ImmObject createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTFunNd nd) {
            schema.runtime.datatypes.ImmObject r;
            r = createLeafData(elmevio.ui.appLogic.ufscomp.types.UFTreeData.createFun(nd));
            return r;
        }
        
        /// <summary>
        /// Replaces null with ExpandedNodes.EMPTY so the result can always be queried with tryGet.
        /// </summary>
        private elmevio.ui.compLib.types.ExpandedNodes getExpanded(elmevio.ui.compLib.types.ExpandedNodes nodesOrNull) {
            elmevio.ui.compLib.types.ExpandedNodes expOther;
            expOther = ((nodesOrNull != null) 
                        ? nodesOrNull : elmevio.ui.compLib.types.ExpandedNodes.EMPTY);
            return expOther;
        }
        
        /// <summary>
        /// Empty node lists become none rather than an empty child list. Lazy children are never
        /// produced here; they come only from an unexpanded level.
        /// </summary>
        private static elmevio.ui.compLib.types.TreeChildren asTreeChildren(elmevio.ui.compLib.types.TreeViewNodes nodes) {
            elmevio.ui.compLib.types.TreeChildren children;
            children = ((nodes.size() != 0) 
                        ? elmevio.ui.compLib.types.TreeChildren.createChildren(nodes) : elmevio.ui.compLib.types.TreeChildren.createNone());
            return children;
        }
    }
}
