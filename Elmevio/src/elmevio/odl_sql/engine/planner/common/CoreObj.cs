/*
 * Builds one SQL query core step by step for a query planner. It wraps a Core value together with
 * the schema (ODDL) and an AliasGen, and each operation derives a new Core through setters and
 * helper methods and stores it back in the single mutable field. Joins, filters, aggregate
 * extensions, hierarchy extensions and simple detail aggregates all go through that field. Once
 * the core is marked as grouped, joining, filtering or adding aggregates first wraps it in a
 * subcore. clearAggrExts later prunes filters and aggregate values that nothing references and
 * renumbers the tables that point at aggregate extensions.
 */
namespace elmevio.odl_sql.engine.planner.common
{
    using com.ms.vjsharp.cor;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using elmevio.odl.helpers;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.odl.intf.types.erschema;
    using elmevio.odl.intf.types.query;
    using elmevio.odl_sql.common;
    using elmevio.odl_sql.engine.planner.types;

    public class CoreObj
    {
        /// <summary>
        /// Schema used to resolve a link's target, whether a link is singular, and the SQL equality
        /// conditions behind a relation.
        /// </summary>
        private readonly ODDL oddl;
        /// <summary>
        /// Supplies table refs, aliases and value refs. wrap, createCopy and getSubcore pass this
        /// same instance on, so names generated through any of those objects come from one
        /// generator.
        /// </summary>
        private readonly AliasGen gen;
        /// <summary>
        /// Current query state. Every change builds a new Core through its setters or helper
        /// methods and reassigns it here.
        /// </summary>
        private Core core;

        private CoreObj(Core core, ODDL oddl, AliasGen gen)
        {
            this.core = core;
            this.oddl = oddl;
            this.gen  = gen;
        }

        /// <summary>
        /// The only way to construct a CoreObj, since the constructor is private; createEmpty,
        /// createCopy and getSubcore all go through it.
        /// </summary>
        public static CoreObj wrap(Core core, ODDL oddl, AliasGen gen)
        {
            var res = new CoreObj(core, oddl, gen);
            return res;
        }

        public virtual Core unwrap()
        {
            var res = this.core;
            return res;
        }

        /// <summary>
        /// Takes over another object's current Core. Its ODDL and AliasGen are ignored, so this
        /// object keeps its own.
        /// </summary>
        public virtual void set(CoreObj obj)
        {
            this.core = obj.unwrap();
        }

        public virtual ODDL getODDL()
        {
            var res = this.oddl;
            return res;
        }

        public override string ToString()
        {
            var res = new java.lang.StringBuffer().append("CoreObj[").append(this.core.ToString()).append("]").ToString();
            return res;
        }

        public virtual AliasGen getAliasGen()
        {
            var res = this.gen;
            return res;
        }

        /// <summary>
        /// Joins each link of the path in order, feeding each returned table ref into the next
        /// step. For a two-link path from t1, link A yields t2 and link B from t2 yields t3, which
        /// is returned. An empty path returns tblref unchanged.
        /// </summary>
        public virtual string joinSingular(string tblref, LinkPath path)
        {
            for (var i = 0; i < path.size(); i++)
            {
                tblref = this.joinSingularLink(tblref, path.get(i));
            }

            return tblref;
        }

        /// <summary>
        /// Path steps are always non-domain joins, so an existing singular join from the same table
        /// can be reused instead of added again.
        /// </summary>
        private string joinSingularLink(string tblref, RelLink link)
        {
            var ret = this.joinLink(link, tblref, false);
            return ret;
        }

        /// <summary>
        /// Adds the entity as an unrestricted domain table. A grouped core is wrapped first, so the
        /// new table sits outside the grouped result.
        /// </summary>
        public virtual string joinAll(EntityRef ent)
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            var ret = this.addDBTable(ent, DbTableKind.createAll(), false, true);
            return ret;
        }

        /// <summary>
        /// Same as joinAll, but the new table carries the condition in its kind.
        /// </summary>
        public virtual string joinWhere(EntityRef ent, CExpr condition)
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            var ret = this.addDBTable(ent, DbTableKind.createWhere(condition), false, true);
            return ret;
        }

        /// <summary>
        /// Joins a link's target entity and returns the target table ref. In a non-domain join at
        /// core level 0, a singular link already joined from tblRef is reused, so repeated
        /// navigation adds no duplicate table. Otherwise a new table is added, link columns are
        /// marked on both sides, and primary-key columns are marked on the target.
        /// </summary>
        public virtual string joinLink(RelLink link, int coreRef, string tblRef, bool domainTable)
        {
            string ttrefRef;
            if (!domainTable)
            {
                // tryFindDependant returns null for any coreRef other than 0, so only the top core
                // reuses joins.
                ttrefRef = this.tryFindDependant(coreRef, tblRef, link);
                if (ttrefRef != null)
                {
                    return ttrefRef;
                }
            }

            var singular = this.oddl.isSingular(link);
            // Wrapping happens after the reuse check, because a reused ref points into the current
            // core and must not be wrapped away.
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            var target = this.oddl.getTarget(link);
            var ent = EntityRefHelpers.tryGetEntity(target);
            // Only links whose target resolves to an entity can be joined; anything else raises an
            // error.
            if (ent == null)
            {
                throw ODLSqlErr.err();
            }

            var ref1 = this.addDBTable(ent, DbTableKind.mkLink(coreRef, tblRef, link), singular, domainTable);
            // Source-side columns and dependants are recorded only when the source table is in
            // this core (level 0). The dependant is what lets a later call to tryFindDependant
            // reuse this join.
            if (coreRef == 0)
            {
                this.core = this.markLinkCols(this.core, tblRef, link, true);
                if (singular)
                {
                    this.addDependant(link, tblRef, ref1);
                }
            }

            // An iterating link also gets a hierarchy extension that describes the recursive step
            // from the new table.
            if (link.getIterate())
            {
                this.addHierarchyExt(ref1, tblRef, link);
            }

            this.core = this.markLinkCols(this.core, ref1, link, false);
            this.addPKMarks(ref1);
            ttrefRef = ref1;
            return ttrefRef;
        }

        /// <summary>
        /// Marks every primary-key column of the table as used, looked up through TableInfo on the
        /// current core.
        /// </summary>
        private void addPKMarks(string tblRef)
        {
            var tblInfo = new TableInfo(this.oddl, this.core, tblRef);
            var size = tblInfo.getPkSize();
            for (var i = 0; i < size; i++)
            {
                var pkColumn = tblInfo.getPKColumn(i);
                this.core = CoreMethods.markColumn(this.core, tblRef, pkColumn);
            }
        }

        /// <summary>
        /// Registers a hierarchy extension keyed by the new table ref. Its signature is computed
        /// from the core without that table. Its core is a copy in which the table's kind is reset
        /// to All, dropping the link restriction, and the source-side link columns are marked on
        /// it. Only the extension list of this.core changes; the table itself keeps its link kind
        /// there.
        /// </summary>
        private void addHierarchyExt(string tblRef, string linkSrcTblRef, RelLink link)
        {
            var core = this.core;
            var hExts = this.core.getHierarchyExts();
            var sig = CoreHelpers.getCoreSig(CoreHelpers.removeTable(core, tblRef));
            var tablesInCore = core.getTables();
            var tableInfo = CoreHelpers.findTable(tablesInCore, tblRef);
            // Only DbTable sources can be re-kinded here; asDBTable throws for any other source.
            tableInfo = tableInfo.setSource(CTableSource.createDbTable(this.asDBTable(tableInfo.getSource()).setKind(DbTableKind.createAll())));
            tablesInCore = CoreHelpers.setTable(tablesInCore, tblRef, tableInfo);
            core = core.setTables(tablesInCore);
            core = this.markLinkCols(core, tblRef, link, true);
            var hExt = CoreHierarchyExt.create(tblRef, sig, core, TblColAliases.EMPTY, ExportedHExprs.EMPTY);
            hExts  = hExts.add(hExt);
            this.core = this.core.setHierarchyExts(hExts);
        }

        /// <summary>
        /// Returns the source as a DbTable or throws. A subcore, function or aggregate source
        /// raises ODLSqlErr, while an unknown kind raises Err.errM.
        /// </summary>
        private DbTable asDBTable(CTableSource source)
        {
            DbTable ref1;
            if (source.isDbTable())
            {
                ref1 = source.asDbTable();
            }
            else
            {
                if (!source.isSubcore() && !source.isFunction() && !source.isAggrExt())
                {
                    throw Err.errM(source);
                }

                throw ODLSqlErr.err();
            }

            return ref1;
        }

        /// <summary>
        /// Appends a (link, target ref) dependant to the source table, so a later singular join
        /// over an equal link can be found by tryFindDependant.
        /// </summary>
        private void addDependant(RelLink link, string srcTblRef, string tgtTblRef)
        {
            var tableInfo = CoreHelpers.findTable(this.core.getTables(), srcTblRef);
            var dependants = tableInfo.getDependants();
            dependants = dependants.add(CTableDep.create(link, tgtTblRef));
            tableInfo = tableInfo.setDependants(dependants);
            this.core = this.core.setTables(CoreHelpers.setTable(this.core.getTables(), srcTblRef, tableInfo));
        }

        private string tryFindDependant(int coreRef, string tblRef, RelLink link)
        {
            var tReturn = coreRef == 0 ? this.tryFindDependant(tblRef, link) : null;
            return tReturn;
        }

        /// <summary>
        /// Linear search over the table's dependants, using eq on the link. Returns the first
        /// match's table ref, or null if there is none.
        /// </summary>
        private string tryFindDependant(string tblRef, RelLink link)
        {
            var tableInfo = CoreHelpers.findTable(this.core.getTables(), tblRef);
            var dependants = tableInfo.getDependants();
            var size = dependants.size();
            for (var i = 0; i < size; i++)
            {
                var cTableDep = dependants.get(i);
                if (cTableDep.getLink().eq(link))
                {
                    var text = cTableDep.getTblRef();
                    return text;
                }
            }

            return null;
        }

        /// <summary>
        /// Marks, on table tblRef of the given core, each column that the link uses on the chosen
        /// side, and returns the updated core without storing it.
        /// </summary>
        private Core markLinkCols(Core core, string tblRef, RelLink link, bool src)
        {
            Columns linkColumn;
            if (src)
            {
                linkColumn = this.getLinkColumns(link, true);
            }
            else
            {
                linkColumn = this.getLinkColumns(link, false);
            }

            var size = linkColumn.size();
            for (var i = 0; i < size; i++)
            {
                var column = linkColumn.get(i);
                core = CoreMethods.markColumn(core, tblRef, column);
            }

            return core;
        }

        /// <summary>
        /// Each relation condition is an equality between col1 and col2. The source side takes col1
        /// when the link runs forward and col2 when it runs backward. For the target side the flag
        /// is flipped (xor with true), so a forward link yields col2.
        /// </summary>
        private Columns getLinkColumns(RelLink link, bool src)
        {
            var forward = true;
            var conds = this.oddl.getRelSql(link).getConds();
            var forward1 = link.getForward();
            if (!src)
            {
                forward1 ^= forward;
            }

            var columns = Columns.EMPTY;
            var size = conds.size();
            for (var i = 0; i < size; i++)
            {
                var eqCond = conds.get(i);
                columns = columns.add(forward1 ? eqCond.getCol1() : eqCond.getCol2());
            }

            return columns;
        }

        /// <summary>
        /// Adds the entity as a parameter table, neither singular nor domain. Unlike the other
        /// joins, it does not check for grouping first.
        /// </summary>
        public virtual string addEntityParam(EntityRef ent, ParamIdents idents)
        {
            var ret = this.addDBTable(ent, DbTableKind.createParam(idents), false, false);
            return ret;
        }

        /// <summary>
        /// Appends a table with a fresh ref and alias, no selected columns and no dependants. It
        /// returns the ref, which callers use to address the table.
        /// </summary>
        private string addDBTable(EntityRef ent, DbTableKind kind, bool singular, bool domainTable)
        {
            var tblRef = this.gen.genTblRef();
            var alias = this.gen.genAlias();
            var cTableSource = CTableSource.mkDbTable(ent, alias, kind, Columns.EMPTY, singular, domainTable);
            var cTable = CTable.create(tblRef, ent, cTableSource, CTableDeps.EMPTY, false);
            this.core = this.core.setTables(this.core.getTables().add(cTable));
            return tblRef;
        }

        /// <summary>
        /// Joins from a table of this core, so core level 0 is used.
        /// </summary>
        public virtual string joinLink(RelLink link, string tblRef, bool domainLink)
        {
            var ret = this.joinLink(link, 0, tblRef, domainLink);
            return ret;
        }

        public virtual void markAttr(string tblref, AttrRef attr)
        {
            this.core = CoreMethods.markAttr(this.core, tblref, attr, this.oddl);
        }

        public virtual void markVal(string valref)
        {
        }

        /// <summary>
        /// Starts from CoreMethods.mkEmptyCore with the given schema and generator.
        /// </summary>
        public static CoreObj createEmpty(ODDL oddl, AliasGen gen)
        {
            var ret = wrap(CoreMethods.mkEmptyCore(), oddl, gen);
            return ret;
        }

        /// <summary>
        /// Appends to the filter list. A grouped core is wrapped first, so the filter applies to
        /// the grouped result instead of changing the grouping.
        /// </summary>
        public virtual void addFilter(CExpr expr)
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            this.core = this.core.setFilters(this.core.getFilters().add(expr));
        }

        /// <summary>
        /// Wraps the current core as a subcore under a newly generated alias. The result counts as
        /// ungrouped, so the checks above run only once per grouping.
        /// </summary>
        private void turnIntoSubcore()
        {
            this.core = CoreMethods.turnIntoSubcore(this.core, this.oddl, this.gen.genAlias());
        }

        /// <summary>
        /// Returns a fresh CoreInfo over the core as it is now; later changes replace this.core and
        /// are not seen by it.
        /// </summary>
        public virtual CoreInfo getInfo()
        {
            var res = new CoreInfo(this.oddl, this.core);
            return res;
        }

        public virtual GBItemRefs generateGroupItemRefs(CGroupByItems gbItems)
        {
            var ret = this.genGBItemRefs(gbItems);
            return ret;
        }

        /// <summary>
        /// refs must match gbItems index by index, as produced by generateGroupItemRefs. Each
        /// expression item becomes a grouped value under its ref. Link items are skipped because
        /// their ref is the table ref that already exists. Any other item kind throws.
        /// </summary>
        public virtual void addGroupItemRefs(GBItemRefs refs, CGroupByItems gbItems)
        {
            for (var i = 0; i < gbItems.size(); i++)
            {
                var gbItem = gbItems.get(i);
                if (gbItem.isExpr())
                {
                    var expr = gbItem.asExpr();
                    var type = ExprTypes.getType(expr);
                    var cValueKind = CValueKind.mkExpr(expr, CExprValueKind.createGroup());
                    var cValue = CValue.create(refs.get(i), type, true, cValueKind);
                    this.core = this.core.setValues(this.core.getValues().add(cValue));
                }
                else
                {
                    if (gbItem.isLink())
                    {
                        continue;
                    }

                    throw Err.errM(gbItem);
                }
            }
        }

        /// <summary>
        /// Always wraps the current core first, even if it is not grouped yet. It then narrows the
        /// signature to the given one extended with the group items, and clears dependants so no
        /// later join reuses a table from before grouping. Finally it flags the core as grouped, so
        /// the next join or filter wraps again.
        /// </summary>
        public virtual void groupCore(GBItemRefs refs, CGroupByItems gbItems, CoreSig sig)
        {
            this.turnIntoSubcore();
            sig = CoreHelpers.extendSig(sig, gbItems, refs);
            this.core = CoreMethods.narrowSig(this.core, sig);
            this.core = CoreMethods.clearDependantsInfo(this.core);
            this.core = this.core.setIsGroupped(true);
        }

        /// <summary>
        /// Expression items get a new value ref and link items reuse their table ref. For items
        /// (expr, link over t4), the result is (a new value ref, t4).
        /// </summary>
        private GBItemRefs genGBItemRefs(CGroupByItems gbItems)
        {
            var gbItemRefs = GBItemRefs.EMPTY;
            var size = gbItems.size();
            for (var i = 0; i < size; i++)
            {
                if (gbItems.get(i).isExpr())
                {
                    gbItemRefs = gbItemRefs.add(this.gen.genValRef());
                }
                else if (gbItems.get(i).isLink())
                {
                    gbItemRefs = gbItemRefs.add(gbItems.get(i).asLink().getTbl());
                }
                else
                {
                    throw Err.errM(gbItems.get(i));
                }
            }

            return gbItemRefs;
        }

        /// <summary>
        /// Gives aggregate additions an ungrouped core to work on by wrapping a grouped one; does
        /// nothing otherwise.
        /// </summary>
        public virtual void clearForAggr()
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }
        }

        /// <summary>
        /// The copy starts from the same Core value and shares the ODDL and AliasGen. Later changes
        /// on either object reassign only its own field.
        /// </summary>
        public virtual CoreObj createCopy()
        {
            var ret = wrap(this.unwrap(), this.oddl, this.gen);
            return ret;
        }

        public virtual CoreSig getSig()
        {
            var coreSig = CoreHelpers.getCoreSig(this.unwrap());
            return coreSig;
        }

        /// <summary>
        /// Adds a normal aggregate, such as SUM of expr, over the group described by forExpr, and
        /// returns the value ref that holds the result.
        /// </summary>
        public virtual string addAggrExt(Core core2, CExpr expr, AggrFunction aggrFunc, ForExpr forExpr, CEnv aggrEnv)
        {
            var cAggrExprBodyBody = CAggrExprBody.mkNormal(aggrFunc, expr);
            var tstringNormal = this.addAggrExt(core2, cAggrExprBodyBody, forExpr, aggrEnv);
            return tstringNormal;
        }

        /// <summary>
        /// Keeps one aggregate extension per ForExpr (compared with eq). For a new ForExpr it
        /// creates an extension with the current signature and a fresh alias, and adds a table that
        /// points at it by index. For an existing one it replaces the extension's core with core2.
        /// In both cases it appends the aggregate expression under a new value ref and registers
        /// that ref as an aggrExt value.
        /// </summary>
        private string addAggrExt(Core core2, CAggrExprBody aggrExprBody, ForExpr forExpr, CEnv aggrEnv)
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            var existingExt = this.findAggrExt(forExpr);
            CoreAggrExt coreAggrExt = null;
            CoreSig sig;
            if (existingExt == -1)
            {
                // The signature is taken before the aggregate table is added, so it describes only
                // the tables already joined.
                sig = this.getSig();
                coreAggrExt = CoreAggrExt.create(forExpr, aggrEnv, sig, core2, CAggrExprs.EMPTY, this.gen.genAlias());
            }
            else
            {
                coreAggrExt = this.core.getAggrExts().get(existingExt);
                coreAggrExt = coreAggrExt.setCore(core2);
            }

            var tstring = this.gen.genValRef();
            var cAggrExpr = CAggrExpr.create(tstring, CoreHelpers.genAlias(coreAggrExt), aggrExprBody);
            var aggrExpr = coreAggrExt.getAggrExpr();
            aggrExpr = aggrExpr.add(cAggrExpr);
            coreAggrExt = coreAggrExt.setAggrExpr(aggrExpr);
            string text;
            if (existingExt == -1)
            {
                this.core = this.core.setAggrExts(this.core.getAggrExts().add(coreAggrExt));
                text = this.gen.genTblRef();
                var tables = this.core.getTables();
                // The table gets an empty entity name and refers to the extension by its position.
                // That is size-1, since the extension was appended on the line just above.
                tables = tables.add(CTable.create(text, EntityRef.create(""), CTableSource.createAggrExt(this.core.getAggrExts().size() - 1), CTableDeps.EMPTY, false));
                this.core = this.core.setTables(tables);
            }
            else
            {
                this.core = this.core.setAggrExts(this.core.getAggrExts().put(existingExt, coreAggrExt));
            }

            var cValue = CValue.create(tstring, this.evalAggrType(aggrExprBody), false, CValueKind.createAggrExt());
            this.core = this.core.setValues(this.core.getValues().add(cValue));
            return tstring;
        }

        /// <summary>
        /// Returns the index of the first extension whose base ForExpr equals expr, or -1 if there
        /// is none.
        /// </summary>
        private int findAggrExt(ForExpr expr)
        {
            var aggrExts = this.core.getAggrExts();
            var size = aggrExts.size();
            for (var i = 0; i < size; i++)
            {
                if (aggrExts.get(i).getBaseForExpr().eq(expr))
                {
                    return i;
                }
            }

            return -1;
        }

        public virtual CoreAggrExt tryFindAggrExt(ForExpr expr)
        {
            var ext = this.findAggrExt(expr);
            CoreAggrExt aggrExt;
            if (ext == -1)
            {
                aggrExt = null;
            }
            else
            {
                aggrExt = this.core.getAggrExts().get(ext);
            }

            return aggrExt;
        }

        /// <summary>
        /// A count is always Integer. A normal aggregate's type comes from ExprTypes based on the
        /// operator and its argument. Any other body kind throws.
        /// </summary>
        private DataType evalAggrType(CAggrExprBody body)
        {
            DataType dataType;
            if (body.isNormal())
            {
                var aggr = body.asNormal();
                dataType = ExprTypes.evalAggrType(aggr.getAggrOp(), aggr.getExpr());
            }
            else if (body.isCount())
            {
                dataType = DataType.createInteger();
            }
            else
            {
                throw Err.errM(body);
            }

            return dataType;
        }

        /// <summary>
        /// Same path as addAggrExt, but with a count body, so the value is typed Integer.
        /// </summary>
        public virtual string addCountAggrExt(Core core2, ForExpr expr, CEnv aggrEnv)
        {
            var tstring = this.addAggrExt(core2, CAggrExprBody.createCount(), expr, aggrEnv);
            return tstring;
        }

        /// <summary>
        /// Order matters. Filters are pruned first, using every aggregate value as it stands. If
        /// the values were removed first, filters that refer to dropped values would no longer be
        /// detected and would stay.
        /// </summary>
        public virtual void clearAggrExts()
        {
            this.removeExpensiveFilters();
            this.removeAggrExtsValues();
        }

        /// <summary>
        /// Keeps expression, parameter, subcore, hierarchy and simple-aggregate values, and keeps
        /// aggrExt values only when some expression refers to them. Each extension keeps only its
        /// referenced aggregate expressions, and an extension left with none is dropped. changeMap
        /// records old index to new index, and the aggregate tables are then re-pointed to match.
        /// </summary>
        private void removeAggrExtsValues()
        {
            var usedRefs = this.getUsedRefs();
            var aggrExts = this.core.getAggrExts();
            var eoCoreAggrExts = CoreAggrExts.EMPTY;
            var values = this.core.getValues();
            var newValues = CValues.EMPTY;
            var changeMap = SpecialTableChangeMap.EMPTY;
            var sizeValues = values.size();
            for (var i = 0; i < sizeValues; i++)
            {
                var cValue = values.get(i);
                var kind = cValue.getKind();
                if (kind.isExpr() || kind.isParam() || kind.isSubcore() || kind.isHierarchyExt() || kind.isSimpleDetailAggr())
                {
                    newValues = newValues.add(cValue);
                }
                else if (kind.isAggrExt())
                {
                    if (usedRefs.hasKey(cValue.getKey()))
                    {
                        changeMap = changeMap.put(TableIdxChange.create("" + i, eoCoreAggrExts.size() - 1));
                        newValues = newValues.add(cValue);
                    }
                }
                else
                {
                    throw Err.errM(kind);
                }
            }

            var sizeAggrs = aggrExts.size();
            for (var j = 0; j < sizeAggrs; j++)
            {
                var coreAggrExt = aggrExts.get(j);
                // Extension j survives only if at least one of its expressions is still used. With
                // extensions [e0, e1] where only e1 is used, the map holds "1" -> 0.
                var removedExprs = this.removeCAggrExprs(usedRefs, coreAggrExt);
                if (removedExprs.size() > 0)
                {
                    coreAggrExt = coreAggrExt.setAggrExpr(removedExprs);
                    eoCoreAggrExts = eoCoreAggrExts.add(coreAggrExt);
                    changeMap = changeMap.put(TableIdxChange.create("" + j, eoCoreAggrExts.size() - 1));
                }
            }

            this.core = this.core.setValues(newValues);
            this.core = this.core.setAggrExts(eoCoreAggrExts);
            // Tables must be corrected after the extension list is compacted, because their
            // aggregate sources hold positions in that list.
            this.core = this.core.setTables(this.correctSpecialTables(this.core.getTables(), changeMap));
        }

        /// <summary>
        /// Keeps the extension's expressions whose value ref is in usedRefs, preserving their
        /// order. The result can be empty.
        /// </summary>
        private CAggrExprs removeCAggrExprs(UsedRefs usedRefs, CoreAggrExt ext)
        {
            var aggrExprs = CAggrExprs.EMPTY;
            var aggrs = ext.getAggrExpr();
            var size = aggrs.size();
            for (var i = 0; i < size; i++)
            {
                var expr = aggrs.get(i);
                if (usedRefs.hasKey(expr.getValref()))
                {
                    aggrExprs = aggrExprs.add(expr);
                }
            }

            return aggrExprs;
        }

        /// <summary>
        /// Collects the keys of all aggrExt and simple-detail-aggregate values; these are the
        /// values that filters must not depend on. Any value kind that is not listed throws.
        /// </summary>
        private UsedRefs getAggrExtsValues()
        {
            var usedRefs = UsedRefs.EMPTY;
            var values = this.core.getValues();
            var size = values.size();
            for (var i = 0; i < size; i++)
            {
                var cValue = values.get(i);
                var kind = cValue.getKind();
                if (kind.isExpr() || kind.isParam() || kind.isSubcore() || kind.isHierarchyExt())
                {
                    continue;
                }

                if (kind.isAggrExt() || kind.isSimpleDetailAggr())
                {
                    usedRefs = usedRefs.put(cValue.getKey(), cValue.getKey());
                }
                else
                {
                    throw Err.errM(kind);
                }
            }

            return usedRefs;
        }

        /// <summary>
        /// Rewrites each filter without aggregate-dependent parts. A filter that cannot be reduced
        /// that way is dropped entirely.
        /// </summary>
        private void removeExpensiveFilters()
        {
            var usedRefs = this.getAggrExtsValues();
            var exprs = this.core.getFilters();
            var newExprs = CExprs.EMPTY;
            var size = exprs.size();
            for (var i = 0; i < size; i++)
            {
                var expr = exprs.get(i);
                expr = this.tryRemoveExpensiveExprs(expr, usedRefs, false, false);
                if (expr != null)
                {
                    newExprs = newExprs.add(expr);
                }
            }

            this.core = this.core.setFilters(newExprs);
        }

        /// <summary>
        /// Returns the expression with its aggregate-dependent parts removed, or null if it must
        /// go. not tracks whether the position is under an odd number of NOTs. all forces every
        /// operand to be kept or the whole operand list to be rejected. Constants, attributes,
        /// entity tests and hierarchy tests are kept. A value is dropped if its ref is in toRemove.
        /// Aggregates, subqueries, EXISTS, counts and many-comparisons are always dropped.
        /// </summary>
        private CExpr tryRemoveExpensiveExprs(CExpr expr, UsedRefs toRemove, bool not, bool all)
        {
            CExpr ret;
            if (expr.isConst() || expr.isAttr() || expr.isEntityEq() || expr.isHierarchy())
            {
                ret = expr;
            }
            else if (expr.isSimple())
            {
                expr = this.tryRemoveExpensiveExprs(expr.asSimple(), toRemove, not, all);
                if (expr == null)
                {
                    ret = null;
                }
                else
                {
                    ret = expr;
                }
            }
            else if (expr.isValue())
            {
                if (toRemove.hasKey(expr.asValue().getVal()))
                {
                    ret = null;
                }
                else
                {
                    ret = expr;
                }
            }
            else if (expr.isAggr() || expr.isSubquery() || expr.isExists() || expr.isCount() || expr.isCmpMany())
            {
                ret = null;
            }
            else
            {
                throw Err.errM(expr);
            }

            return ret;
        }

        /// <summary>
        /// Dispatches on the operator kind. A result of one operand under a non-unary operator is
        /// collapsed to that operand. For example, AND(a&gt;1, v=2) with v to be removed becomes
        /// just a&gt;1.
        /// </summary>
        private CExpr tryRemoveExpensiveExprs(SimpleCExpr expr, UsedRefs toRemove, bool not, bool all)
        {
            var exprs = expr.getExprs();
            var op = expr.getOp();
            var unary = false;
            CExpr retExpr;
            if (op.isUnary())
            {
                unary = true;
                exprs = this.tryRemoveUnaryExpensiveExprs(exprs, op.asUnary(), toRemove, not, all);
            }
            else if (op.isBinary())
            {
                exprs = this.tryRemoveBinaryExpensiveExprs(exprs, op.asBinary(), toRemove, not, all);
            }
            else
            {
                // Multi operators are dropped entirely, while MultiAnd is pruned like a binary
                // AND.
                if (op.isMulti())
                {
                    retExpr = null;
                    return retExpr;
                }

                if (op.isMultiAnd())
                {
                    // Dropping a conjunct widens a condition only in a positive position. Under a
                    // negation, or inside an operand that must stay whole, every conjunct has to
                    // survive.
                    if (not || all)
                    {
                        exprs = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
                    }
                    else
                    {
                        exprs = this.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
                    }
                }
                else
                {
                    throw Err.errM(op);
                }
            }

            if (exprs == null)
            {
                retExpr = null;
            }
            else if (!unary && exprs.size() == 1)
            {
                retExpr = exprs.get(0);
            }
            else
            {
                expr    = expr.setExprs(exprs);
                retExpr = CExpr.createSimple(expr);
            }

            return retExpr;
        }

        /// <summary>
        /// Arithmetic, comparison, string and date operators need all their operands, so all is set
        /// to true below them. AND may shed operands in a positive position. OR may shed operands
        /// only under a negation, since NOT(a OR b) equals NOT a AND NOT b. Any other binary kind
        /// throws.
        /// </summary>
        private CExprs tryRemoveBinaryExpensiveExprs(CExprs exprs, BinaryExprKind kind, UsedRefs toRemove, bool not, bool all)
        {
            CExprs ret;
            if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isNvl() || kind.isCmp() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd())
            {
                ret = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not, true);
            }
            else
            {
                if (kind.isAnd())
                {
                    if (not || all)
                    {
                        exprs = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
                    }
                    else
                    {
                        exprs = this.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
                    }
                }
                else if (kind.isOr())
                {
                    if (not && !all)
                    {
                        exprs = this.tryRemoveSomeExpensiveExprs(exprs, toRemove, not, all);
                    }
                    else
                    {
                        exprs = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not, all);
                    }
                }
                else
                {
                    throw Err.errM(kind);
                }

                ret = exprs;
            }

            return ret;
        }

        /// <summary>
        /// Unary functions need their operand intact. NOT flips the negation flag for its operand.
        /// Any other unary kind throws.
        /// </summary>
        private CExprs tryRemoveUnaryExpensiveExprs(CExprs exprs, UnaryExprKind kind, UsedRefs toRemove, bool not, bool all)
        {
            var forward = true;
            CExprs ret;
            if (kind.isNeg() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isIsNull() || kind.isStrLen() || kind.isDatePart() || kind.isExtractDate() || kind.isExtractTime())
            {
                ret = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not, true);
            }
            else if (kind.isNot())
            {
                ret = this.tryRemoveAllExpensiveExprs(exprs, toRemove, not ^ forward, all);
            }
            else
            {
                throw Err.errM(kind);
            }

            return ret;
        }

        /// <summary>
        /// Keeps the operands that survive. Returns null when none do, so the parent drops the
        /// whole expression.
        /// </summary>
        private CExprs tryRemoveSomeExpensiveExprs(CExprs exprs, UsedRefs toRemove, bool neg, bool all)
        {
            var newExprs = CExprs.EMPTY;
            var size = exprs.size();
            for (var i = 0; i < size; i++)
            {
                var expr = this.tryRemoveExpensiveExprs(exprs.get(i), toRemove, neg, all);
                if (expr != null)
                {
                    newExprs = newExprs.add(expr);
                }
            }

            CExprs ret;
            if (newExprs.size() > 0)
            {
                ret = newExprs;
            }
            else
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Returns null as soon as any operand is dropped, so the operand list is kept whole or not
        /// at all. An empty input also gives null.
        /// </summary>
        private CExprs tryRemoveAllExpensiveExprs(CExprs exprs, UsedRefs toRemove, bool neg, bool all)
        {
            var newExprs = CExprs.EMPTY;
            var size = exprs.size();
            for (var i = 0; i < size; i++)
            {
                var expr = this.tryRemoveExpensiveExprs(exprs.get(i), toRemove, neg, all);
                if (expr == null)
                {
                    return null;
                }

                newExprs = newExprs.add(expr);
            }

            CExprs ret;
            if (newExprs.size() > 0)
            {
                ret = newExprs;
            }
            else
            {
                ret = null;
            }

            return ret;
        }

        /// <summary>
        /// Rebuilds the table list in the same order, passing each table through correct.
        /// </summary>
        private CTables correctSpecialTables(CTables tables, SpecialTableChangeMap changeMap)
        {
            var all = CTables.EMPTY;
            var size = tables.size();
            for (var i = 0; i < size; i++)
            {
                var table = tables.get(i);
                all = all.add(this.correct(table, changeMap));
            }

            return all;
        }

        /// <summary>
        /// Re-points an aggregate table to its extension's new index, or to -1 when its extension
        /// was removed. Tables of any other source kind are returned unchanged, and an unknown
        /// source kind throws.
        /// </summary>
        private CTable correct(CTable table, SpecialTableChangeMap changeMap)
        {
            var source = table.getSource();
            CTable ret;
            if (source.isDbTable() || source.isSubcore() || source.isFunction())
            {
                ret = table;
            }
            else if (source.isAggrExt())
            {
                var index = source.asAggrExt();
                var change = changeMap.tryGet("" + index);
                if (change == null)
                {
                    ret = table.setSource(CTableSource.createAggrExt(-1));
                }
                else
                {
                    ret = table.setSource(CTableSource.createAggrExt(change.getDstidx()));
                }
            }
            else
            {
                throw Err.errM(source);
            }

            return ret;
        }

        /// <summary>
        /// Gathers the value refs that a function table's arguments or an expression-kind value
        /// refer to. Filters are not scanned here.
        /// </summary>
        private UsedRefs getUsedRefs()
        {
            var usedRefs = UsedRefs.EMPTY;
            var tables = this.core.getTables();
            var size = tables.size();
            for (var i = 0; i < size; i++)
            {
                var source = tables.get(i).getSource();
                if (source.isDbTable() || source.isSubcore() || source.isAggrExt())
                {
                    continue;
                }

                if (source.isFunction())
                {
                    usedRefs = this.concat(usedRefs, this.getUsedRefs(source.asFunction().getArgs()));
                }
                else
                {
                    throw Err.errM(source);
                }
            }

            usedRefs = this.concat(usedRefs, this.getUsedRefs(this.core.getValues()));
            return usedRefs;
        }

        private UsedRefs getUsedRefs(CValues values)
        {
            var usedRefs = UsedRefs.EMPTY;
            var size = values.size();
            for (var i = 0; i < size; i++)
            {
                var kind = values.get(i).getKind();
                if (kind.isExpr())
                {
                    usedRefs = this.concat(usedRefs, this.getUsedRefs(kind.asExpr().getExpr()));
                }
                else
                {
                    if (kind.isParam() || kind.isSubcore() || kind.isAggrExt() || kind.isHierarchyExt() || kind.isSimpleDetailAggr())
                    {
                        continue;
                    }

                    throw Err.errM(kind);
                }
            }

            return usedRefs;
        }

        /// <summary>
        /// Merges newRefs into refs and returns the result. An entry from newRefs replaces an
        /// existing entry with the same key.
        /// </summary>
        private UsedRefs concat(UsedRefs refs, UsedRefs newRefs)
        {
            var getAll = newRefs.getAll();
            foreach (var entry in getAll)
            {
                refs = refs.put(entry.key, entry.value);
            }

            return refs;
        }

        /// <summary>
        /// coreRef counts how many aggregate or subquery levels the walk is inside. A value counts
        /// only when its core level equals coreRef. At the top this is 0, so in v0 + AGG(v1) only
        /// v0 counts here if v1 belongs to the inner level. The right side of a many-comparison is
        /// one level deeper than its left side. EXISTS and count add nothing, and a hierarchy path
        /// contributes only through its path element.
        /// </summary>
        private UsedRefs getUsedRefs(CExpr expr, int coreRef)
        {
            var usedRefs = UsedRefs.EMPTY;
            UsedRefs tReturn;
            if (expr.isConst() || expr.isAttr() || expr.isEntityEq() || expr.isExists() || expr.isCount())
            {
            }
            else if (expr.isSimple())
            {
                var exprs = expr.asSimple().getExprs();
                for (var i = 0; i < exprs.size(); i++)
                {
                    usedRefs = this.concat(usedRefs, this.getUsedRefs(exprs.get(i), coreRef));
                }
            }
            else if (expr.isValue())
            {
                var cValExpr = expr.asValue();
                if (cValExpr.getCore() == coreRef)
                {
                    usedRefs = UsedRefs.EMPTY.put(expr.asValue().getVal(), "");
                }
            }
            else if (expr.isAggr())
            {
                usedRefs = this.getUsedRefs(expr.asAggr().getExpr(), coreRef + 1);
            }
            else if (expr.isSubquery())
            {
                usedRefs = this.getUsedRefs(expr.asSubquery().getExpr(), coreRef + 1);
            }
            else if (expr.isCmpMany())
            {
                var cmpMany = expr.asCmpMany();
                usedRefs = this.getUsedRefs(cmpMany.getLeft(), coreRef);
                usedRefs = this.concat(usedRefs, this.getUsedRefs(cmpMany.getRight(), coreRef + 1));
            }
            else if (expr.isHierarchy())
            {
                var cHierarchyExpr = expr.asHierarchy();
                if (cHierarchyExpr.isPath())
                {
                    usedRefs = this.getUsedRefs(cHierarchyExpr.asPath().getPathElem(), coreRef);
                }
                else if (!cHierarchyExpr.isLevel())
                {
                    throw Err.errM(cHierarchyExpr);
                }
            }
            else
            {
                throw Err.errM(expr);
            }

            tReturn = usedRefs;
            return tReturn;
        }

        private UsedRefs getUsedRefs(CExpr expr)
        {
            var usedRefs = this.getUsedRefs(expr, 0);
            return usedRefs;
        }

        private UsedRefs getUsedRefs(CExprs exprs)
        {
            var usedRefsAll = UsedRefs.EMPTY;
            var size = exprs.size();
            for (var i = 0; i < size; i++)
            {
                usedRefsAll = this.concat(usedRefsAll, this.getUsedRefs(exprs.get(i)));
            }

            return usedRefsAll;
        }

        /// <summary>
        /// Adds a table-valued function under a new table ref and alias. The table's entity name is
        /// taken from the function's name. A grouped core is wrapped first.
        /// </summary>
        public virtual string joinFunc(CUserFunc func)
        {
            if (this.core.getIsGroupped())
            {
                this.turnIntoSubcore();
            }

            var text = this.gen.genTblRef();
            var alias = this.gen.genAlias();
            var cTableSource = CTableSource.mkFunction(func.getName(), alias, func.getArgs(), Columns.EMPTY);
            var cTable = CTable.create(text, EntityRef.create(func.getName().getFn()), cTableSource, CTableDeps.EMPTY, false);
            this.core = this.core.setTables(this.core.getTables().add(cTable));
            return text;
        }

        /// <summary>
        /// Replaces the current core directly, without any wrapping or checks.
        /// </summary>
        public virtual void changeCore(Core core)
        {
            this.core = core;
        }

        public virtual CoreHierarchyExt tryGetHierarchyExt(string tbl)
        {
            var hierarchyExt = CoreHelpers.tryGetHierarchyExt(this.core, tbl);
            return hierarchyExt;
        }

        public virtual void setHierarchyExt(CoreHierarchyExt hExt)
        {
            this.core = CoreHelpers.setHierarchyExt(this.core, hExt);
        }

        /// <summary>
        /// Exports the hierarchy expression from the extension under a new value ref, with an alias
        /// derived from the extension. It then registers that ref as a hierarchy value whose type
        /// comes from the expression, and returns the ref.
        /// </summary>
        public virtual string addHierarchyExpr(CoreHierarchyExt hExt, HierarchyCExpr expr)
        {
            var valRef = this.gen.genValRef();
            var exportedValues = hExt.getExportedValues();
            exportedValues = exportedValues.add(ExportedHExpr.create(valRef, expr, CoreHelpers.genAlias(hExt, 0)));
            hExt = hExt.setExportedValues(exportedValues);
            this.core = CoreHelpers.setHierarchyExt(this.core, hExt);
            var cValue = CValue.create(valRef, ExprTypes.evalHierarchyType(expr), false, CValueKind.createHierarchyExt());
            this.core = this.core.setValues(this.core.getValues().add(cValue));
            return valRef;
        }

        /// <summary>
        /// Wraps the inner core of the current subcore with the same schema and generator. Changes
        /// to the wrapper do not reach this core until updateSubcore writes them back. Throws if
        /// there is no subcore.
        /// </summary>
        public virtual CoreObj getSubcore()
        {
            var subcore = this.doGetSubcore();
            var wcoreobj = wrap(subcore.getCore(), this.oddl, this.gen);
            return wcoreobj;
        }

        private Subcore doGetSubcore()
        {
            var subcore = this.core.tryGetSubcore();
            if (subcore == null)
            {
                throw ODLSqlErr.err();
            }

            return subcore;
        }

        /// <summary>
        /// Only a value expression is exported from the subcore; for any other expression the call
        /// does nothing.
        /// </summary>
        public virtual void updateSubcore(Core subcore, CExpr expr)
        {
            var cVal = this.tryAsValue(expr);
            if (cVal != null)
            {
                this.updateSubcore(subcore, cVal);
            }
        }

        /// <summary>
        /// Stores the new subcore core and gives the value a fresh alias among the subcore's value
        /// aliases. It then registers the same value ref in the outer core as a subcore value with
        /// its type.
        /// </summary>
        private void updateSubcore(Core subcore, ValCExpr valCExpr)
        {
            var core = this.doGetSubcore();
            core = core.setCore(subcore);
            var valAliases = core.getValAliases();
            valAliases = valAliases.add(ValAlias.create(valCExpr.getVal(), CoreHelpers.genAlias(valAliases)));
            core = core.setValAliases(valAliases);
            this.core = this.core.setSubcore(core);
            var cValue = this.core.getValues();
            cValue = cValue.add(CValue.create(valCExpr.getVal(), valCExpr.getType(), true, CValueKind.createSubcore(valCExpr.getVal())));
            this.core = this.core.setValues(cValue);
        }

        /// <summary>
        /// Returns the expression as a value expression, or null for any other known kind. An
        /// unknown kind throws.
        /// </summary>
        private ValCExpr tryAsValue(CExpr expr)
        {
            ValCExpr valCExpr;
            if (expr.isConst() || expr.isSimple() || expr.isAttr() || expr.isEntityEq() || expr.isAggr() || expr.isSubquery() || expr.isExists() || expr.isCount() || expr.isCmpMany() || expr.isHierarchy())
            {
                valCExpr = null;
            }
            else if (expr.isValue())
            {
                valCExpr = expr.asValue();
            }
            else
            {
                throw Err.errM(expr);
            }

            return valCExpr;
        }

        /// <summary>
        /// Adds a COUNT detail aggregate under a new value ref and registers it as an Integer
        /// value.
        /// </summary>
        public virtual string addSimpleCount()
        {
            var eoCoreSimpleDetailAggrs = this.core.getSimpleDetailAggrs();
            var valRef = this.gen.genValRef();
            eoCoreSimpleDetailAggrs = eoCoreSimpleDetailAggrs.add(CSimpleAggrExpr.create(valRef, CAggrExprBody.createCount()));
            this.core = this.core.setSimpleDetailAggrs(eoCoreSimpleDetailAggrs);
            this.addSimpleAggrVal(valRef, DataType.createInteger());
            return valRef;
        }

        private void addSimpleAggrVal(string valRef, DataType type)
        {
            var values = this.core.getValues();
            values = values.add(CValue.create(valRef, type, true, CValueKind.createSimpleDetailAggr()));
            this.core = this.core.setValues(values);
        }

        /// <summary>
        /// If the argument is a value expression, it is first exported from the subcore so the
        /// outer aggregate can reference it. The aggregate is then recorded and its value ref
        /// returned.
        /// </summary>
        public virtual string addSimpleAggr(Core subcore, CExpr expr, AggrFunction aggrFunc, DataType type)
        {
            var cVal = this.tryAsValue(expr);
            if (cVal != null)
            {
                this.updateSubcore(subcore, cVal);
            }

            var simpleDetailAggrs = this.core.getSimpleDetailAggrs();
            var valRef = this.gen.genValRef();
            simpleDetailAggrs = simpleDetailAggrs.add(CSimpleAggrExpr.create(valRef, CAggrExprBody.mkNormal(aggrFunc, expr)));
            this.core = this.core.setSimpleDetailAggrs(simpleDetailAggrs);
            this.addSimpleAggrVal(valRef, type);
            return valRef;
        }

        /// <summary>
        /// Registers an aggregate expression, which is not an extension, as a value of the given
        /// type and returns its new ref.
        /// </summary>
        public virtual string addAggrExpr(CExpr expr, DataType type)
        {
            var values = this.core.getValues();
            var valRef = this.gen.genValRef();
            values = values.add(CValue.create(valRef, type, false, CValueKind.mkExpr(expr, CExprValueKind.createAggr())));
            this.core = this.core.setValues(values);
            return valRef;
        }

        /// <summary>
        /// base.MemberwiseClone makes a shallow copy, so the clone shares the schema, the generator
        /// and the Core value held at that moment.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            var res = base.MemberwiseClone();
            return res;
        }
    }
}
