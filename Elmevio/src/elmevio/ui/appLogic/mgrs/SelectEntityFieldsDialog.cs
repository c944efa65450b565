/*
 * Builds the list of fields to insert for one entity. When special is false and the entity has
 * default fields, it reads the selection the tree starts with; otherwise it shows an OK/Cancel
 * dialog with a multi-select tree. Default fields come from the UFN names and are filtered by the
 * privilege group before the tree is built from them. Each selected tree node becomes a
 * SelectedEntityField holding the attribute or expression, its link path, a display name and a
 * format, both looked up on the entity the path ends at. The result is sorted by name without
 * regard to case.
 */
using ocean.common;
using ocean.models;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.clipboard;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.layouts;
using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.resources;
using elmevio.ui.framework;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.compLib.types;
using elmevio.ui.lang;
using elmevio.ufn;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;

namespace elmevio.ui.appLogic.mgrs {
    public class SelectEntityFieldsDialog {
        private readonly CompsFactory cFactory;
        private readonly SimpleModel /* of MultiSelTreeView */ treeSM;

        private readonly ERSchema er;
        private readonly UFNames ufn;
        private readonly DefaultFields df;
        private readonly EntityRef ent;
        private readonly Dictionary dictionary;
        private readonly SelectEntityFieldsTree treeEngine;
        private readonly bool favourites;

        /// <summary>
        /// Entity names longer than this are cut for the dialog header to 12 characters plus "...",
        /// which keeps the shown text at 15 characters.
        /// </summary>
        private const int MAX_ENT_NAME_LEN = 15;

        /// <summary>
        /// The order of assignments matters: ufn and ent must be set before getDefaultFields reads
        /// them, and df must exist before createTree, which uses it to build the tree's initial
        /// selection.
        /// </summary>
        private SelectEntityFieldsDialog(
        CompsFactory cFactory, ERSchema er, UFNames ufn, 
        ODDLIndex oddlIndex, 
        EntityDefs.Entry entry, Dictionary dictionary, 
        SchemaPrivileges privilegesOrNull, 
        bool hierarchySupport, bool cropToUFN, bool favourites) {
            this.cFactory = cFactory;
            this.er = er;
            this.ufn = ufn;
            this.ent = EntityRef.create(entry.key);
            this.dictionary = dictionary;
            this.df = getDefaultFields(ent, privilegesOrNull);
            this.treeEngine = SelectEntityFieldsTree.create(
                er, ufn, oddlIndex, dictionary, privilegesOrNull, 
                hierarchySupport, cropToUFN);
            this.favourites = favourites;

            MultiSelTreeView tree = treeEngine.createTree(ent, df);
            this.treeSM = new SimpleModel(tree);
        }

        /// <summary>
        /// Returns null when the schema has no entity with the element's name.
        /// </summary>
        private static EntityDefs.Entry tryGetEntry(ERSchema er, EntityRef elem) {
            EntityDefs.Entry entry = er.getEntities().tryGetEntry(elem.getEntityName());
            return entry;
        }

        /// <summary>
        /// There are three kinds of result. EMPTY comes back when the entity is unknown to the
        /// schema, null when the dialog is cancelled or nothing is selected, and otherwise a
        /// name-sorted array.
        /// </summary>
        public static SelectedEntityFieldArray tryShow(ParentComp pc, 
        CompsFactory cFactory, EntityRef elem, ERSchema er, UFNames ufn, 
        ODDLIndex oddlIndex, 
        bool special, Dictionary dictionary, SchemaPrivileges privilegesOrNull, 
        bool hierarchySupport, bool cropToUFN, bool favourites) {

            EntityDefs.Entry entry = tryGetEntry(er, elem);
            if(entry == null)
                return SelectedEntityFieldArray.EMPTY;

            SelectEntityFieldsDialog e = new SelectEntityFieldsDialog(
                cFactory, er, ufn, oddlIndex, entry,
                dictionary, privilegesOrNull, 
                hierarchySupport, cropToUFN, favourites);
            SelectedEntityFieldArray result;

            // The dialog is shown only if the caller forces it with special or if no default field
            // survived the privilege filter; otherwise the defaults are taken without asking.
            if(special || e.df.size() == 0)
                result = e.tryShow(pc);
            else
                result = e.tryGetSelectedFields();

			if(result != null)
		        return sort(result);
		        
		    return result;	
        }

        /// <summary>
        /// Sorting goes through a plain array because Sorter works on arrays; the rebuilt array
        /// drops any null entries.
        /// </summary>
        private static SelectedEntityFieldArray sort(SelectedEntityFieldArray sefa) {
            SelectedEntityField[] arr = toArr(sefa);
            Sorter.sort(arr, new NameComparator());
            return toSEFA(arr);
        }

        /// <summary>
        /// The size is read once to allocate the array, and a negative size raises
        /// NegativeArraySizeException before allocation.
        /// </summary>
        private static SelectedEntityField[] toArr(SelectedEntityFieldArray sefa) {
            int size = sefa.size();
            if(size < 0)
                throw new java.lang.NegativeArraySizeException();
            SelectedEntityField[] arr = new SelectedEntityField[size];
            int i;
            for(i = 0; i < sefa.size(); i++) {
                arr[i] = sefa.get(i);
            }
            return arr;
        }

        /// <summary>
        /// Null slots are skipped, so the result can be shorter than arr.
        /// </summary>
        private static SelectedEntityFieldArray toSEFA(SelectedEntityField[] arr) {
            SelectedEntityFieldArray result = SelectedEntityFieldArray.EMPTY;
            int i;
            SelectedEntityField sef;
            for(i = 0; i < arr.Length; i++) {
                sef = arr[i];
                if(sef != null)
                    result = result.add(sef);
            }
            return result;
        }

        /// <summary>
        /// Walks every selected node pointer of the tree. figureSelectedData gives the attribute or
        /// expression and its scalar link path for each one. An attribute is keyed by its attribute
        /// key, an expression by its name, and that key is used for both the display name and the
        /// format. Any other kind throws. An empty selection is returned as null, so callers treat
        /// it the same as a cancelled dialog.
        /// </summary>
        private SelectedEntityFieldArray tryGetSelectedFields() {
            SelectedEntityFieldArray result = SelectedEntityFieldArray.EMPTY;
            MultiSelTreeView tree = (MultiSelTreeView)treeSM.getModel().get();

            TreeNodesPtr ptr = tree.getNodesPtr();
            int pSize = ptr.size();

            int i;
            TreeNodePtr np;
            ColSelSelectedAttr sd; /* selected data */
            AttrOrExpr aoe;
            ScalarLinkPath spath;
            LinkPath lpath;
            AttrRef attr;
            string key;
            SelectedAttrOrExpr selectedAoe;
            string name;
            ExprWithName ewn;
            ValueExpr expr;
            elmevio.reportschema.document.ExprFormat f;
            for(i = 0; i < pSize; i++) {
                np = ptr.get(i);
                sd = SelectEntityFieldsTree.figureSelectedData(np, tree.getNodes(), ent);
                aoe = sd.getAttrOrExpr();
                spath = sd.getLinkPath();
                // The unwrapped link path is used only to find the target entity for name and
                // format lookups; the stored field keeps the original scalar path, aggregate or
                // not.
                lpath = getLinkPath(spath);
                if(aoe.isAttr()) {
                    attr = aoe.asAttr();
                    key = attr.getKey();
                    selectedAoe = SelectedAttrOrExpr.createAttr(attr);
                    name = getUFName(key, ent, lpath);
                } else if(aoe.isExpr()) {
                    ewn = aoe.asExpr();
                    key = ewn.getName();
                    expr = ewn.getExpr();
                    selectedAoe = SelectedAttrOrExpr.createExpr(expr);
                    name = getUFName(key, ent, lpath);
                } else {
                    throw Err.errM(aoe);
                }
                // The UFN format is converted into the report-schema ExprFormat that
                // SelectedEntityField stores.
                f = ExprFormatUFNToRSMapper.convert(getUFFormat(key, ent, lpath));
                result = result.add(SelectedEntityField.create(selectedAoe, spath, name, f));
            }
            if(result.size() == 0)
                result = null;
            return result;
        }
 
        /// <summary>
        /// An aggregate path yields the link path inside it, and a simple path is already a link
        /// path; any other kind throws.
        /// </summary>
        private LinkPath getLinkPath(ScalarLinkPath spath) {
            LinkPath lpath;
            if(spath.isAggr()) {
                AggrLinkPath alpath = spath.asAggr();
                lpath = alpath.getLinkPath();
            } else if(spath.isSimple()) {
                lpath = spath.asSimple();
            } else {
                throw Err.errM(spath);
            }
            return lpath;
        }

        /// <summary>
        /// Lays out the tree first and the selected-count label below it in one panel. The header
        /// names the entity, truncated, for example a 20-character name becomes its first 12
        /// characters followed by "...".
        /// </summary>
        private DialogContent createContent() {
            Panel content = FrameworkCreator.createPanel(new UniLayout(
                1, 0, 10, 2));
            MultiTreeMM treeMM = treeEngine.createTreeMM(treeSM);
            CompHandle tree = cFactory.createMultiTree(Config.REMAPPER_TREE_SIZE,
                treeSM.getModel(), treeMM, null);

            string entName = getUFNEntityName(ent);
            if(entName.Length > MAX_ENT_NAME_LEN)
                entName = new java.lang.StringBuffer().append(
                    entName.Substring(0, MAX_ENT_NAME_LEN-3)).append("...").ToString();
            ConstModel m = new ConstModel(entName);
            addToPanel(content, tree);
            // The label's text is derived from the tree model through SelectedCountFilter, so it
            // reflects the number of selected node pointers.
            CompHandle numberLabel = createTextLabel(cFactory, dictionary.
                getSelectedEntityFieldsNum(getSelectedFieldsCounter(treeSM)));
            addToPanel(content, numberLabel);
            Model header = 
            (!favourites) ?
                dictionary.getFieldsToInsertHeader(m)
              : 
                dictionary.getFavouritesHeader(m);
            return new DialogContent(header, content.getHandle());
        }

        /// <summary>
        /// OK reads the current tree selection, Cancel yields null, and any other dialog result
        /// throws.
        /// </summary>
        private SelectedEntityFieldArray tryShow(ParentComp pc) {
            Model title = 
            (!favourites) ?
                dictionary.getFieldsToInsertTitle()
              : 
                dictionary.getFavouritesTitle();
            DialogResult dr = OkCancelDialog.show(pc, cFactory,
                title, createContent(), dictionary);
            SelectedEntityFieldArray result;
            if(dr.isOK())
                result = tryGetSelectedFields();
            else if(dr.isCANCEL())
                result = null;
            else
                throw Err.errM(dr);
            return result;
        }

        private static Model getSelectedFieldsCounter(SimpleModel treeSM) {
            Filter filter = new SelectedCountFilter();
            Model dependent = new FilterModel(treeSM.getModel(), filter);
            return dependent;
        }

        /// <summary>
        /// Falls back to a plain format with no break symbol in three cases: the entity has no
        /// attribute dictionary, the key is not in it, or the found name carries no format.
        /// </summary>
        private ExprFormat getUFFormat(string key, EntityRef ent) {
            UFAttrDict attr = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
            ExprFormat result;
            if(attr == null) {
                result = ExprFormat.create(ExprFormatKind.createPlain(), 
                        BreakSymbolFormat.createNone());
            } else {
                UFAttrName ufName = attr.tryGet(key);
                if(ufName == null) {
                    result = ExprFormat.create(ExprFormatKind.createPlain(), 
                        BreakSymbolFormat.createNone());
                } else {
                    if(ufName.tryGetFormat() != null) {
                        result = ufName.tryGetFormat();
                    } else {
                        result = ExprFormat.create(ExprFormatKind.createPlain(), 
                        BreakSymbolFormat.createNone());
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// The format is taken from the entity at the end of the path, not from the starting
        /// entity.
        /// </summary>
        private ExprFormat getUFFormat(string key, EntityRef start, LinkPath path) {
            EntityRef target = resolveTarget(er, start, path);
            ExprFormat result = getUFFormat(key, target);
            return result;
        }

        private static void addToPanel(Panel panel, CompHandle handle) {
            panel.add(handle, ImmOption.createNone());
        }

        private static CompHandle createTextLabel(CompsFactory cFactory, Model /* of String */ textM) {
            CompHandle result = cFactory.createTextLabel(textM);
            return result;        
        }

        /// <summary>
        /// Falls back to the raw entity name when the UFN names have no entry for it.
        /// </summary>
        private string getUFNEntityName(EntityRef ent) {
            string entName = ent.getEntityName();
            UFEntityName name = ufn.getEnt().getByEnt().tryGet(entName);
            string result;
            if(name == null)
                result = entName;
            else
                result = name.getName();
            return result;
        }

        /// <summary>
        /// Falls back to the key itself when the entity or the key has no user-facing name.
        /// </summary>
        private string getUFName(string key, EntityRef ent) {
            UFAttrDict attr = ufn.getAttr().getByEntAttr().tryGet(ent.getEntityName());
            string result;
            if(attr == null) {
                result = key;
            } else {
                UFAttrName name = attr.tryGet(key);
                if(name == null)
                    result = key;
                else
                    result = name.getName();
            }
            return result;
        }

        private string getUFName(string key, EntityRef start, LinkPath path) {
            EntityRef target = resolveTarget(er, start, path);
            string result = getUFName(key, target);
            return result;
        }

        /// <summary>
        /// Only the last link of the path decides the target. A forward link leads to the
        /// relationship's entTo and a backward link to its entFrom. For example, a path ending in a
        /// backward link over a relationship from X to Y resolves to X. An empty path or an unknown
        /// relationship leaves the start entity.
        /// </summary>
        private static EntityRef resolveTarget(ERSchema er, EntityRef start, LinkPath path) {
            EntityRef result;
            if(path.size() == 0) {
                result = start;
            } else {
                RelLink relLink = path.get(path.size()-1);
                Relationship rel = tryGetRelationship(relLink, er.getRels());
                if(rel == null) {
                    result = start;
                } else {
                    EntityRef end = (!relLink.getForward()) ? 
                          rel.getEntFrom() 
                        :
                          rel.getEntTo();
                    result = end;
                }
            }
            return result;
        }

        /// <summary>
        /// A user-defined relationship on the link takes precedence; otherwise the relationship is
        /// looked up by name in the schema, which can yield null.
        /// </summary>
        private static Relationship tryGetRelationship(RelLink relLink, RelationshipDefs rels) {
            UserDefRel userDefRel = relLink.tryGetUserDefRel();
            Relationship result;
            if(userDefRel != null)
                result = userDefRel.getRel();
            else
                result = rels.tryGet(relLink.getRelRef().getRelName());
            return result;
        }

        /// <summary>
        /// Keeps the input order and drops fields the privilege group may not see. An expression is
        /// checked by treating its name as an attribute key; any other kind throws.
        /// </summary>
        private DefaultFields filterDefaultFields(EntityRef ent, DefaultFields all, 
        SchemaPrivileges privilegesOrNull) {
            DefaultFields result = DefaultFields.EMPTY;
            UFNIntf ufnintf = UFNFactory.create();
            PrivilegeGroup group = ufnintf.tryGetGroup(privilegesOrNull);
            int i;
            DefaultField f;
            AttrOrExpr aoe;
            AttrRef attr;
            for(i = 0; i < all.size(); i++) {
                f = all.get(i);
                aoe = f.getAttrOrExpr();
                if(aoe.isAttr()) {
                    if(ufnintf.checkAttr(group, ent, aoe.asAttr()))
                        result = result.add(f);
                } else if(aoe.isExpr()) {
                    attr = AttrRef.create(aoe.asExpr().getName());
                    if(ufnintf.checkAttr(group, ent, attr))
                        result = result.add(f);
                } else {
                    throw Err.errM(aoe);
                }
            }
            return result;
        }

        /// <summary>
        /// When the UFN names define no default fields for the entity, the result is EMPTY, which
        /// makes tryShow open the dialog.
        /// </summary>
        private DefaultFields getDefaultFields(EntityRef ent, SchemaPrivileges privilegesOrNull) {
            DefaultFields all = UFNFactory.create().tryGetEntityUFFields(this.ufn, ent);
            DefaultFields result;
            if(all != null)
                result = filterDefaultFields(ent, all, privilegesOrNull);
            else
                result = DefaultFields.EMPTY;
            return result;
        }

        private static string asString(Model m) {
            string result = (string)m.get();
            return result;
        }

        /// <summary>
        /// Both names are lower-cased and then compared ordinally, so "Abc" sorts before "abd" and
        /// "ABC" equals "abc".
        /// </summary>
        public class NameComparator : FullComparator {
            public virtual int compare(object o1, object o2) {
                SelectedEntityField f1 = (SelectedEntityField)o1;
                SelectedEntityField f2 = (SelectedEntityField)o2;
                int result = string.CompareOrdinal(f1.getName().ToLower(), f2.getName().ToLower());
                return result;
            }
        }

        /// <summary>
        /// Turns the number of selected node pointers into its decimal string, for example three
        /// selected nodes give "3".
        /// </summary>
        public class SelectedCountFilter : Filter {
            public virtual object filter(object treeView) {
                int size = ((MultiSelTreeView)treeView).getNodesPtr().size();
                object result = new java.lang.StringBuffer().append("").append(size).ToString();
                return result;
            }
        }
    }
}
