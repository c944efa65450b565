/*
 * Works out the data context at a place in a report schema and, from it, the remapping actions
 * offered when entity or value tails are pasted or inserted there. A context holds the report's
 * entity and value parameters plus a stack of iteration references. The stack is gathered by
 * walking a content pointer edge by edge through iterators, grids and tables. The public remapper
 * builders turn a place into such a context, then collect default actions (stack links, parameter
 * links, domain-all, iteration groups) and searched normal actions for each tail. In normal mode
 * only the top-ranked actions are kept; in special mode all actions are kept and sorted by rank.
 * Finally any parameter-adding action is renamed so it does not collide with existing report
 * parameters. No state is shared between calls: the data environment is rebuilt from the context
 * each time, and each array result is reassigned.
 */
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.data.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.ufn.helpers;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl.data
{
    /// <summary>
    /// Only static helpers plus one constant; the empty public constructor lets callers create an
    /// instance, but nothing in the class reads instance state.
    /// </summary>
    public class DataContextUtil
    {
        /// <summary>
        /// Name given to the single value parameter of a pasted value clipboard;
        /// getValueClipParamName returns the same literal "p".
        /// </summary>
        private const string VALUE_CLIP_PARAM_NAME = "p";

        public DataContextUtil()
        {
        }

        /// <summary>
        /// Context seen inside a grid or iterator element: the stack leading to the content that
        /// holds the element, with the element's own base reference pushed last, so it is the
        /// innermost entry.
        /// </summary>
        public static DataContext getElemDataContext(ReportSchema report, RSContentElem elem, RSReportContPtr ptr)
        {
            // With isFolio false and lastDetailInsert true, every detail edge on the path
            // contributes its iterator or grid reference, while header, footer and page edges
            // contribute nothing.
            RSIterRefArray stack = getDataStack(report, ptr, false, true);
            // Appending puts the element's reference after the references of all outer iterators,
            // keeping the stack ordered from outermost to innermost.
            stack = stack.add(getIterRef(elem));
            DataContext res = DataContext.create(report.getEntityParams(), report.getValueParams(), stack);
            return res;
        }

        /// <summary>
        /// A grid and an iterator each expose a base reference; any other element kind has none,
        /// and asking for one is treated as an internal error.
        /// </summary>
        private static IterRef getIterRef(RSContentElem elem)
        {
            IterRef res;
            if (elem.isGrid()) {
                res = elem.asGrid().getBaseRef();
            }
            else {
                if (!elem.isIter()) {
                    throw ManipErrors.internalError();
                }
                res = elem.asIter().getBaseRef();
            }
            return res;
        }

        /// <summary>
        /// isFolio decides whether header, footer and page edges push their iterator or grid;
        /// detail edges decide for themselves from lastDetailInsert and the edges remaining after
        /// them.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr, bool isFolio, bool lastDetailInsert)
        {
            DataContext res = DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, isFolio, lastDetailInsert));
            return res;
        }

        /// <summary>
        /// Same as the four-argument overload with isFolio false and lastDetailInsert true. All
        /// place-based lookups in this class go through it.
        /// </summary>
        public static DataContext getDataContext(ReportSchema report, RSReportContPtr ptr)
        {
            DataContext res = DataContext.create(report.getEntityParams(), report.getValueParams(), getDataStack(report, ptr, false, true));
            return res;
        }

        /// <summary>
        /// Picks the report content that matches the pointer's kind, then walks the edges of the
        /// pointer inside that content.
        /// </summary>
        private static RSIterRefArray getDataStack(ReportSchema rs, RSReportContPtr repPtr, bool isFolio, bool lastDetailInsert)
        {
            RSIterRefArray res = getDataStack(ContentHelper.getContent(rs, repPtr.getKind()), repPtr.getPtr(), isFolio, lastDetailInsert);
            return res;
        }

        /// <summary>
        /// Recursive walk: it takes the first edge, selects the element at that edge's position and
        /// lets the matching go*Edge method descend into its sub-content with the remaining edges.
        /// Each level prepends its own reference after the recursion returns, so the result runs
        /// from outermost to innermost.
        /// </summary>
        private static RSIterRefArray getDataStack(RSContent content, RSContentPtr ptr, bool isFolio, bool lastDetailInsert)
        {
            RSIterRefArray res;
            // Base case: a pointer with no edges adds no references.
            if (ptr.size() == 0) {
                res = RSIterRefArray.EMPTY;
            }
            else {
                RSContentEdge edge = ptr.get(0);
                // The remaining edges are passed down. Their count also tells a detail edge
                // whether anything lies below it.
                ptr = ptr.remove(0);
                RSContentElemEdge childEdge = edge.getElemEdge();
                if (childEdge.isIter()) {
                    res = goIterEdge(content.getElems().get(edge.getPos()).asIter(), childEdge.asIter(), ptr, isFolio, lastDetailInsert);
                }
                else if (childEdge.isGrid()) {
                    res = goGridEdge(content.getElems().get(edge.getPos()).asGrid(), childEdge.asGrid(), ptr, isFolio, lastDetailInsert);
                }
                else {
                    // Only iterator, grid and table edges can appear in a content pointer;
                    // anything else means the schema and pointer disagree.
                    if (!childEdge.isTable()) {
                        throw ManipErrors.inconsistentSchema();
                    }
                    res = goTableEdge(content.getElems().get(edge.getPos()).asTable(), childEdge.asTable(), ptr, isFolio, lastDetailInsert);
                }
            }
            return res;
        }

        /// <summary>
        /// Chooses the iterator's sub-content for the edge kind: the detail body, the normal header
        /// or footer, or the page header or footer. The iterator's base reference goes onto the
        /// stack only when this level counts as a folio.
        /// </summary>
        private static RSIterRefArray goIterEdge(RSIter iter, RSIterEdge edge, RSContentPtr ptr, bool isFolio, bool lastDetailInsert)
        {
            bool folio = isFolio;
            RSContent content;
            if (edge.isDetail()) {
                content = iter.getContent();
                // A detail edge pushes the iterator when more edges follow, because the target
                // lies inside the detail, or when the caller asks for it on a last edge. For
                // example, pointer [iter A detail] with lastDetailInsert false gives an empty
                // stack; with true it gives [A].
                folio = (ptr.size() != 0 || lastDetailInsert);
            }
            else if (edge.isFooter()) {
                content = iter.getHeaders().getNormal().tryGetFooter();
            }
            else if (edge.isHeader()) {
                content = iter.getHeaders().getNormal().tryGetHeader();
            }
            else if (edge.isPageFooter()) {
                content = iter.getHeaders().getPage().tryGetFooter().getHeader();
            }
            else {
                if (!edge.isPageHeader()) {
                    throw ManipErrors.inconsistentSchema();
                }
                content = iter.getHeaders().getPage().tryGetHeader().getHeader();
            }
            // The original isFolio is passed down, not this level's folio, so a detail decision
            // here does not leak into deeper header or footer edges.
            RSIterRefArray res = getDataStack(content, ptr, isFolio, lastDetailInsert);
            if (folio) {
                // Inserting at index 0 after recursion keeps outer references in front of inner
                // ones. For [iter A detail, grid B header], A is pushed and B is not, giving [A].
                res = res.insert(0, iter.getBaseRef());
            }
            return res;
        }

        /// <summary>
        /// Same scheme as goIterEdge, except the grid edge also names a column, so the content is
        /// the detail cell, or the header or footer cell, of that column.
        /// </summary>
        private static RSIterRefArray goGridEdge(RSGrid grid, RSGridEdge edge, RSContentPtr ptr, bool isFolio, bool lastDetailInsert)
        {
            bool folio = isFolio;
            RSIterEdge rowEdge = edge.getRow();
            RSContent content;
            if (rowEdge.isDetail()) {
                content = grid.getColumns().get(edge.getCol()).getDetail().getContent();
                // As for iterators, a detail cell pushes the grid when edges remain below it or
                // when lastDetailInsert is set.
                folio = (ptr.size() != 0 || lastDetailInsert);
            }
            else if (rowEdge.isFooter()) {
                content = grid.tryGetNormalFooter().getCells().get(edge.getCol()).getContent();
            }
            else if (rowEdge.isHeader()) {
                content = grid.tryGetNormalHeader().getCells().get(edge.getCol()).getContent();
            }
            else if (rowEdge.isPageFooter()) {
                content = grid.tryGetPageFooter().getHeader().getCells().get(edge.getCol()).getContent();
            }
            else {
                // An edge row kind other than the five handled ones is reported as not yet
                // implemented, where the iterator walk reports an inconsistent schema.
                if (!rowEdge.isPageHeader()) {
                    throw ManipErrors.notYetImplemented();
                }
                content = grid.tryGetPageHeader().getHeader().getCells().get(edge.getCol()).getContent();
            }
            RSIterRefArray res = getDataStack(content, ptr, isFolio, lastDetailInsert);
            if (folio) {
                // The grid's base reference goes in front of the deeper references, as in
                // goIterEdge.
                res = res.insert(0, grid.getBaseRef());
            }
            return res;
        }

        /// <summary>
        /// Tables do not iterate, so a table edge adds no reference; the walk only continues into
        /// the cell at the edge's row and column.
        /// </summary>
        private static RSIterRefArray goTableEdge(RSTable table, RSTableEdge edge, RSContentPtr ptr, bool isFolio, bool lastDetailInsert)
        {
            RSIterRefArray res = getDataStack(table.getRows().get(edge.getRow()).getCells().get(edge.getCol()).getCell().getContent(), ptr, isFolio, lastDetailInsert);
            return res;
        }

        /// <summary>
        /// Unpacks the user-defined schema into its ER schema, user-defined relations and
        /// entities-without-primary-key set, then delegates.
        /// </summary>
        private static RemapperActionArray getAvailableActions(EntityTail tail, UserdefERSchema schema, DataContext context, bool special, bool isAttribute, bool iterate, UFNames ufn)
        {
            RemapperActionArray res = getAvailableActions(tail, schema.getEr(), schema.getUf(), schema.getEntsWithoutPK(), context, special, isAttribute, iterate, ufn);
            return res;
        }

        /// <summary>
        /// A tail whose entity names a scalar function gets no actions. Otherwise, in normal mode,
        /// default actions are used when there are any, normal searched actions only when there are
        /// none, and the result is cut to the best-ranked ones. In special mode both sets are
        /// merged without duplicates and the whole list is ranked.
        /// </summary>
        private static RemapperActionArray getAvailableActions(EntityTail tail, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool special, bool isAttribute, bool iterate, UFNames ufn)
        {
            RemapperActionArray actions = RemapperActionArray.EMPTY;
            RemapperActionArray res;
            if (isScalarFunction(schema, tail)) {
                res = actions;
            }
            else {
                // One environment built from the context is used to value every action when
                // filtering or sorting.
                DataEnv env = createInitialEnv(schema, context);
                if (!special) {
                    actions = getAvailableDefaultActions(tail, schema, context, iterate);
                    if (actions.size() == 0) {
                        actions = getAvailableNormalActions(tail, schema, udRels, entsWPK, context, tail.getAllowIterGroup(), iterate, ufn);
                    }
                    // Filtering can return several actions when they tie for the best value.
                    actions = filterActions(env, Tail.createEntity(tail), actions, isAttribute);
                }
                else {
                    actions = getAvailableNormalActions(tail, schema, udRels, entsWPK, context, tail.getAllowIterGroup(), iterate, ufn);
                    RemapperActionArray defActions = getAvailableDefaultActions(tail, schema, context, iterate);
                    // Normal actions come first and defaults are appended only if not already
                    // present, so sorting starts from that order and ties keep it.
                    actions = addDefaultActions(actions, defActions);
                    actions = sortActions(env, Tail.createEntity(tail), actions);
                }
                res = actions;
            }
            return res;
        }

        /// <summary>
        /// True only when the tail's entity name is a function returning a simple value.
        /// Table-returning or unknown-return functions, and names that are not functions, give
        /// false; any other return type is a schema inconsistency.
        /// </summary>
        private static bool isScalarFunction(ERSchema schema, EntityTail tail)
        {
            string name = tail.getTailType().getEntityName();
            Function fun = schema.getFunctions().tryGet(name);
            bool res;
            if (fun == null) {
                res = false;
            }
            else {
                ReturnType retType = fun.getReturnType();
                if (retType.isSimple()) {
                    res = true;
                }
                else {
                    if (!retType.isTable() && !retType.isUnknown()) {
                        throw ManipErrors.inconsistentSchema();
                    }
                    res = false;
                }
            }
            return res;
        }

        /// <summary>
        /// Appends each default action not already equal to one in the list. Because the check runs
        /// against the growing list, a duplicate inside defaultActs is also dropped.
        /// </summary>
        private static RemapperActionArray addDefaultActions(RemapperActionArray res, RemapperActionArray defaultActs)
        {
            int defSize = defaultActs.size();
            for (int defIx = 0; defIx < defSize; ++defIx) {
                RemapperAction act = defaultActs.get(defIx);
                if (!hasAct(res, act)) {
                    res = res.add(act);
                }
            }
            return res;
        }

        /// <summary>
        /// Linear search by eq, so merging costs one comparison for each pair of existing and
        /// default actions.
        /// </summary>
        private static bool hasAct(RemapperActionArray res, RemapperAction act)
        {
            int resSize = res.size();
            for (int resIx = 0; resIx < resSize; ++resIx) {
                if (res.get(resIx).eq(act)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds one remapper per entity tail and then one per value tail of a clipboard, all
        /// evaluated in the context at the target place. Tails whose keys qualify for a grid paste
        /// get only a column-join action. The others get computed actions, and parameter names are
        /// made unique at the end.
        /// </summary>
        public static DataRemapperArray getRemappers(UserdefERSchema schema, ClipboardDataContext context, RSContent content, ReportSchema report, RSPlace place, bool special, UFNames ufn)
        {
            // A null result means the clipboard cannot be pasted as grid columns; otherwise it
            // holds the tail keys that become columns.
            StringSet gridkeys = GridPasteChecker.tryGetGridPasteGridTailNames(schema.getEr(), place, report, content, context.getParams());
            bool isGridPaste = true;
            if (gridkeys == null) {
                isGridPaste = false;
                gridkeys = StringSet.EMPTY;
            }
            // The place is adjusted for a grid paste before its context is read, so the context
            // reflects where the content will actually land.
            place = GridPasteMapper.mapPlace(schema.getEr(), place, report, isGridPaste);
            DataContext placeContext = getDataContextAtPlace(report, place);
            DataRemapperArray res = DataRemapperArray.EMPTY;
            EntityTails entTs = context.getParams();
            foreach (EntityTails.Entry ent in entTs.getAll()) {
                // Null entries in the entity tails are treated as an internal error rather than
                // skipped.
                if (ent == null) {
                    throw ManipErrors.internalError();
                }
                EntityTail tail = ent.value;
                RemapperActionArray actions;
                if (gridkeys.hasKey(ent.key)) {
                    // Overload resolution picks the entity-reference variant here, because an
                    // entity tail's type is an EntityRef.
                    actions = getColJoinActions(tail.getTailType());
                }
                else {
                    // Entity tails use the ER-schema path with isAttribute false and their own
                    // iterate flag.
                    actions = getAvailableActions(tail, schema, placeContext, special, false, tail.getIterate(), ufn);
                }
                // The remapper key combines the clipboard key with the iterate flag. The reference
                // kind follows the tail's maximum quantity.
                res = res.add(DataRemapper.create(getEntKey(ent.key, tail.getIterate()), tail.getTailType().getEntityName(), getRefKind(tail), actions));
            }
            ValueTails vtails = context.getVparams();
            foreach (ValueTails.Entry val in vtails.getAll()) {
                ValueTail vTail = val.value;
                RemapperActionArray vActions;
                if (gridkeys.hasKey(val.key)) {
                    // Here a value tail's DataType selects the value variant of getColJoinActions.
                    vActions = getColJoinActions(vTail.getTailType());
                }
                else {
                    // Value tails are matched against value parameters and stack values rather
                    // than entity paths.
                    vActions = getAvailableActions(vTail, schema.getEr(), placeContext, special);
                }
                res = res.add(DataRemapper.create(getVKey(val.key), "value", getRefKind(vTail), vActions));
            }
            // Existing report parameters are reserved names, so renaming keeps new parameter
            // actions from taking any of them.
            DataRemapperArray filtered = filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), res);
            return filtered;
        }

        /// <summary>
        /// Single link-to-value action aimed at local stack slot (0, 0) with an unknown identifier,
        /// used for value tails pasted as grid columns.
        /// </summary>
        private static RemapperActionArray getColJoinActions(DataType tailType)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY.add(RemapperAction.mkLinkToValue(EnvRefKind.createLocal(LocalEnvRef.create(0, 0)), EnvIdent.createUnknown()));
            return res;
        }

        /// <summary>
        /// Single link action for an entity tail pasted as a grid column, pointing at local stack
        /// slot (0, 0) with an empty link path and an unknown identifier.
        /// </summary>
        private static RemapperActionArray getColJoinActions(EntityRef @ref)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY.add(RemapperAction.mkLinkTo(@ref, EnvRef.create(EnvRefKind.createLocal(LocalEnvRef.create(0, 0)), EntityRef.create("")), LinkPath.EMPTY, EnvIdent.createUnknown()));
            return res;
        }

        /// <summary>
        /// Value tails always map as a value reference of the tail's data type.
        /// </summary>
        private static RefKind getRefKind(ValueTail tail)
        {
            RefKind res = RefKind.createValue(tail.getTailType());
            return res;
        }

        private static RemapperKey getVKey(string key)
        {
            RemapperKey res = RemapperKey.createVParam(key);
            return res;
        }

        /// <summary>
        /// A tail that yields at most one row maps as a variable reference and one that can yield
        /// many maps as a base reference; any other quantity is a schema inconsistency.
        /// </summary>
        private static RefKind getRefKind(EntityTail entTail)
        {
            Qty qty = entTail.getMaxTailQty();
            RefKind res;
            if (qty.isOne()) {
                res = RefKind.createVarRef();
            }
            else {
                if (!qty.isMany()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = RefKind.createBaseRef();
            }
            return res;
        }

        /// <summary>
        /// Keys an entity remapper by the clipboard's parameter name, so two tails with the same
        /// name but different iterate flags get distinct keys.
        /// </summary>
        private static RemapperKey getEntKey(string key, bool iterate)
        {
            RemapperKey res = RemapperKey.createEnvRef(EnvRefKey.create(EnvRefKind.createParam(key), iterate));
            return res;
        }

        /// <summary>
        /// The caret uses the content pointer in front of it. Grid and table lines and table
        /// crossings use the content that holds the grid or table, so that element adds nothing. A
        /// chart adds its own base reference.
        /// </summary>
        public static DataContext getDataContextAtPlace(ReportSchema report, RSPlace place)
        {
            DataContext res;
            if (place.isCaret()) {
                res = getDataContext(report, place.asCaret().getPrefix());
            }
            else if (place.isGridVLine()) {
                RSContentElemPtr elemPtr = place.asGridVLine().getGridPtr();
                res = getDataContext(report, elemPtr.getContent());
            }
            else if (place.isTableCross()) {
                res = getDataContext(report, place.asTableCross().getTablePtr().getContent());
            }
            else if (place.isTableVLine()) {
                res = getDataContext(report, place.asTableVLine().getTablePtr().getContent());
            }
            else {
                if (!place.isChart()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = getChartDataContext(report, place.asChart().getChartPtr());
            }
            return res;
        }

        /// <summary>
        /// Reads the element at the pointer, which must be a chart. Its base reference is appended
        /// to the context of the content holding it.
        /// </summary>
        private static DataContext getChartDataContext(ReportSchema report, RSContentElemPtr ptr)
        {
            RSReportContPtr contPtr = ptr.getContent();
            int idx = ptr.getPos();
            RSContent content = ReportManip.getContent(report, contPtr);
            RSContentElem elem = content.getElems().get(idx);
            DataContext res;
            if (elem.isChart()) {
                DataContext cont = getDataContext(report, ptr.getContent());
                cont = cont.setStack(cont.getStack().add(elem.asChart().getBaseRef()));
                res = cont;
            }
            else {
                // A known non-chart element kind here means the caller passed the wrong data; an
                // unknown kind means the schema is inconsistent.
                if (elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isPar() || elem.isTable()) {
                    throw ManipErrors.wrongData();
                }
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        /// <summary>
        /// Extends the grid pointer with a detail edge for column 0 and detail row 0. As that is
        /// the last edge and lastDetailInsert is true, the grid's reference ends on top of the
        /// stack.
        /// </summary>
        public static DataContext getGridDataContext(ReportSchema report, RSContentElemPtr gridPtr)
        {
            DataContext res = getDataContext(report, ContextHelper.addEdge(gridPtr.getContent(), RSContentEdge.create(gridPtr.getPos(), RSContentElemEdge.createGrid(RSGridEdge.create(0, RSIterEdge.createDetail(0))))));
            return res;
        }

        /// <summary>
        /// Same as getGridDataContext for an iterator: a synthetic detail edge makes the iterator's
        /// reference the innermost stack entry.
        /// </summary>
        private static DataContext getIterDataContext(ReportSchema report, RSContentElemPtr iterPtr)
        {
            DataContext res = getDataContext(report, ContextHelper.addEdge(iterPtr.getContent(), RSContentEdge.create(iterPtr.getPos(), RSContentElemEdge.createIter(RSIterEdge.createDetail(0)))));
            return res;
        }

        /// <summary>
        /// Context for content placed inside the element at the pointer. Grids and iterators add
        /// their detail reference and charts add theirs. Page breaks, paragraphs and tables have no
        /// detail data, so they get the context of their containing content.
        /// </summary>
        public static DataContext getDetailDataContext(ReportSchema report, RSContentElemPtr ptr)
        {
            RSReportContPtr contPtr = ptr.getContent();
            int idx = ptr.getPos();
            RSContent content = ReportManip.getContent(report, contPtr);
            RSContentElem elem = content.getElems().get(idx);
            DataContext res;
            if (elem.isGrid()) {
                res = getGridDataContext(report, ptr);
            }
            else if (elem.isIter()) {
                res = getIterDataContext(report, ptr);
            }
            else if (elem.isPageBr() || elem.isPar() || elem.isTable()) {
                res = getDataContext(report, contPtr);
            }
            else {
                if (!elem.isChart()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = getChartDataContext(report, ptr);
            }
            return res;
        }

        /// <summary>
        /// Actions for a tail that yields one row. Starting from the entities reachable in the
        /// context, a one-to-one path search to the entity runs unless iterating. A new-parameter
        /// action is added only for a non-function entity with a primary key when not iterating.
        /// </summary>
        private static RemapperActionArray getAvailableVarActions(string entity, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool iterate, UFNames ufn)
        {
            EntityInfoArray entities = EntityActionsGenerator.getAvaliableEntities(schema, context, iterate);
            SearchInfo info = prepareNodePathArray(entities);
            if (!iterate) {
                // The search sees the user-defined relations but an empty entities-without-key
                // set, so that set affects only whether a parameter action is offered.
                info = SearchPaths.searchOneToOne(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), info, entity);
            }
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(info.getNodeMap(), entity);
            if (!isFunction(schema, entity) && !entsWPK.hasKey(entity) && !iterate) {
                res = res.add(createParamRemapperWithoutLinkPath(entity, ufn));
            }
            return res;
        }

        private static bool isFunction(ERSchema schema, string entity)
        {
            bool res = schema.getFunctions().hasKey(entity);
            return res;
        }

        /// <summary>
        /// Actions for a tail that yields many rows. Outside iteration this searches all paths and
        /// adds a domain-all action, a new-parameter action for entities with a primary key, and
        /// iteration-group actions when allowed. When iterating, only actions from the start
        /// entities remain.
        /// </summary>
        private static RemapperActionArray getAvailableBaseActions(string entity, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool allowIterGroup, bool iterate, UFNames ufn)
        {
            EntityInfoArray entities = EntityActionsGenerator.getAvaliableEntities(schema, context, iterate);
            SearchInfo info = prepareNodePathArray(entities);
            if (!iterate) {
                info = SearchPaths.searchAll(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), info, entity);
            }
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(info.getNodeMap(), entity);
            if (!iterate) {
                res = res.add(RemapperAction.createDomainAll(EntityRef.create(entity)));
                if (!entsWPK.hasKey(entity)) {
                    res = res.add(createParamRemapperWithoutLinkPath(entity, ufn));
                }
                if (allowIterGroup) {
                    res = res.concat(getIterGroupActions(entity, schema, context));
                }
            }
            return res;
        }

        /// <summary>
        /// The new parameter is titled with the entity's user-facing name and starts with an empty
        /// link path.
        /// </summary>
        private static RemapperAction createParamRemapperWithoutLinkPath(string entity, UFNames ufn)
        {
            string ufName = UFNHelpers.getEntityUFName(ufn, entity);
            RemapperAction res = RemapperAction.createAddParam(AddParamAction.create(EntityRef.create(entity), ufName, LinkPath.EMPTY));
            return res;
        }

        /// <summary>
        /// Seeds a path search: each available entity becomes an initial node bound to its
        /// environment reference, and path i starts at node i. For example, three entities give
        /// nodes 0 to 2 and paths [0, 1, 2].
        /// </summary>
        private static SearchInfo prepareNodePathArray(EntityInfoArray entities)
        {
            NodeMap nodes = NodeMap.EMPTY;
            NodePathArray nodePaths = NodePathArray.EMPTY;
            for (int i = 0; i < entities.size(); ++i) {
                nodes = nodes.add(NodeInfo.create(entities.get(i).getEntity(), NodeInfoType.createInitial(entities.get(i).getEnvRef())));
                nodePaths = nodePaths.add(i);
            }
            SearchInfo info = SearchInfo.create(nodes, NodeDict.EMPTY, nodePaths);
            return info;
        }

        /// <summary>
        /// Walks the content inside the environment built from the context, and returns the
        /// remapper keys that the cut visitor collects for the given new expressions.
        /// </summary>
        public static RemapperKeys getNeededKeys(ERSchema schema, DataContext context, RSContent content, NewExprDict exprs)
        {
            DataEnv env = createInitialEnv(schema, context);
            ContextCutVisitor vis = new ContextCutVisitor(schema, env, exprs);
            DataWalker walker = new DataWalker(schema);
            walker.walk(env, content, vis);
            RemapperKeys res = vis.getResult();
            return res;
        }

        /// <summary>
        /// Starts from an environment holding only the context's entity and value parameters, then
        /// pushes each stack reference.
        /// </summary>
        public static DataEnv createInitialEnv(ERSchema schema, DataContext context)
        {
            DataEnv dataEnv = DataEnvHelpers.createEmpty(context.getParams(), context.getVparams());
            DataEnv res = createInitialStack(schema, dataEnv, context.getStack());
            return res;
        }

        /// <summary>
        /// References are pushed in stack order, from index 0 upward, each under its own
        /// identifier. Every later action lookup relies on the resulting environment stack indexes.
        /// </summary>
        private static DataEnv createInitialStack(ERSchema schema, DataEnv env, RSIterRefArray stack)
        {
            for (int i = 0; i < stack.size(); ++i) {
                IterRef @ref = stack.get(i);
                env = DataEnvManip.push(schema, env, @ref.getQuery(), EnvIdent.createIdent(@ref.getIdent()));
            }
            return env;
        }

        /// <summary>
        /// Builds a single remapper for inserting one entity at a place. When the entity can go in
        /// as grid columns, its tail is limited to one row, which routes it to variable actions and
        /// rejects paths through many-valued links. The place is mapped as a non-grid paste in both
        /// cases.
        /// </summary>
        public static DataRemapperArray getRemappersForEntity(UserdefERSchema schema, EntityTail tail, ReportSchema report, RSPlace place, bool special, bool isAttribute, UFNames ufn)
        {
            EntityRef entityToMap = tail.getTailType();
            bool isGridPaste = GridPasteChecker.canInsertContentAsGridCols(schema.getEr(), place, report, entityToMap);
            place = GridPasteMapper.mapPlace(schema.getEr(), place, report, false);
            DataContext context = getDataContextAtPlace(report, place);
            if (isGridPaste) {
                tail = tail.setMaxTailQty(Qty.createOne());
            }
            RemapperActionArray actions = getAvailableActions(tail, schema, context, special, isAttribute, false, ufn);
            // The reference kind is always a base reference here, whatever the tail's quantity;
            // the list of one remapper still goes through name deduplication.
            DataRemapperArray res = filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), DataRemapperArray.EMPTY.add(DataRemapper.create(getEntityKey(tail), entityToMap.getEntityName(), RefKind.createBaseRef(), actions)));
            return res;
        }

        private static RemapperKey getEntityKey(EntityTail tail)
        {
            // Unlike getEntKey, the key name is the tail's entity name rather than a clipboard
            // key.
            RemapperKey res = RemapperKey.createEnvRef(EnvRefKey.create(EnvRefKind.createParam(tail.getTailType().getEntityName()), tail.getIterate()));
            return res;
        }

        /// <summary>
        /// Reserves every existing report parameter name, then visits each action of each remapper
        /// in order. Only parameter-adding actions are renamed to the new key, and only their key
        /// is reserved, so later parameter actions for the same entity receive different names.
        /// </summary>
        private static DataRemapperArray filterUniqueRemapperNames(RSEntityParams entParams, RSQueryValueParams vParams, DataRemapperArray map)
        {
            AllParams keys = DataEnvHelpers.getAllParams(entParams, vParams);
            for (int rIx = 0; rIx < map.size(); ++rIx) {
                DataRemapper rem = map.get(rIx);
                RemapperActionArray acts = rem.getActions();
                for (int aIx = 0; aIx < acts.size(); ++aIx) {
                    RemapperAction act = acts.get(aIx);
                    // A candidate name is computed for every action, but it is used only when the
                    // action adds a parameter.
                    string key = ContentRefUpdater.createNewKeyName(keys, getActionEntKey(act));
                    if (isParam(act)) {
                        act = setUniqueActionName(act, key);
                        keys = keys.put(key, key);
                        acts = acts.put(aIx, act);
                    }
                }
                rem = rem.setActions(acts);
                map = map.put(rIx, rem);
            }
            return map;
        }

        /// <summary>
        /// Add, add-value and add-optional parameter actions create parameters. The five link,
        /// domain and function kinds do not; anything else is a schema inconsistency.
        /// </summary>
        private static bool isParam(RemapperAction act)
        {
            bool res;
            if (act.isAddParam() || act.isAddVParam() || act.isAddOptParam()) {
                res = true;
            }
            else {
                if (!act.isLinkTo() && !act.isLinkToValue() && !act.isDomainAll() && !act.isIterGroup() && !act.isFunction()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Replaces the entity or name of a parameter-adding action with the unique key and returns
        /// the other action kinds unchanged.
        /// </summary>
        private static RemapperAction setUniqueActionName(RemapperAction act, string key)
        {
            RemapperAction res;
            if (act.isAddParam()) {
                res = RemapperAction.createAddParam(act.asAddParam().setEntity(key));
            }
            else if (act.isAddVParam()) {
                res = RemapperAction.createAddVParam(act.asAddVParam().setName(key));
            }
            else if (!act.isLinkTo() && !act.isLinkToValue()) {
                if (!act.isDomainAll() && !act.isIterGroup() && !act.isFunction()) {
                    if (!act.isAddOptParam()) {
                        throw ManipErrors.inconsistentSchema();
                    }
                    res = RemapperAction.createAddOptParam(act.asAddOptParam().setEntity(key));
                }
                else {
                    res = act;
                }
            }
            else {
                res = act;
            }
            return res;
        }

        /// <summary>
        /// Base name from which a unique key is derived: the entity, parameter, relation target or
        /// function name for each kind. Link-to-value actions have no name of their own, so they
        /// use a fixed word.
        /// </summary>
        private static string getActionEntKey(RemapperAction act)
        {
            string res;
            if (act.isAddParam()) {
                res = act.asAddParam().getEntity();
            }
            else if (act.isAddVParam()) {
                res = act.asAddVParam().getName();
            }
            else if (act.isLinkTo()) {
                res = act.asLinkTo().getRef().getEntityName();
            }
            else if (act.isDomainAll()) {
                res = act.asDomainAll().getEntityName();
            }
            else if (act.isIterGroup()) {
                res = act.asIterGroup().getEntityRef().getEntityName();
            }
            else if (act.isAddOptParam()) {
                res = act.asAddOptParam().getEntity();
            }
            else if (act.isLinkToValue()) {
                res = "linkToValue";
            }
            else {
                if (!act.isFunction()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = act.asFunction().getRef().getFn();
            }
            return res;
        }

        /// <summary>
        /// A domain-all action is offered only if the tail's type names a real entity in the
        /// schema.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultDomainAllActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            if (schema.getEntities().hasKey(tail.getTailType().getEntityName())) {
                res = res.add(RemapperAction.createDomainAll(tail.getTailType()));
            }
            return res;
        }

        /// <summary>
        /// Function tails have no default actions, so their actions always come from
        /// getAvailbleFunctionActions.
        /// </summary>
        private static RemapperActionArray getAvaibleDefaultFunctionActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            RemapperActionArray defs = RemapperActionArray.EMPTY;
            return defs;
        }

        /// <summary>
        /// Links the tail to any entity already on the environment stack. Level i's main item is
        /// addressed as local (i, 0) and its extra items as (i, 1 + j); for example, a level with
        /// two extra items gives (i, 0), (i, 1) and (i, 2). Each item is matched against the tail's
        /// entity and its root-path ancestors.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultStackActions(EntityTail tail, ERSchema schema, DataContext context, bool iterate)
        {
            DataEnv env = createInitialEnv(schema, context);
            EnvStack stack = env.getEnv().getStack();
            RemapperActionArray defs = RemapperActionArray.EMPTY;
            RootPathElems rootPathElems = getRootPathElems(tail, schema, iterate);
            for (int i = 0; i < stack.size(); ++i) {
                EnvStackItem stackItem = stack.get(i);
                defs = addDefaultStackItemActions(tail.getMaxTailQty(), schema, defs, rootPathElems, stackItem.getItem(), stackItem.getIdent(), EnvRefKind.mkLocal(i, 0), iterate);
                for (int j = 0; j < stackItem.getItems().size(); ++j) {
                    defs = addDefaultStackItemActions(tail.getMaxTailQty(), schema, defs, rootPathElems, stackItem.getItems().get(j), stackItem.getIdent(), EnvRefKind.mkLocal(i, 1 + j), iterate);
                }
            }
            return defs;
        }

        /// <summary>
        /// Only entity items can be linked. Iterating entities always qualify, while non-iterating
        /// ones qualify only when the tail itself is not iterating. Value items add nothing, and
        /// unresolvable entity types are skipped.
        /// </summary>
        private static RemapperActionArray addDefaultStackItemActions(Qty maxQty, ERSchema schema, RemapperActionArray actions, RootPathElems rootPathElems, EnvItem item, EnvIdent ident, EnvRefKind envRef, bool iterate)
        {
            if (item.isEntity()) {
                EntityType et = item.asEntity();
                if (et.getIterate() || (!et.getIterate() && !iterate)) {
                    EntityRef entRef = EntityRefHelpers.tryGetEntity(et);
                    if (entRef == null) {
                        return actions;
                    }
                    for (int ix = 0; ix < rootPathElems.size(); ++ix) {
                        RootPathElem rem = rootPathElems.get(ix);
                        EntityRef type = rem.getElemType();
                        LinkPath cutPath = rem.getCutPath();
                        // An action is added for each root-path element of the item's entity type
                        // whose cut path stays within the tail's maximum quantity.
                        if (type.eq(entRef) && isValidPathQty(schema, cutPath, maxQty)) {
                            actions = actions.add(RemapperAction.mkLinkTo(type, EnvRef.create(envRef, type), cutPath, ident));
                        }
                    }
                }
            }
            else if (!item.isValue()) {
                throw ManipErrors.inconsistentSchema();
            }
            return actions;
        }

        /// <summary>
        /// A path is valid unless some link can yield many rows while the tail allows only one; an
        /// empty path is always valid. With a maximum of One, a path with one many-valued link
        /// fails; with Many, every path passes.
        /// </summary>
        private static bool isValidPathQty(ERSchema schema, LinkPath cutPath, Qty maxQty)
        {
            for (int i = 0; i < cutPath.size(); ++i) {
                RelLink link = cutPath.get(i);
                Qty linkQty = getLinkQty(schema, link);
                if (isGreater(linkQty, maxQty)) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Orders quantities with One below Many, so only (Many, One) counts as greater.
        /// </summary>
        private static bool isGreater(Qty qty1, Qty qty2)
        {
            bool res;
            if (qty1.isOne()) {
                res = false;
            }
            else {
                if (!qty1.isMany()) {
                    throw ManipErrors.inconsistentSchema();
                }
                if (qty2.isOne()) {
                    res = true;
                }
                else {
                    res = false;
                }
            }
            return res;
        }

        /// <summary>
        /// A forward link uses the relation's target quantity and a backward link its source
        /// quantity. A relation missing from the schema counts as Many, so it fails any One limit.
        /// </summary>
        private static Qty getLinkQty(ERSchema schema, RelLink link)
        {
            bool forward = link.getForward();
            Relationship rel;
            UserDefRel userDefRel = link.tryGetUserDefRel();
            if (userDefRel != null) {
                rel = userDefRel.getRel();
            }
            else {
                Relationship relDef = schema.getRels().tryGet(link.getRelRef().getRelName());
                if (relDef == null) {
                    return Qty.createMany();
                }
                rel = relDef;
            }
            Qty qty;
            if (forward) {
                qty = getQty(rel.getQtyTo());
            }
            else {
                qty = getQty(rel.getQtyFrom());
            }
            return qty;
        }

        /// <summary>
        /// Both exactly-one and one-or-none count as One; Many stays Many.
        /// </summary>
        private static Qty getQty(RelQty qtyTo)
        {
            Qty qty;
            if (qtyTo.isOne() || qtyTo.isOneOrNone()) {
                qty = Qty.createOne();
            }
            else {
                if (!qtyTo.isMany()) {
                    throw ManipErrors.inconsistentSchema();
                }
                qty = Qty.createMany();
            }
            return qty;
        }

        /// <summary>
        /// Lists the tail's entity with an empty cut path, then each entity reached by stepping
        /// backward along the root path plus cut path, together with the trailing links cut off so
        /// far. For path [L1, L2] from E, reversing L2 gives D with [L2], then reversing L1 from D
        /// gives C with [L1, L2]. The walk stops at the first link it cannot resolve. When
        /// iterating, only the tail's entity itself is returned.
        /// </summary>
        private static RootPathElems getRootPathElems(EntityTail tail, ERSchema schema, bool iterate)
        {
            RootPathElems elems = RootPathElems.EMPTY;
            LinkPath path = tail.getRootPath().concat(tail.getCutPath());
            LinkPath cutPath = LinkPath.EMPTY;
            EntityRef entRef = tail.getTailType();
            elems = elems.add(RootPathElem.create(entRef, LinkPath.EMPTY));
            if (!iterate) {
                for (int i = path.size() - 1; i >= 0; --i) {
                    RelLink link = path.get(i);
                    cutPath = cutPath.insert(0, link);
                    LinkPath rpath = DataEnvManip.reversePath(LinkPath.EMPTY.add(link));
                    EntityType et = DataEnvManip.tryGetEntityFromPath(schema, entRef.getEntityName(), rpath);
                    if (et == null) {
                        break;
                    }
                    entRef = EntityRefHelpers.tryGetEntity(et);
                    if (entRef == null) {
                        break;
                    }
                    elems = elems.add(RootPathElem.create(entRef, cutPath));
                }
            }
            return elems;
        }

        /// <summary>
        /// Iterating tails only get stack defaults; the rest dispatch on the tail kind.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultActions(EntityTail tail, ERSchema schema, DataContext context, bool iterate)
        {
            RemapperActionArray res;
            if (iterate) {
                res = getAvailableIterateDefaultActions(tail, schema, context);
            }
            else {
                res = getAllAvailableDefaultActions(tail, schema, context);
            }
            return res;
        }

        /// <summary>
        /// Each tail kind has its own default source: stack items, domain-all, report parameters,
        /// iteration groups, or none for functions.
        /// </summary>
        private static RemapperActionArray getAllAvailableDefaultActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            TailKind kind = tail.getKind();
            RemapperActionArray res;
            if (kind.isStack()) {
                res = getAvailableDefaultStackActions(tail, schema, context, false);
            }
            else if (kind.isDomainAll()) {
                res = getAvailableDefaultDomainAllActions(tail, schema, context);
            }
            else if (kind.isParam()) {
                res = getAvailableDefaultParamsActions(tail, schema, context);
            }
            else if (kind.isIterGroup()) {
                res = getAvailableDefaultIterGroupActions(tail, schema, context);
            }
            else {
                if (!kind.isFunction()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = getAvaibleDefaultFunctionActions(tail, schema, context);
            }
            return res;
        }

        /// <summary>
        /// In iteration only stack entries can serve; the other known kinds give nothing and an
        /// unknown kind is an inconsistency.
        /// </summary>
        private static RemapperActionArray getAvailableIterateDefaultActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            TailKind kind = tail.getKind();
            RemapperActionArray res;
            if (kind.isStack()) {
                res = getAvailableDefaultStackActions(tail, schema, context, true);
            }
            else if (kind.isDomainAll() || kind.isParam() || kind.isIterGroup() || kind.isFunction()) {
                res = RemapperActionArray.EMPTY;
            }
            else {
                throw ManipErrors.inconsistentSchema();
            }
            return res;
        }

        private static RemapperActionArray getAvailableDefaultIterGroupActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RemapperActionArray actions = getIterGroupActions(tail.getTailType().getEntityName(), schema, context);
            res = res.concat(actions);
            return res;
        }

        /// <summary>
        /// Checks every environment stack level and keeps an iteration-group action for each level
        /// whose group is over the named entity.
        /// </summary>
        private static RemapperActionArray getIterGroupActions(string entityName, ERSchema schema, DataContext context)
        {
            DataEnv env = createInitialEnv(schema, context);
            RemapperActionArray res = RemapperActionArray.EMPTY;
            for (int i = 0; i < env.getEnv().getStack().size(); ++i) {
                RemapperAction def = tryGetIterGroupAction(entityName, env, i);
                if (def != null) {
                    res = res.add(def);
                }
            }
            return res;
        }

        /// <summary>
        /// Returns null when the level has no group, when the group's entity cannot be resolved, or
        /// when it is another entity.
        /// </summary>
        private static RemapperAction tryGetIterGroupAction(string entity, DataEnv env, int ix)
        {
            GroupEnv group = tryGetGroup(env.getEnv(), ix);
            if (group != null) {
                EntityRef ent = EntityRefHelpers.tryGetEntity(group.getEntity());
                if (ent == null) {
                    return null;
                }
                if (ent.eq(EntityRef.create(entity))) {
                    return RemapperAction.mkIterGroup(ix, EntityRef.create(entity), getIdent(env.getEnv(), ix));
                }
            }
            return null;
        }

        private static EnvIdent getIdent(QueryEnv env, int ix)
        {
            EnvIdent ident = env.getStack().get(ix).getIdent();
            return ident;
        }

        /// <summary>
        /// An index past the end of the stack gives null instead of failing.
        /// </summary>
        private static GroupEnv tryGetGroup(QueryEnv env, int ix)
        {
            GroupEnv group;
            if (ix >= env.getStack().size()) {
                group = null;
            }
            else {
                group = env.getStack().get(ix).tryGetGroup();
            }
            return group;
        }

        /// <summary>
        /// Offers a link through each report entity parameter whose entity matches the tail's
        /// entity or one of its root-path ancestors, using that element's cut path. The parameter's
        /// key serves as both reference and identifier. Actions are grouped by parameter in
        /// parameter order.
        /// </summary>
        private static RemapperActionArray getAvailableDefaultParamsActions(EntityTail tail, ERSchema schema, DataContext context)
        {
            RSEntityParams.Entry[] entParams = context.getParams().getAll();
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RootPathElems elems = getRootPathElems(tail, schema, false);
            int elemCount = elems.size();
            for (int j = 0; j < entParams.Length; ++j) {
                for (int i = 0; i < elemCount; ++i) {
                    RootPathElem elem = elems.get(i);
                    EntityRef elemType = elem.getElemType();
                    LinkPath cutPath = elem.getCutPath();
                    if (entParams[j].value.getRef().eq(elemType)) {
                        res = res.add(RemapperAction.mkLinkTo(elemType, EnvRef.create(EnvRefKind.createParam(entParams[j].key), elemType), cutPath, EnvIdent.createIdent(entParams[j].key)));
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Function tails take the function path. Other tails choose variable or base actions from
        /// their maximum quantity: One or Many.
        /// </summary>
        private static RemapperActionArray getAvailableNormalActions(EntityTail tail, ERSchema schema, UserDefRels udRels, EntsWithoutPK entsWPK, DataContext context, bool allowIterGroup, bool iterate, UFNames ufn)
        {
            Qty qty = tail.getMaxTailQty();
            RemapperActionArray res;
            if (isFunction(tail.getKind())) {
                res = getAvailbleFunctionActions(tail.getTailType().getEntityName(), schema, udRels, context, iterate);
            }
            else if (qty.isOne()) {
                res = getAvailableVarActions(tail.getTailType().getEntityName(), schema, udRels, entsWPK, context, iterate, ufn);
            }
            else {
                if (!qty.isMany()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = getAvailableBaseActions(tail.getTailType().getEntityName(), schema, udRels, entsWPK, context, allowIterGroup, iterate, ufn);
            }
            return res;
        }

        /// <summary>
        /// Searches one-to-one paths from the available entities even when iterating, then always
        /// appends a direct function action, so the result is never empty.
        /// </summary>
        private static RemapperActionArray getAvailbleFunctionActions(string entity, ERSchema schema, UserDefRels udRels, DataContext context, bool iterate)
        {
            EntityInfoArray entities = EntityActionsGenerator.getAvaliableEntities(schema, context, iterate);
            SearchInfo info = prepareNodePathArray(entities);
            info = SearchPaths.searchOneToOne(UserdefERSchema.create(schema, udRels, EntsWithoutPK.EMPTY), info, entity);
            RemapperActionArray res = new EntityActionsGenerator(createInitialEnv(schema, context)).extractRemapperActions(info.getNodeMap(), entity);
            res = res.add(RemapperAction.mkFunction(FunctionRef.create(entity)));
            return res;
        }

        /// <summary>
        /// Only the Function tail kind counts; the four other known kinds are not functions and
        /// unknown kinds are inconsistent.
        /// </summary>
        private static bool isFunction(TailKind kind)
        {
            bool res;
            if (kind.isStack() || kind.isDomainAll() || kind.isParam() || kind.isIterGroup()) {
                res = false;
            }
            else {
                if (!kind.isFunction()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = true;
            }
            return res;
        }

        /// <summary>
        /// Keeps every action tied with the best value seen so far. A comparison result of -1 means
        /// the new action is better and restarts the list, 0 adds it, and anything else drops it.
        /// For values where the first equals the second and the third is better, the result is just
        /// the third. Empty input gives empty output.
        /// </summary>
        private static RemapperActionArray filterActions(DataEnv env, Tail tail, RemapperActionArray actions, bool isAttribute)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            if (actions.size() > 0) {
                RemapperAction act = actions.get(0);
                res = res.add(act);
                ActionValue actVal = ActionValueHelper.getActionValue(env, tail, act, isAttribute);
                int actionsSize = actions.size();
                for (int i = 1; i < actionsSize; ++i) {
                    act = actions.get(i);
                    ActionValue tmpVal = ActionValueHelper.getActionValue(env, tail, act, isAttribute);
                    int cmpRes = ActionValueHelper.cmp(actVal, tmpVal, false);
                    if (cmpRes == 0) {
                        res = res.add(act);
                    }
                    else if (cmpRes == -1) {
                        actVal = tmpVal;
                        res = RemapperActionArray.EMPTY.add(act);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Index of the best action after startIdx that strictly beats the one at startIdx, or -1
        /// when none does; ties never win. The comparison flag differs from the one used by
        /// filterActions.
        /// </summary>
        private static int getMaxIdx(DataEnv env, Tail tail, RemapperActionArray actions, int startIdx)
        {
            int actionsSize = actions.size();
            int maxIdx = -1;
            if (startIdx < actionsSize) {
                RemapperAction act = actions.get(startIdx);
                ActionValue maxVal = ActionValueHelper.getActionValue(env, tail, act, false);
                for (int i = startIdx + 1; i < actionsSize; ++i) {
                    act = actions.get(i);
                    ActionValue tmpVal = ActionValueHelper.getActionValue(env, tail, act, false);
                    int cmpRes = ActionValueHelper.cmp(maxVal, tmpVal, true);
                    if (cmpRes == -1) {
                        maxIdx = i;
                        maxVal = tmpVal;
                    }
                }
            }
            return maxIdx;
        }

        /// <summary>
        /// Selection sort: each pass moves the strictly best remaining action to the front.
        /// Remove-then-insert keeps the order of the others, and tied actions never move, so their
        /// input order survives. Each pass recomputes action values, giving quadratic work.
        /// </summary>
        private static RemapperActionArray sortActions(DataEnv env, Tail tail, RemapperActionArray actions)
        {
            int actionsSize = actions.size();
            for (int startIdx = 0; startIdx < actionsSize; ++startIdx) {
                int maxIdx = getMaxIdx(env, tail, actions, startIdx);
                if (maxIdx > startIdx) {
                    RemapperAction max = actions.get(maxIdx);
                    actions = actions.remove(maxIdx);
                    actions = actions.insert(startIdx, max);
                }
            }
            return actions;
        }

        /// <summary>
        /// Value tails can link to a matching value parameter or to a matching value on the stack,
        /// and can always add a new value parameter, so at least one action remains after filtering
        /// or sorting.
        /// </summary>
        private static RemapperActionArray getAvailableActions(ValueTail tail, ERSchema schema, DataContext context, bool special)
        {
            DataEnv env = createInitialEnv(schema, context);
            QueryEnv queryEnv = env.getEnv();
            RemapperActionArray res = prepareLinkToVParamActions(tail, queryEnv.getVParams());
            res = res.concat(prepareLinkToVRefActions(tail.getTailType(), queryEnv.getStack()));
            res = res.add(RemapperAction.mkAddVParam(getValueParamName(tail.getIdent()), tail.getTailType(), tail.getIsList()));
            if (special) {
                res = sortActions(env, Tail.createValue(tail), res);
            }
            else {
                res = filterActions(env, Tail.createValue(tail), res, false);
            }
            return res;
        }

        /// <summary>
        /// A tail without an identifier proposes a new value parameter named "vparam"; name
        /// deduplication later makes it unique.
        /// </summary>
        private static string getValueParamName(TailIdent ident)
        {
            string res;
            if (ident.isNone()) {
                res = "vparam";
            }
            else {
                if (!ident.isIdent()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = ident.asIdent().getIdent();
            }
            return res;
        }

        /// <summary>
        /// A value clipboard gives exactly one remapper, keyed by the fixed clipboard parameter
        /// name and labelled "value", whose actions come from the context at the place.
        /// </summary>
        public static DataRemapperArray getRemappersForValue(UserdefERSchema schema, ReportSchema report, RSPlace place, ValueClipboardExt clipboard, bool special)
        {
            DataContext context = getDataContextAtPlace(report, place);
            DataRemapperArray res = DataRemapperArray.EMPTY;
            ValueTail valueTail = clipboard.getTail();
            res = res.add(DataRemapper.create(getVKey(getValueClipParamName()), "value", getRefKind(valueTail), getAvailableActions(valueTail, schema.getEr(), context, special)));
            DataRemapperArray filtered = filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), res);
            return filtered;
        }

        /// <summary>
        /// Offers a link to each report value parameter whose declared type matches both the tail's
        /// data type and whether it is a list.
        /// </summary>
        private static RemapperActionArray prepareLinkToVParamActions(ValueTail type, RSQueryValueParams vParams)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            RSQueryValueParams.Entry[] allParams = vParams.getAll();
            for (int i = 0; i < allParams.Length; ++i) {
                if (DatatypeComparator.isMatchingParamType(allParams[i].value, ParamDataType.create(type.getTailType(), type.getIsList()))) {
                    EnvRefKind ernd = EnvRefKind.createParam(allParams[i].key);
                    res = res.add(RemapperAction.mkLinkToValue(ernd, EnvIdent.createIdent(allParams[i].key)));
                }
            }
            return res;
        }

        /// <summary>
        /// Walks the stack with the same local addressing as the entity defaults, (i, 0) for each
        /// level's main item and (i, 1 + j) for its extra items, and keeps the values whose type
        /// matches.
        /// </summary>
        private static RemapperActionArray prepareLinkToVRefActions(DataType type, EnvStack stack)
        {
            RemapperActionArray res = RemapperActionArray.EMPTY;
            for (int i = 0; i < stack.size(); ++i) {
                EnvStackItem envItem = stack.get(i);
                res = addLinkToVRefAction(type, res, envItem.getItem(), EnvRefKind.mkLocal(i, 0), envItem.getIdent());
                EnvItems envItems = envItem.getItems();
                for (int j = 0; j < envItems.size(); ++j) {
                    res = addLinkToVRefAction(type, res, envItems.get(j), EnvRefKind.mkLocal(i, 1 + j), envItem.getIdent());
                }
            }
            return res;
        }

        private static RemapperActionArray addLinkToVRefAction(DataType type, RemapperActionArray res, EnvItem item, EnvRefKind @ref, EnvIdent ident)
        {
            if (isValueOfType(item, type)) {
                res = res.add(RemapperAction.mkLinkToValue(@ref, ident));
            }
            return res;
        }

        /// <summary>
        /// Entity items never match a value type. Value items match by data type, and any other
        /// item kind is a schema inconsistency.
        /// </summary>
        private static bool isValueOfType(EnvItem item, DataType type)
        {
            bool res;
            if (item.isEntity()) {
                res = false;
            }
            else {
                if (!item.isValue()) {
                    throw ManipErrors.inconsistentSchema();
                }
                res = DatatypeComparator.isMatchingType(type, item.asValue().getType());
            }
            return res;
        }

        public static string getValueClipParamName()
        {
            string res = "p";
            return res;
        }

        /// <summary>
        /// Builds the remapper for an existing report parameter in special mode, so all actions are
        /// ranked rather than filtered. Exactly one remapper is built, so index 0 always exists. It
        /// is keyed by the parameter's name, which the link's argument carries, as a pasted
        /// parameter's is (getEntKey); its entity's name may differ (Client of Klient).
        /// </summary>
        public static DataRemapper getRemapper(UserdefERSchema ufErSchema, RSSel curSel, ReportSchema report, string paramName, RSEntityParam param, UFNames ufn)
        {
            // The context comes from the current selection rather than from a paste place.
            DataContext context = getDataContext(report, SelHelper.getContext(curSel));
            bool special = true;
            bool isAttribute = false;
            // The synthetic tail is a parameter tail with a maximum of one row, so its normal
            // actions are variable actions.
            EntityTail tail = createTailForParam(param.getRef());
            RemapperActionArray actions = getAvailableActions(tail, ufErSchema, context, special, isAttribute, false, ufn);
            // The reference kind carries the parameter's title, unlike the base or variable kinds
            // used for pasted tails.
            DataRemapperArray res = filterUniqueRemapperNames(report.getEntityParams(), report.getValueParams(), DataRemapperArray.EMPTY.add(DataRemapper.create(getEntKey(paramName, tail.getIterate()), tail.getTailType().getEntityName(), RefKind.createParam(param.getTitle()), actions)));
            DataRemapper remapper = res.get(0);
            return remapper;
        }

        /// <summary>
        /// Builds a parameter-kind tail with no identifier, empty root and cut paths, a maximum of
        /// One, both boolean flags false and no search text.
        /// </summary>
        private static EntityTail createTailForParam(EntityRef entityToMap)
        {
            string searchText = null;
            EntityTail tail = EntityTail.create(TailKind.createParam(), TailIdent.createNone(), entityToMap, LinkPath.EMPTY, false, LinkPath.EMPTY, Qty.createOne(), false, searchText);
            return tail;
        }
    }
}
