/*
 * Turns the nodes selected in a UF schema tree into one report clipboard entry. Each selected
 * UFTreeData is first mapped to a UFSchemaSelElem, and these are folded into a single selection.
 * Attributes and UF expressions are lifted into an entity selection whose root paths are
 * reconciled, functions with the same name pool their fields, and a value admits no partner. Any
 * incompatible pair makes the whole result null. The merged selection must have single link paths
 * for all selected attributes, and is then dispatched by kind to build an entity part, attribute
 * part, UF expression, function part or value tail. Field names come from the enhanced UF names,
 * formats are plain or taken from the UF names depending on defaultFormat, and default fields are
 * filtered through the schema's privilege group.
 */
using System;
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.ufscomp.types;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.ufn.helpers;
using elmevio.ui.appLogic.helpers;
using elmevio.odl.helpers;
using ExprFormat = elmevio.reportschema.document.ExprFormat;
using ExprFormatKind = elmevio.reportschema.document.ExprFormatKind;
using BreakSymbolFormat = elmevio.reportschema.document.BreakSymbolFormat;

namespace elmevio.ui.appLogic.ufscomp.ufstree
{
    /// <summary>
    /// Each public entry point builds a fresh instance, so these readonly fields are fixed for the
    /// handling of one selection.
    /// </summary>
    public class UFSClipboardPreparer
    {
        private readonly UFSchema ufs;
        private readonly UFNames ufn;
        private readonly ERSchema er;
        /// <summary>
        /// When false, every field and UF expression is emitted with a plain format and no break
        /// symbol instead of the format stored in the UF names.
        /// </summary>
        private readonly Boolean defaultFormat;
        private readonly ExpressionFunc func;
        /// <summary>
        /// Result of tryGetGroup, passed unchanged to checkAttr; only default fields are filtered
        /// with it, explicitly selected attributes are not.
        /// </summary>
        private readonly PrivilegeGroup privilegeGroupOrNull;
        private readonly UFNIntf ufnIntf;

        private UFSClipboardPreparer(UFSchema ufs, ERSchema er, Boolean defaultFormat, ExpressionFunc func)
        {
            this.ufs = ufs;
            // Display names and UF formats are looked up in these enhanced names, not in the raw
            // schema.
            this.ufn = UFNHelpers.getEnhancedUFNames(ufs);
            this.er = er;
            this.func = func;
            this.defaultFormat = defaultFormat;
            ufnIntf = UFNFactory.create();
            SchemaPrivileges privileges = ufs.tryGetPrivileges();
            privilegeGroupOrNull = ufnIntf.tryGetGroup(privileges);
        }

        /// <summary>
        /// Returns null when the tree nodes cannot be merged into one selection, when none of them
        /// maps to a selection, or when the builder for the merged kind returns null. special
        /// suppresses default fields for entities and functions that have no explicit attributes.
        /// </summary>
        public static RSClipboard tryGetClipboard(ERSchema er, UFSchema ufn, ExpressionFunc func, Boolean special, 
            Boolean defaultFormat, RelationshipDefs relDefs, UFTreeDatas elem) {
            UFSClipboardPreparer prep = new UFSClipboardPreparer(ufn, er, defaultFormat, func);
            UFSchemaSelElem sel = prep.tryAsUFSchemaSel(elem, relDefs);
            return (sel == null) ? null : prep.tryGetClipboard(sel, special);
        }
        
        /// <summary>
        /// Dispatches on the merged selection's kind; each branch yields a complete clipboard or
        /// null.
        /// </summary>
        private RSClipboard tryGetClipboard(UFSchemaSelElem elem, Boolean special) {
            if (elem.isEntity()) {
                ExtSelEntity entity = elem.asEntity();
                return getEntityClipboard(special, entity);
            } else if (elem.isAttr()) {
                return mkAttrClipboard(elem.asAttr());
            } else if (elem.isUfExpr()) {
                return tryMkUFExprClipboard(elem.asUfExpr());
            } else if (elem.isFun()) {
                SelFunction selFun = elem.asFun();
                return tryGetFunClipboard(special, selFun);
            } else if (elem.isValue()) {
                return getClipboardForValue(elem.asValue());
            } else {
                throw Err.errM(elem);
            }
        }

        /// <summary>
        /// The function is resolved by name in the ER schema; an unresolved function, or one whose
        /// return type is unknown, produces no clipboard.
        /// </summary>
        private RSClipboard tryGetFunClipboard(Boolean special, SelFunction selFun) {
            FunctionRef name = selFun.getName();
            elmevio.odl.intf.types.erschema.Function fun = er.getFunctions().tryGet(name.getFn());
            if (fun == null) {
                return null;
            }
            if (UFSHelpers.isUnknown(fun.getReturnType())) {
                return null;
            }
            SelectedEntityFieldArray fields = tryGetFuncFields(selFun, special);
            return RSClipboard.createEntityPart(EntityPart.mkFun(name, null, fields));
        }

        private SelectedEntityFieldArray tryGetFuncFields(SelFunction selFun, Boolean special) {
            SelFunctionAttr attr = selFun.getAttr();
            // The function name doubles as an entity reference, so its fields are resolved, named
            // and formatted as if they were attributes of an entity with that name.
            EntityRef ent = EntityRef.create(selFun.getName().getFn());
            if (attr.isField()) {
                // A single field becomes a one-element list with an empty link path. A None
                // selection returns null fields directly, which skips the default-field lookup
                // even when special is false.
                return tryGetEntityFields(ent, LinkedAttrRefs.EMPTY.add(asLinked(attr.asField())), special);
            } else if (attr.isTable()) {
                return tryGetEntityFields(ent, convert(attr.asTable()), special);
            } else if (attr.isNone()) {
                return null;
            } else {
                throw Err.errM(attr);
            }
        }

        /// <summary>
        /// Wraps each plain attribute as a linked attribute with an empty link path, keeping the
        /// input order.
        /// </summary>
        private LinkedAttrRefs convert(AttrRefs refs) {
            LinkedAttrRefs list = LinkedAttrRefs.EMPTY;
            for (int i = 0; i < refs.size(); i++) {
                list = list.add(asLinked(refs.get(i)));
            }
            return list;
        }

        private static LinkedAttrRef asLinked(AttrRef refs) {
            return elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef.create(AttrOrExpr.createAttr(refs), LinkPath.EMPTY);
        }

        private RSClipboard getEntityClipboard(Boolean special, ExtSelEntity entity) {
            EntityTail tail = getEntytyTail(entity.getEntity());
            SelectedEntityFieldArray fields = tryGetEntityFields(entity.getEntity().getEntity(), entity.getSelectedAttrs(), special);
            return RSClipboard.createEntityPart(EntityPart.mkEntity(tail, fields));            
        }

        /// <summary>
        /// Three cases. Explicit attributes are used as given, and special is ignored. With no
        /// attributes and special false, the entity's default UF fields are used after privilege
        /// filtering; null comes back only when the entity has no default fields at all, while an
        /// array emptied by filtering is returned as is. With no attributes and special true the
        /// result is null.
        /// </summary>
        private SelectedEntityFieldArray tryGetEntityFields(EntityRef entity, LinkedAttrRefs refs, Boolean special) {
            if (refs.size() == 0 && !special) {
                DefaultFields defaultFields = elmevio.ufn.helpers.UFNHelpers.getEntityUFFields(ufn, UFSchemaElem.createEntity(entity));
                if (defaultFields.size() > 0) {
                    return asSelectedEntityFieldArray(defaultFields, entity);
                } else {
                    return null;
                }
            } else if (refs.size() > 0) {
                return asSelectedEntityFieldArray(refs, entity);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Explicitly selected fields are not checked against privileges; each keeps its own link
        /// path, wrapped as a simple scalar path.
        /// </summary>
        private SelectedEntityFieldArray asSelectedEntityFieldArray(LinkedAttrRefs refs, EntityRef entRef) {
            SelectedEntityFieldArray list = SelectedEntityFieldArray.EMPTY;
            for (int i = 0; i < refs.size(); i++) {
                LinkedAttrRef linked = refs.get(i);
                AttrOrExpr attrOrExpr = linked.getAttrOrExpr();
                SelectedEntityField selField;
                if (attrOrExpr.isAttr()) {
                    selField = getSelectedField(attrOrExpr.asAttr(), linked.getLink(), entRef); 
                } else if(attrOrExpr.isExpr()) {
                    selField = getSelectedField(attrOrExpr.asExpr(), linked.getLink(), entRef); 
                } else {
                    throw Err.errM(attrOrExpr);
                }
                list = list.add(selField);
            }
            return list;            
        }

        /// <summary>
        /// A default field is kept only if checkAttr accepts it for the privilege group; an
        /// expression field is checked under an attribute reference built from its name.
        /// </summary>
        private SelectedEntityFieldArray asSelectedEntityFieldArray(DefaultFields defaultFields, EntityRef entRef) {
            SelectedEntityFieldArray list = SelectedEntityFieldArray.EMPTY;
            for (int i = 0, c = defaultFields.size(); i < c; i++) {
                DefaultField defaultField = defaultFields.get(i);
                AttrOrExpr attrOrExpr = defaultField.getAttrOrExpr();
                if (attrOrExpr.isAttr()) {
                    AttrRef attr = attrOrExpr.asAttr();
                    if (ufnIntf.checkAttr(privilegeGroupOrNull, entRef, attr)) {
                        list = list.add(getSelectedField(attr, defaultField.getLinkPath(), entRef));
                    }
                } else if (attrOrExpr.isExpr()) {
                    ExprWithName expr = attrOrExpr.asExpr();
                    if (ufnIntf.checkAttr(privilegeGroupOrNull, entRef, AttrRef.create(expr.getName()))) {
                        list = list.add(getSelectedField(expr, defaultField.getLinkPath(), entRef));
                    }
                } else {
                    throw Err.errM(attrOrExpr);
                }
            }
            return list;            
        }
        
        private SelectedEntityField getSelectedField(AttrRef attr, LinkPath path, EntityRef ent) {
            return getSelectedField(attr, ScalarLinkPath.createSimple(path), ent);
        }

        private SelectedEntityField getSelectedField(ExprWithName expr, LinkPath path, EntityRef ent) {
            return getSelectedField(expr, ScalarLinkPath.createSimple(path), ent);
        }

        /// <summary>
        /// The display name and format come from the entity at the end of the link path, not from
        /// ent; for a path whose last link is forward, that is the relationship's to-entity.
        /// </summary>
        private SelectedEntityField getSelectedField(AttrRef attr, ScalarLinkPath spath, EntityRef ent) {
            EntityRef lastEnt = getLastEntity(spath, ent);
            SelectedEntityField selField;
            selField = SelectedEntityField.create(SelectedAttrOrExpr.createAttr(attr),
                spath, UFNFactory.create().getAttrUFName(ufn, lastEnt, attr),
                getFormating(attr, lastEnt));
            return selField;
        }

        /// <summary>
        /// An empty path means the field belongs to ent itself; otherwise only the last link
        /// decides. Both aggregate and simple scalar paths are reduced to their plain link path
        /// first.
        /// </summary>
        private EntityRef getLastEntity(ScalarLinkPath spath, EntityRef ent) {
            LinkPath path = extractPath(spath);
            if (path.size() == 0) {
                return ent;
            } else {
                return getLastEntity(path, er.getRels());
            }
        }
        
        private static LinkPath extractPath(ScalarLinkPath spath) {
            if (spath.isAggr()) {
                return spath.asAggr().getLinkPath();
            } else if (spath.isSimple()) {
                return spath.asSimple();
            } else { 
                throw Err.errM(spath);
            }
        }

        /// <summary>
        /// Like the attribute overload, the display name and format are taken from the entity at
        /// the end of the link path.
        /// </summary>
        private SelectedEntityField getSelectedField(ExprWithName expr, ScalarLinkPath spath, EntityRef ent) {
            EntityRef lastEnt = getLastEntity(spath, ent);
            return SelectedEntityField.create(SelectedAttrOrExpr.createExpr(expr.getExpr()), spath, UFNFactory.create().getAttrUFName(ufn, lastEnt, AttrRef.create(expr.getName())), getFormating(expr, lastEnt));
        }
        
        /// <summary>
        /// The tail kind and ident come from the same mappings used for entity tails; a value has
        /// no link path of its own.
        /// </summary>
        private RSClipboard getClipboardForValue(SelValue value) {
            return RSClipboard.mkValue(ValueTail.create(
                getTailKind(value.getKind()), getTailIdent(value.getKind()),
                EntityRef.create(""), value.getType(), value.getIsList(), LinkPath.EMPTY));
        }

        private EntityTail getEntytyTail(SelEntity selEntity) {
            LinkPath rootPath = selEntity.getRootPath();
            LinkPath backLinkPath = LinkPath.EMPTY;
            EntityRef entMainRef = selEntity.getEntity();
            TailKind finalKind = getTailKind(selEntity.getKind());
            TailIdent finalIdent = getTailIdent(selEntity.getKind());
            SelEntityKind selEntityKind = selEntity.getKind();
            // Stack and parameter selections move the whole root path into the back-link path:
            // root [L1, L2] becomes back [L1, L2] with an empty root.
            if(selEntityKind.isStack() || selEntityKind.isParam()) {
                backLinkPath = rootPath;
                rootPath = LinkPath.EMPTY;
            } else if(selEntityKind.isOther()) {
                int size = rootPath.size();
                if(size > 0) {
                    RelLink last = rootPath.get(size-1);
                    rootPath = rootPath.remove(size-1);
                    backLinkPath = backLinkPath.add(last);
                }
            } else {
                throw Err.errM(selEntityKind);
            }
            // Quantity is always many, and the tail carries the selection's UF name when it has
            // one.
            return EntityTail.create(finalKind,
                    finalIdent, entMainRef, backLinkPath, false, rootPath,
                    Qty.createMany(), true, selEntity.tryGetUfnName());            
        }

        /// <summary>
        /// Stack selections are identified by their ident plus item index, parameters by their
        /// param value with index 0, and other selections carry no ident.
        /// </summary>
        private TailIdent getTailIdent(SelEntityKind kind) {
            if (kind.isStack()) {
                return TailIdent.mkIdent(kind.asStack().getIdent(), kind.asStack().getItemIx());
            } else if (kind.isParam()) {
                return TailIdent.mkIdent(kind.asParam(), 0);
            } else if (kind.isOther()) {
                return TailIdent.createNone();
            } else {
                throw Err.errM(kind);
            }
        }

        /// <summary>
        /// Stack selections over grouping details become iterated groups; plain stack selections
        /// and other selections both map to a stack tail.
        /// </summary>
        private TailKind getTailKind(SelEntityKind kind) {
            if (kind.isStack()) {
                if (kind.asStack().getIsGroupingDetails()) {
                    return TailKind.createIterGroup();
                } else {
                    return TailKind.createStack();
                }
            } else if (kind.isParam()) {
                return TailKind.createParam();
            } else if (kind.isOther()) {
                return TailKind.createStack();
            } else {
                throw Err.errM(kind);
            }
        }
        
        /// <summary>
        /// Returns null when the attribute has no UF expression. Unless defaultFormat is set, the
        /// expression's own format is cleared before func builds the clipboard from it and the
        /// entity tail.
        /// </summary>
        private RSClipboard tryMkUFExprClipboard(ExtEntityAttrRef @ref) {
            UFExprsIntf ufExprs = UFNFactory.createUFExprs();
            UFExpr ufExpr = ufExprs.tryGetUFExpr(ufs.getExprs(), @ref.getEntity().getEntity(),
                @ref.getAttr());
            if (ufExpr == null) {
                return null;
            }
            EntityTail tail = getEntytyTail(@ref.getEntity());
            if (!defaultFormat) {
                ufExpr = ufExpr.setFormat(null);
            }                        
            return func.tryGetUFExprClipboard(ufExpr, tail);
        }

        /// <summary>
        /// The attribute sits directly on the tail's entity with an empty link path, so its name
        /// and format come from that entity.
        /// </summary>
        private RSClipboard mkAttrClipboard(ExtEntityAttrRef @ref) {
            EntityTail tail = getEntytyTail(@ref.getEntity());
            return RSClipboard.createEntityPart(EntityPart.mkAttr(tail,
                getSelectedField(@ref.getAttr(), LinkPath.EMPTY, @ref.getEntity().getEntity())));            
        }

        /// <summary>
        /// Without defaultFormat the result is plain with no break symbol; otherwise the UF format
        /// stored for the attribute is mapped to a report format.
        /// </summary>
        private ExprFormat getFormating(AttrRef attr, EntityRef entity) {
            return (defaultFormat == false) ? ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()) : getUFFormat(attr, entity);
        }

        private ExprFormat getUFFormat(AttrRef attr, EntityRef entity) {
            return elmevio.ui.appLogic.helpers.ExprFormatUFNToRSMapper.convert(UFNFactory.create().getUFFormat(ufn,
                UFSchemaElem.createAttr(EntityAttrRef.create(entity, attr)))); 
        }

        private ExprFormat getFormating(ExprWithName expr, EntityRef entity) {
            return (defaultFormat == false) ? ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone()) : getUFFormat(expr, entity);
        }
        
        /// <summary>
        /// Expression formats are looked up under the UF expression schema element keyed by the
        /// expression's name, not under a plain attribute element.
        /// </summary>
        private ExprFormat getUFFormat(ExprWithName expr, EntityRef entity) {
            return elmevio.ui.appLogic.helpers.ExprFormatUFNToRSMapper.convert(UFNFactory.create().getUFFormat(ufn,
                UFSchemaElem.createUfExpr(EntityAttrRef.create(entity, AttrRef.create(expr.getName()))))); 
        }
        
        /// <summary>
        /// Runs the same merge and scalar check as tryGetClipboard but returns the merged selection
        /// itself, or null, without building a clipboard.
        /// </summary>
        public static UFSchemaSelElem tryAsUFSchemaSel(ERSchema er, UFSchema ufn, ExpressionFunc func, Boolean defaultFormat, UFTreeDatas elem, RelationshipDefs relDefs) {
            UFSClipboardPreparer prep = new UFSClipboardPreparer(ufn, er, defaultFormat, func);
            UFSchemaSelElem sel = prep.tryAsUFSchemaSel(elem, relDefs);
            return sel;
        }
        /// <summary>
        /// Folds the tree nodes left to right. Nodes that map to null, such as user-defined
        /// relationships and other nodes, are skipped, and the first failed merge makes the whole
        /// selection null. With no usable nodes res stays null, ensureScalarAttrs accepts it, and
        /// null is returned.
        /// </summary>
        private UFSchemaSelElem tryAsUFSchemaSel(UFTreeDatas elem, RelationshipDefs relDefs) {
            UFSchemaSelElem res = null;
            for (int i = 0, c = elem.size(); i < c; i++) {
                UFSchemaSelElem sel = tryAsUFSchemaSel(elem.get(i));
                if (sel != null) {
                    res = tryMerge(res, sel, relDefs);
                    if (res == null) {
                        return null;
                    }
                }
            }
            if (!ensureScalarAttrs(res, relDefs)) {
                return null;
            }
            return res;
        }

        /// <summary>
        /// Only entity selections are checked; null and every other kind pass. One selected
        /// attribute whose link path is not single rejects the whole selection.
        /// </summary>
        private Boolean ensureScalarAttrs(UFSchemaSelElem resOrNull, RelationshipDefs relDefs) {
            ExtSelEntity entity = tryAsEntity(resOrNull);
            if (entity == null) {
                return true;
            }
            LinkedAttrRefs refs = entity.getSelectedAttrs();
            for (int i = 0; i < refs.size(); i++) {
                LinkPath path = refs.get(i).getLink();
                if (!RelLinkHelper.isSinglePath(relDefs, path)) {
                    return false;
                }
            }
            return true;
        }

        private ExtSelEntity tryAsEntity(UFSchemaSelElem resOrNull) {
            if (resOrNull == null) {
                return null;
            } else if (resOrNull.isEntity()) {
                return resOrNull.asEntity();
            } else if (resOrNull.isAttr()
                || resOrNull.isUfExpr()
                || resOrNull.isFun()
                || resOrNull.isValue()) {
                return null;
            } else {
                throw Err.errM(resOrNull);
            }
        }

        /// <summary>
        /// The first selection is taken as it is, except a UF expression, which becomes an entity
        /// selection with its expression extracted. Later selections are added according to the
        /// accumulated kind: entities and attributes merge as entity selections, a function only
        /// with the same function, and a value with nothing.
        /// </summary>
        private UFSchemaSelElem tryMerge(UFSchemaSelElem resOrNull, UFSchemaSelElem sel, RelationshipDefs relDefs) {
            if (resOrNull == null) {
                return convertUfExprToEntity(sel);
            } else if (resOrNull.isEntity()) {
                return tryAddAttr(resOrNull.asEntity(), sel, relDefs);
            } else if (resOrNull.isAttr()) {
                // An attribute result is lifted to an entity selection without expression
                // extraction, a UF expression result with it.
                return tryAddAttr(resOrNull.asAttr(), sel, relDefs, false);
            } else if (resOrNull.isUfExpr()) {
                return tryAddAttr(resOrNull.asUfExpr(), sel, relDefs, true);
            } else if (resOrNull.isFun()) {
                return tryAddAttr(resOrNull.asFun(), sel);
            } else if (resOrNull.isValue()) {
                return null; // cannot select more than one
            } else {
                throw Err.errM(resOrNull);
            }
        }
        
        private UFSchemaSelElem convertUfExprToEntity(UFSchemaSelElem sel) {
            if (sel.isEntity() || sel.isAttr()) {
                return sel;
            } else if (sel.isUfExpr()) {
                return UFSchemaSelElem.createEntity(asExtSelEntity(sel.asUfExpr(), true));
            } else if (sel.isFun() || sel.isValue()) {
                return sel;
            } else {
                throw Err.errM(sel);
            }
        }

        /// <summary>
        /// Merging succeeds only if sel is a function with an equal name; the fields are then
        /// pooled, e.g. field X plus table [Y, Z] gives table [X, Y, Z].
        /// </summary>
        private UFSchemaSelElem tryAddAttr(SelFunction function, UFSchemaSelElem sel) {
            SelFunction res = tryAsSelFunction(sel); 
            if (res == null || !function.getName().eq(res.getName())) {
                return null;
            }
            return UFSchemaSelElem.mkFun(function.getName(), merge(function.getAttr(), res.getAttr()));
        }

        /// <summary>
        /// The pooled count decides the shape: zero fields gives None, one gives Field, more gives
        /// Table.
        /// </summary>
        private SelFunctionAttr merge(SelFunctionAttr attr, SelFunctionAttr attr2) {
            AttrRefs refs = getAttrs(attr).concat(getAttrs(attr2));
            if (refs.size() == 0) {
                return SelFunctionAttr.createNone();
            } else if (refs.size() == 1) {
                return SelFunctionAttr.createField(refs.get(0));
            } else {
                return SelFunctionAttr.createTable(refs);
            }
        }

        private AttrRefs getAttrs(SelFunctionAttr attr) {
            if (attr.isField()) {
                return AttrRefs.EMPTY.add(attr.asField());
            } else if (attr.isTable()) {
                return attr.asTable();
            } else if (attr.isNone()) {
                return AttrRefs.EMPTY;
            } else {
                throw Err.errM(attr);
            }
        }

        /// <summary>
        /// Only a function selection can join another function; any other kind yields null.
        /// </summary>
        private SelFunction tryAsSelFunction(UFSchemaSelElem sel) {
            if (sel.isEntity()
                || sel.isAttr() || sel.isUfExpr() || sel.isValue()) {
                return null;
            } else if (sel.isFun()) {
                return sel.asFun();
            } else {
                throw Err.errM(sel);
            }
        }

        private UFSchemaSelElem tryAddAttr(ExtEntityAttrRef @ref, UFSchemaSelElem sel, RelationshipDefs relDefs, Boolean extractUfExpr) {
            return tryAddAttr(asExtSelEntity(@ref, extractUfExpr), sel, relDefs);
        }
        
        /// <summary>
        /// Function and value selections cannot join an entity selection, so they end the merge
        /// with null.
        /// </summary>
        private UFSchemaSelElem tryAddAttr(ExtSelEntity entity, UFSchemaSelElem sel, RelationshipDefs relDefs) {
            ExtSelEntity sel2 = tryGetExtSelEntity(sel); 
            if (sel2 == null) {
                return null;
            } else {
                return tryMerge(entity, sel2, relDefs);
            }
        }

        /// <summary>
        /// Attributes are lifted without expression extraction and UF expressions with it, matching
        /// the branches of tryMerge.
        /// </summary>
        private ExtSelEntity tryGetExtSelEntity(UFSchemaSelElem sel) {
            if (sel.isEntity()) {
                return sel.asEntity();
            } else if (sel.isAttr()) {
                return asExtSelEntity(sel.asAttr(), false);
            } else if (sel.isUfExpr()) {
                return asExtSelEntity(sel.asUfExpr(), true);             
            } else if (sel.isFun()) {
                return null;
            } else if (sel.isValue()) {
                return null;
            } else {
                throw Err.errM(sel);
            }
        }
        
        /// <summary>
        /// With extraction, an attribute that has a UF expression becomes an expression field named
        /// by the attribute's key, and one without an expression falls back to the plain attribute.
        /// The result selects that single field with an empty link path on the reference's entity.
        /// </summary>
        private ExtSelEntity asExtSelEntity(ExtEntityAttrRef attr, Boolean extractUfExpr) {
            AttrOrExpr content;
            if (extractUfExpr) {
                UFExpr ufExpr = UFNFactory.createUFExprs().tryGetUFExpr(ufs.getExprs(), attr.getEntity().getEntity(), attr.getAttr());
                if (ufExpr == null) {
                    content = AttrOrExpr.createAttr(attr.getAttr());
                } else {
                    content = AttrOrExpr.createExpr(elmevio.ufn.intf.types.ExprWithName.create(ufExpr.getExpr(), attr.getAttr().getKey()));
                }
            } else {
                content = AttrOrExpr.createAttr(attr.getAttr());
            }
            LinkedAttrRef @ref = elmevio.ui.appLogic.ufscomp.types.LinkedAttrRef.create(content, LinkPath.EMPTY);
            return elmevio.ui.appLogic.ufscomp.types.ExtSelEntity.create(attr.getEntity(), LinkedAttrRefs.EMPTY.add(@ref));
        }
        
        /// <summary>
        /// The selection whose root path is a prefix of the other's becomes the base. The longer
        /// one's attributes are re-rooted by prepending the part of its root path past the prefix.
        /// Example: base root [A] and other root [A, B, C] with attribute x on link [] give x on
        /// link [B, C], appended after the base attributes.
        /// </summary>
        private UFSchemaSelElem tryMerge(ExtSelEntity e1, ExtSelEntity e2,
            RelationshipDefs relDefs) {
            SelEntity e1e = e1.getEntity();
            SelEntity e2e = e2.getEntity();
            SelEntity prefixNew = tryChoosePrefix(e1e, e2e, relDefs);
            if (prefixNew == null) {
                return null;
            }
            ExtSelEntity prefix;
            ExtSelEntity suffix;
            if (prefixNew.eq(e1e)) {
                prefix = e1;
                suffix = e2;;
            } else if (prefixNew.eq(e2e)) {
                prefix = e2;
                suffix = e1;
            } else {
                // tryChoosePrefix returns one of its two arguments, so this branch is reached only
                // if eq matches neither of them.
                throw Err.err();
            }

            LinkPath prefixRoot = prefix.getEntity().getRootPath();
            LinkPath suffixRoot = suffix.getEntity().getRootPath();
                        
            // The prefix check guarantees suffixRoot starts with prefixRoot, so removing
            // prefixRoot.size() links leaves exactly the extra tail.
            LinkPath newPath = removePrefix(suffixRoot, prefixRoot.size());
            LinkedAttrRefs prefixAttrs = prefix.getSelectedAttrs();
            LinkedAttrRefs newSuffixAttrs = addPathToAttrs(suffix.getSelectedAttrs(), newPath);
            return UFSchemaSelElem.mkEntity(prefix.getEntity(), prefixAttrs.concat(newSuffixAttrs));
        }
        
        private LinkedAttrRefs addPathToAttrs(LinkedAttrRefs attrs, LinkPath path) {
            LinkedAttrRefs list = LinkedAttrRefs.EMPTY;
            for (int i = 0; i < attrs.size(); i++) {
                LinkedAttrRef @ref = attrs.get(i);
                LinkPath concatRefs = path.concat(@ref.getLink());
                list = list.add(@ref.setLink(concatRefs));
            }
            return list;            
        }

        /// <summary>
        /// Drops the first prefixSize links; the path must hold at least that many.
        /// </summary>
        private LinkPath removePrefix(LinkPath path, Int32 prefixSize) {
            LinkPath list = path;
            for (int i = 0; i < prefixSize; i++) {
                list = list.remove(0);
            }
            return list;            
        }

        /// <summary>
        /// Both selections must have equal kinds. An empty root path is a prefix of every path, so
        /// when either path is empty the top entities must also match before the prefix test can be
        /// trusted. The shorter path wins, and with equal paths selEnt2 is returned.
        /// </summary>
        private SelEntity tryChoosePrefix(SelEntity selEnt1, SelEntity selEnt2, RelationshipDefs relDefs) {
            if (!selEnt1.getKind().eq(selEnt2.getKind())) {
                return null;
            }
            LinkPath rootPath1 = selEnt1.getRootPath();
            LinkPath rootPath2 = selEnt2.getRootPath();
            if ((rootPath1.size() == 0 || rootPath2.size() == 0)
                && !getTopEntity(selEnt1, relDefs).eq(getTopEntity(selEnt2, relDefs))) {
                return null;
            }
            if (isPrefix(rootPath1, rootPath2)) {
                return selEnt2;
            } else if (isPrefix(rootPath2, rootPath1)) {
                return selEnt1;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Requires a non-empty path; the entity is read from the last link only.
        /// </summary>
        private static EntityRef getLastEntity(LinkPath path, RelationshipDefs relDefs) {
            Err.ensure(path.size() > 0);
            RelLink link = path.get(path.size() - 1);
            return getPointedEntity(link, relDefs);            
        }
        
        /// <summary>
        /// A forward link points at the relationship's to-entity, a backward link at its
        /// from-entity.
        /// </summary>
        public static EntityRef getPointedEntity(RelLink link, RelationshipDefs relDefs) {
            Relationship rel = RelLinkHelper.tryGetRelationship(link, relDefs);
            Err.errN(rel);
            return link.getForward() ? rel.getEntTo() : rel.getEntFrom();
        }

        /// <summary>
        /// Mirror of getPointedEntity on the first link. It gives the entity the path starts from:
        /// the from-entity of a forward link or the to-entity of a backward one, or the selection's
        /// own entity for an empty path.
        /// </summary>
        private static EntityRef getTopEntity(SelEntity selEnt, RelationshipDefs relDefs) {
            LinkPath path = selEnt.getRootPath();
            if (path.size() == 0) {
                return selEnt.getEntity();
            } else {
                RelLink link = path.get(0);
                Relationship rel = RelLinkHelper.tryGetRelationship(link, relDefs);
                Err.errN(rel);
                return link.getForward() ? rel.getEntFrom() : rel.getEntTo();
            }
        }        
        
        /// <summary>
        /// True when candidate is a leading segment of basePath; an empty candidate is always a
        /// prefix, and equal paths count as prefixes of each other.
        /// </summary>
        private Boolean isPrefix(LinkPath basePath, LinkPath candidate) {
            if (candidate.size() > basePath.size()) {
                return false;
            } else {
                for (int i = 0; i < candidate.size(); i++) {
                    if (!candidate.get(i).eq(basePath.get(i))) {
                        return false;
                    }
                }
                return true;
            }
        }
        
        /// <summary>
        /// Links and user links select their target entity. User-defined relationships and other
        /// nodes yield null, and the caller skips them. A function node selects no field, and a
        /// function field node selects exactly one.
        /// </summary>
        private UFSchemaSelElem tryAsUFSchemaSel(UFTreeData elem) {
            if (elem.isEntity()) {
                return UFSMgrHelper.asEntityUFSchmeaSelElem(elem.asEntity());
            } else if (elem.isAttr()) {
                return UFSchemaSelElem.createAttr(elem.asAttr());
            } else if (elem.isLink()) {
                return UFSMgrHelper.asEntityUFSchmeaSelElem(elem.asLink().getToEnt());
            } else if (elem.isUserLink()) {
                return UFSMgrHelper.asEntityUFSchmeaSelElem(elem.asUserLink().getLink().getToEnt());
            } else if (elem.isUserDefRel()) {
                return null;
            } else if (elem.isUfExpr()) {
                return UFSchemaSelElem.createUfExpr(elem.asUfExpr().getAttrRef());
            } else if (elem.isFun()) {
                return UFSchemaSelElem.mkFun(elem.asFun().getName(), SelFunctionAttr.createNone());
            } else if (elem.isFunField()) {
                UFFunFieldData fun = elem.asFunField();
                return UFSchemaSelElem.mkFun(fun.getFun(), SelFunctionAttr.createField(fun.getField()));
            } else if (elem.isValueParam()) {
                return UFSchemaSelElem.createValue(elem.asValueParam());
            } else if (elem.isStackValue()) {
                return UFSchemaSelElem.createValue(elem.asStackValue());
            } else if (elem.isOther()) {
                return null;
            } else {
                throw Err.errM(elem);
            }
        }
    }
}
