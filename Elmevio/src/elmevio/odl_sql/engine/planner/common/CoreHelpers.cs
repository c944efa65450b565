/*
 * Turns the planner's core descriptions into SQL fragments and keeps those cores consistent. It
 * resolves a value or table reference by key-matching lookups over the core's lists. It then
 * dispatches on the kind it finds to build a column, aggregate, primary-key or equality
 * expression, or a select list. It also derives a core's signature from its tables and values, and
 * the select list is built from that signature. Update helpers return the collection or core
 * produced by put, remove or set. Alias generators number a new alias as one more than the current
 * count of matching entries.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.engine.planner.sqlproducer;
using elmevio.odl_sql.engine.planner.types;

namespace elmevio.odl_sql.engine.planner.common
{
    public class CoreHelpers
    {
        /// <summary>
        /// Qualifies the attribute's column alias with the table's alias; both come from the
        /// TableInfo, so the attribute must belong to that table.
        /// </summary>
        public static SqlExpr getAttrSqlExpr(TableInfo info, AttrRef attr)
        {
            var x = SQL.mkColumn(info.getAttrAlias(attr), info.getTableAlias());
            return x;
        }
        /// <summary>
        /// Builds a fresh CoreInfo on every call and picks the named table from it; a repeated
        /// caller pays that cost each time.
        /// </summary>
        public static TableInfo getTableInfo(ODDL oddl, Core core, String tblRef)
        {
            var x = new CoreInfo(oddl, core).getTable(tblRef);
            return x;
        }
        /// <summary>
        /// Resolves a value key to the SQL expression that reads it, choosing by the value's kind.
        /// Expression kinds are translated with the current core appended to the cores context.
        /// Subcore and aggregate-extension kinds become a column of the nested or extension table.
        /// Hierarchy-extension kinds become an exported column. Parameter and simple detail
        /// aggregate kinds throw here; callers that need the latter go through getSimpleAggrColItem
        /// instead.
        /// </summary>
        public static SqlExpr getValSqlExpr(ODDL oddl, Core core, String valRef, Boolean isOracle, Cores cs)
        {
            // findValue throws if no value has this key, so an unknown valRef never reaches the
            // kind dispatch.
            var x = findValue(core.getValues(), valRef);
            var k = x.getKind();
            SqlExpr sqlExpr;
            if (k.isExpr())
            {
                var expr = k.asExpr().getExpr();
                // cs.add(core) is passed rather than cs itself, so the translated expression can
                // see this core as well as the enclosing ones.
                sqlExpr = SqlProducer.toSqlExpr(oddl, expr, cs.add(core), isOracle);
            } 
            else if (k.isParam() || k.isSimpleDetailAggr())
            {
                throw ODLSqlErr.err();
            }
            else if (k.isSubcore())
            {
                // For a subcore kind the kind carries the key of the value inside the nested core;
                // that key, not valRef, is looked up in the subcore's value aliases.
                String aggrExprAliasOfNestedQuery = k.asSubcore();
                Subcore subcore = core.tryGetSubcore();
                if (subcore == null)
                {
                    throw ODLSqlErr.err();
                }
                String valrefAlias = findAlias(subcore.getValAliases(), aggrExprAliasOfNestedQuery);
                SqlExpr y = SQL.mkColumn(valrefAlias, subcore.getTableAlias());
                // The sum-or-count test searches the nested core's simple detail aggregates by
                // valRef. If none matches, the column is used bare.
                if (isSumOrCountRef(subcore.getCore().getSimpleDetailAggrs(), valRef))
                {
                    y = SQL.mkNvlZero(y);
                }
                sqlExpr = y;
            } 
            else if (k.isAggrExt())
            {
                // findAggrExt scans every aggregate extension and takes the first whose aggregate
                // list holds valRef, throwing if none does.
                var info = findAggrExt(core.getAggrExts(), valRef);
                String tableAlias = info.getTableAlias();
                String colAlias = info.getColAlias();
                SqlExpr y = SQL.mkColumn(colAlias, tableAlias);
                // Only sum and count bodies get the mkNvlZero wrapper; avg, max and min columns
                // are left as they are.
                if (isSumOrCount(info.getBody()))
                {
                    y = SQL.mkNvlZero(y);
                }
                sqlExpr = y;
            }
            else if (k.isHierarchyExt())
            {
                // The column's table alias is looked up through the core's tables, so the
                // extension's table must be a database table or getTableAlias throws.
                sqlExpr = SqlExpr.createColumn(findColumnInHierarchyExt(core.getHierarchyExts(), valRef, core.getTables()));
            }
            else
            {
                throw Err.errM(x.getKind());
            }
            return sqlExpr;
        }
        /// <summary>
        /// Builds one select item for a signature value. Kinds that getValSqlExpr accepts are typed
        /// with the signature's declared type. Simple detail aggregates become an aggregate column
        /// item, with no type or top-level handling applied.
        /// </summary>
        private static SelectItem getSigSelectItem(
            ODDL oddl,
            Core core,
            CSigValue sigValue,
            Boolean isOracle,
            Cores cs,
            Boolean isTopLevel)
        {
            var valref = sigValue.getKey();
            var x = findValue(core.getValues(), valref);
            var k = x.getKind();
            SelectItem selectItem;
            // The parameter kind is routed here too, but getValSqlExpr throws for it, so a
            // parameter value in the signature ends in an error.
            if (k.isExpr() ||
                k.isParam() ||
                k.isSubcore() ||
                k.isAggrExt() ||
                k.isHierarchyExt())
            {
                var sqlExpr = getValSqlExpr(oddl, core, valref, isOracle, cs);
                selectItem = SQL.mkSelectItem(sqlExpr, sigValue.getType(), isOracle, isTopLevel);
            } 
            else if (k.isSimpleDetailAggr())
            {
                var aggrExpr = getAggrExpr(core.getSimpleDetailAggrs(), valref);
                var colItem = getSimpleAggrColItem(oddl, core, isOracle, cs, aggrExpr);
                selectItem = SelectItem.createColumn(colItem);
            }
            else
            {
                throw Err.errM(x.getKind());
            }
            return selectItem;
        }
        /// <summary>
        /// Mirrors getSigSelectItem's dispatch but yields a bare ColumnItem, for use where a
        /// subcore's projected columns are built.
        /// </summary>
        public static ColumnItem getSubcoreColItem(ODDL oddl, Core core, String valRef, Boolean isOracle, Cores cs)
        {
            var x = findValue(core.getValues(), valRef);
            var k = x.getKind();
            ColumnItem ci;
            if (k.isExpr() ||
                k.isParam() ||
                k.isSubcore() ||
                k.isAggrExt() ||
                k.isHierarchyExt())
            {
                ci = SQL.mkColItem(getValSqlExpr(oddl, core, valRef, isOracle, cs));
            } 
            else if (k.isSimpleDetailAggr())
            {
                var aggrExpr = getAggrExpr(core.getSimpleDetailAggrs(), valRef);
                ci = getSimpleAggrColItem(oddl, core, isOracle, cs, aggrExpr);
            }
            else
            {
                throw Err.errM(x.getKind());
            }
            return ci;
        }
        /// <summary>
        /// Builds the aggregate column for a simple detail aggregate. The core must have a subcore
        /// even though the subcore is not read afterwards. A missing subcore throws before the body
        /// is examined.
        /// </summary>
        [JavaThrownExceptions("1;java/lang/Error;")]
        private static ColumnItem getSimpleAggrColItem(
            ODDL oddl,
            Core core,
            Boolean isOracle,
            Cores cs,
            CSimpleAggrExpr aggrExpr)
        {
            Subcore subcore = core.tryGetSubcore();
            if (subcore == null)
            {
                throw ODLSqlErr.err();
            }

            var cAggrExprBody = aggrExpr.getBody();
            ColumnItem ci;
            if (cAggrExprBody.isNormal())
            {
                var normalCAggrExpr = cAggrExprBody.asNormal();
                var cExpr = normalCAggrExpr.getExpr();
                var y = SqlProducer.toSqlExpr(oddl, cExpr, cs.add(core), isOracle);
                // The aggregate operator is mapped by getSqlAggrKind, which knows only sum, avg,
                // max and min; counting is a separate body kind handled below.
                var sqlAggrExpr = SqlAggrExpr.create(y, getSqlAggrKind(normalCAggrExpr.getAggrOp()));
                ci = ColumnItem.createAggrExpr(sqlAggrExpr);
            } 
            else if (cAggrExprBody.isCount())
            {
                // A count body has no expression to translate and becomes a row count.
                ci = ColumnItem.createCountRows();
            } 
            else
            {
                throw Err.errM(cAggrExprBody);
            }
            return ci;
        }

        /// <summary>
        /// Maps the four supported aggregate functions one to one; any other function throws
        /// Err.errM with the function object.
        /// </summary>
        public static SqlAggrKind getSqlAggrKind(AggrFunction aggrOp)
        {
            SqlAggrKind sqlAggrKind;
            if (aggrOp.isSum())
            {
                sqlAggrKind = SqlAggrKind.createSum();
            } 
            else if (aggrOp.isAvg())
            {
                sqlAggrKind = SqlAggrKind.createAvg();
            }
            else if (aggrOp.isMax())
            {
                sqlAggrKind = SqlAggrKind.createMax();
            }
            else if (aggrOp.isMin())
            {
                sqlAggrKind = SqlAggrKind.createMin();
            }
            else
            {
                throw Err.errM(aggrOp);
            }
            return sqlAggrKind;
        }
        /// <summary>
        /// False when valRef names no simple detail aggregate; otherwise it defers to isSumOrCount
        /// on that aggregate's body.
        /// </summary>
        private static Boolean isSumOrCountRef(CSimpleAggrExprs simpleDetailAggrs, String valRef)
        {
            var simpleAggrExpr = tryGetAggrExpr(simpleDetailAggrs, valRef);
            Boolean isSumOrCountRef;
            if (simpleAggrExpr == null)
            {
                isSumOrCountRef = false;
            } 
            else 
            {
                isSumOrCountRef = isSumOrCount(simpleAggrExpr.getBody());
            }

            return isSumOrCountRef;
        }
        
        /// <summary>
        /// Walks the hierarchy extensions in order and returns the first exported column whose
        /// value key equals valRef. The column is qualified with the alias of the extension's
        /// table. Throws ODLSqlErr when no extension exports the value.
        /// </summary>
        public static ColumnExpr findColumnInHierarchyExt(CoreHierarchyExts hierarchyExts, String valRef, CTables tables)
        {
            String x = null;
            var exts = hierarchyExts.size();
            for (var i = 0; i < exts; i++)
            {
                var ext = hierarchyExts.get(i);
                x = tryFindValRefCol(ext, valRef);
                if (x != null)
                {
                    return ColumnExpr.create(x, getTableAlias(tables, ext.getTbl()));
                }
            }
            throw ODLSqlErr.err();
        }

        /// <summary>
        /// Finds the table by key, throwing if it is absent, then takes the alias from its source.
        /// </summary>
        public static String getTableAlias(CTables tables, String tblRef)
        {
            var x = getTableAlias(findTable(tables, tblRef).getSource());
            return x;
        }
        /// <summary>
        /// Only database-table sources carry an alias. Subcore, function and aggregate-extension
        /// sources throw ODLSqlErr, and an unrecognized source kind throws Err.errM.
        /// </summary>
        static String getTableAlias(CTableSource source)
        {
            String x;
            if (source.isDbTable())
            {
                x = source.asDbTable().getTableAlias();
            } 
            else if (source.isSubcore() || source.isFunction() || source.isAggrExt())
            {
                throw ODLSqlErr.err();
            }
            else {
                throw Err.errM(source);
            }
            return x;
        }
        /// <summary>
        /// Returns the column alias of the first exported value with a matching key, or null when
        /// the extension exports nothing for it.
        /// </summary>
        static String tryFindValRefCol(CoreHierarchyExt che, String valRef)
        {
            ExportedHExprs exportedValues = che.getExportedValues();
            int x = exportedValues.size();
            for (int i = 0; i < x; i++)
            {
                ExportedHExpr e = exportedValues.get(i);
                if (StringImpl.equals(e.getValref(), valRef))
                {
                    return e.getColAlias();
                }
            }
            return null;
        }
        /// <summary>
        /// Classifies an aggregate body. A sum or a row count gives true, and avg, max and min give
        /// false. Any other operator or body kind throws, so new kinds must be added here as well
        /// as in getSqlAggrKind.
        /// </summary>
        public static Boolean isSumOrCount(CAggrExprBody aggrExpr)
        {
            Boolean isSumOrCount;
            if (aggrExpr.isNormal())
            {
                var x = aggrExpr.asNormal();
                var y = x.getAggrOp();
                if (y.isSum())
                {
                    isSumOrCount = true;
                } 
                else if (y.isAvg() || y.isMax() || y.isMin())
                {
                    isSumOrCount = false;
                }
                else
                {
                    throw Err.errM(y);
                }
            } 
            else if (aggrExpr.isCount())
            {
                isSumOrCount = true;
            } 
            else
            {
                throw Err.errM(aggrExpr);
            }

            return isSumOrCount;
        }
        /// <summary>
        /// The returned info bundles the extension's table alias with the matched aggregate's
        /// column alias and body. getValSqlExpr uses these to build the column and to decide on
        /// mkNvlZero.
        /// </summary>
        public static CAggrExprInfo findAggrExt(CoreAggrExts exts, String valRef)
        {
            for (int i = 0; i < exts.size(); i++)
            {
                CoreAggrExt ext = exts.get(i);
                CAggrExpr aggrExpr = tryGetAggrExpr(ext.getAggrExpr(), valRef);
                if (aggrExpr != null)
                {
                    var x = CAggrExprInfo.create(ext.getTableAlias(), valRef, aggrExpr.getColAlias(), aggrExpr.getBody());
                    return x;
                }
            }
            throw ODLSqlErr.err();
        }
        /// <summary>
        /// Linear scan by value key; the first match wins and null means not found.
        /// </summary>
        static CAggrExpr tryGetAggrExpr(CAggrExprs exprs, String valRef)
        {
            for (int i = 0, size1 = exprs.size(); i < size1; i++)
            {
                CAggrExpr aggrExpr = exprs.get(i);
                if (eq(aggrExpr.getValref(), valRef))
                {
                    return aggrExpr;
                }
            }
            return null;
        }
        /// <summary>
        /// Same first-match scan as the overload above, over simple detail aggregates.
        /// </summary>
        static CSimpleAggrExpr tryGetAggrExpr(CSimpleAggrExprs exprs, String valRef)
        {
            for (int i = 0, size1 = exprs.size(); i < size1; i++)
            {
                var aggrExpr = exprs.get(i);
                if (eq(aggrExpr.getValref(), valRef))
                {
                    return aggrExpr;
                }
            }
            return null;
        }
        /// <summary>
        /// Throwing variant of tryGetAggrExpr, for callers whose value kind already promises that
        /// an aggregate exists.
        /// </summary>
        static CSimpleAggrExpr getAggrExpr(CSimpleAggrExprs exprs, String valRef)
        {
            var x = tryGetAggrExpr(exprs, valRef);
            if (x == null)
            {
                throw ODLSqlErr.err();
            }
            return x;
        }
        /// <summary>
        /// Maps a nested core's value key to the column alias under which the subcore exposes it;
        /// throws if the subcore does not expose that value.
        /// </summary>
        static String findAlias(ValAliases aliases, String valRef)
        {
            for (int i = 0; i < aliases.size(); i++)
            {
                if (eq(aliases.get(i).getValref(), valRef))
                {
                    return aliases.get(i).getColAlias();
                }
            }
            throw ODLSqlErr.err();
        }
        /// <summary>
        /// Numbers the next aggregate-extension column from the current count. For example, an
        /// extension holding 2 aggregates yields "agrc_3". The alias stays unique only if each one
        /// generated is added before the next call.
        /// </summary>
        public static String genAlias(CoreAggrExt caExt)
        {
            var a = new java.lang.StringBuffer("agrc_").append(1 + caExt.getAggrExpr().size()).ToString();
            return a;
        }
        /// <summary>
        /// Builds the SQL condition that two table references denote the same entity row, by
        /// equating their primary-key columns position by position. ensure rejects references to
        /// different entities before any column is paired.
        /// </summary>
        public static SqlExpr getEntityEqSqlExpr(ODDL oddl, Core core1, String tblRef1, Core core2, String tblRef2)
        {
            var info1 = new CoreInfo(oddl, core1).getTable(tblRef1);
            var info2 = (TableInfo)new CoreInfo(oddl, core2).getTable(tblRef2);
            ODLSqlErr.ensure(info1.getEntity().eq(info2.getEntity()));
            var x = PredicateList.EMPTY;
            // The loop count comes from the first table only; the second is expected to have the
            // same key width because both tables belong to the same entity.
            for (int i = 0, size1 = info1.getPkSize(); i < size1; i++)
            {
                SqlExpr expr1 = getPkExpr(info1, i);
                SqlExpr expr2 = getPkExpr(info2, i);
                x = x.add(SQL.mkEquals(expr1, expr2));
            }
            SqlExpr sqlExpr;
            // With no key columns there is nothing to compare, so the condition is FALSE_EXPR
            // rather than an empty conjunction.
            if (x.size() == 0)
            {
                sqlExpr = SQL.FALSE_EXPR;
            }
            else
            {
                sqlExpr = SQL.mkConjunction(x);
            }
            return sqlExpr;
        }
        /// <summary>
        /// pkIx is a zero-based position in the table's primary key and must be below getPkSize.
        /// </summary>
        public static SqlExpr getPkExpr(ODDL oddl, Core core, String tblRef, int pkIx)
        {
            var x = getPkExpr(new CoreInfo(oddl, core).getTable(tblRef), pkIx);
            return x;
        }
        private static SqlExpr getPkExpr(TableInfo info, int pkIx)
        {
            var x = SQL.mkColumn(info.getPkAlias(pkIx), info.getTableAlias());
            return x;
        }
        public static SqlExprs getPkExprs(ODDL oddl, Core core, String tblRef)
        {
            var x = getPkExprs(new CoreInfo(oddl, core).getTable(tblRef));
            return x;
        }
        /// <summary>
        /// Collects every primary-key column in key order; a table with no key columns yields
        /// SqlExprs.EMPTY.
        /// </summary>
        private static SqlExprs getPkExprs(TableInfo info)
        {
            var x = SqlExprs.EMPTY;
            for (int i = 0, size1 = info.getPkSize(); i < size1; i++)
            {
                x = x.add(getPkExpr(info, i));
            }
            return x;
        }
        /// <summary>
        /// Derives the signature a core exposes. Tables are kept unless they are aggregate
        /// extensions, each with its singular and group-item flags. Values are kept when isSigValue
        /// accepts their kind. Both lists keep the core's own order.
        /// </summary>
        public static CoreSig getCoreSig(Core core)
        {
            CSigTables sigTables = CSigTables.EMPTY;
            for (int i = 0; i < core.getTables().size(); i++)
            {
                var cTab = core.getTables().get(i);
                if (!isSpecialTable(cTab.getSource()))
                {
                    var singular = isSingular(core, cTab.getSource());
                    var sigTable = CSigTable.create(cTab.getKey(), cTab.getEnt(), singular, cTab.getIsGroupItem());
                    sigTables = sigTables.add(sigTable);
                }
            }
            CSigValues sigValues = CSigValues.EMPTY;
            for (int i = 0, size1 = core.getValues().size(); i < size1; i++)
            {
                var cVal = core.getValues().get(i);
                var kind = cVal.getKind();
                if (isSigValue(kind, core.tryGetSubcore()))
                {
                    var sigValue = CSigValue.create(cVal.getKey(), cVal.getType());
                    sigValues = sigValues.add(sigValue);
                }
            }
            var x = CoreSig.create(sigTables, sigValues);
            return x;
        }
        /// <summary>
        /// Grouped expressions and parameters count as signature values, while aggregate
        /// expressions and extension and detail aggregates do not. A subcore value is judged by the
        /// value it points at in the nested core, recursing through further subcores. For example,
        /// a subcore value pointing at a grouped expression is included.
        /// </summary>
        static Boolean isSigValue(CValueKind kind, Subcore subcoreOrNull)
        {
            Boolean isSig;
            if (kind.isExpr())
            {
                var k = kind.asExpr().getKind();
                if (k.isGroup())
                {
                    isSig = true;
                }
                else if (k.isAggr())
                {
                    isSig = false;
                }
                else
                {
                    throw Err.errM(k);
                }
            }
            else if (kind.isParam())
            {
                isSig = true;
            }
            else if (kind.isSubcore())
            {
                // A subcore-kind value without a subcore is inconsistent and throws rather than
                // being treated as non-signature.
                if (subcoreOrNull == null)
                {
                    throw ODLSqlErr.err();
                }
                var c = subcoreOrNull.getCore();
                var x = findValue(c.getValues(), kind.asSubcore());
                isSig = isSigValue(x.getKind(), c.tryGetSubcore());
            }
            else if (kind.isAggrExt() || kind.isHierarchyExt() || kind.isSimpleDetailAggr())
            {
                isSig = false;
            }
            else
            {
                throw Err.errM(kind);
            }
            return isSig;
        }
        /// <summary>
        /// Only aggregate-extension sources are special. Database tables, subcores and functions
        /// are regular, and an unknown source kind throws.
        /// </summary>
        public static Boolean isSpecialTable(CTableSource source)
        {
            Boolean isSpecialTable;
            if (source.isDbTable() || source.isSubcore() || source.isFunction())
            {
                isSpecialTable = false;
            } 
            else if (source.isAggrExt())
            {
                isSpecialTable = true;
            } 
            else
            {
                throw Err.errM(source);
            }

            return isSpecialTable;
        }
        /// <summary>
        /// A database table reports its own singular flag. A subcore table takes the flag of the
        /// same-keyed table in the nested core, recursively. Function and aggregate-extension
        /// sources are never singular.
        /// </summary>
        static Boolean isSingular(Core core, CTableSource cts)
        {
            Boolean singular;
            if (cts.isDbTable())
            {
                singular = cts.asDbTable().getSingular();
            }
            else if (cts.isSubcore())
            {
                var x = cts.asSubcore();
                var core2 = core.tryGetSubcore().getCore();
                singular = isSingular(core2, findTable(core2.getTables(), x).getSource());
            }
            else if (cts.isFunction() || cts.isAggrExt())
            {
                singular = false;
            }
            else {
                throw Err.errM(cts);
            }
            return singular;
        }

        /// <summary>
        /// Returns the first table whose key matches and throws ODLSqlErr when there is none; the
        /// try-style lookups in this class return null instead.
        /// </summary>
        public static CTable findTable(CTables tables, String tblRef)
        {
            for (int i = 0; i < tables.size(); i++)
            {
                var table = tables.get(i);
                if (eq(table.getKey(), tblRef))
                {
                    return table;
                }
            }
            throw ODLSqlErr.err();
        }
        static Boolean eq(String s1, String s2)
        {
            Boolean x = StringImpl.equals(s1, s2);
            return x;
        }
        /// <summary>
        /// Throws ODLSqlErr for an unknown key, so callers may use the result without a null check.
        /// </summary>
        public static CValue findValue(CValues values, String valref)
        {
            for (int i = 0; i < values.size(); i++)
            {
                if (eq(values.get(i).getKey(), valref))
                {
                    return values.get(i);
                }
            }
            throw ODLSqlErr.err();
        }
        /// <summary>
        /// Replaces the first table with a matching key through put, and returns put's result.
        /// Throws when the key is absent, so it cannot be used to append a table.
        /// </summary>
        public static CTables setTable(CTables tables, String tblRef, CTable ct)
        {
            for (int i = 0; i < tables.size(); i++)
            {
                if (eq(tables.get(i).getKey(), tblRef))
                {
                    return tables.put(i, ct);
                }
            }
            throw ODLSqlErr.err();
        }
        /// <summary>
        /// Collects the keys of all tables except aggregate extensions, in the core's order, using
        /// the same test as getCoreSig.
        /// </summary>
        public static TblRefs getAllRegularTblRefs(Core core)
        {
            TblRefs x = TblRefs.EMPTY;
            for (int i = 0; i < core.getTables().size(); i++)
            {
                if (!isSpecialTable(core.getTables().get(i).getSource()))
                {
                    x = x.add(core.getTables().get(i).getKey());
                }
            }
            return x;
        }
        /// <summary>
        /// Adds group-by items to a signature. items and refs are read at the same index, so refs
        /// must have at least as many entries as items. Expression items become typed values, and
        /// link items become tables flagged both singular and group items.
        /// </summary>
        public static CoreSig extendSig(CoreSig sig, CGroupByItems items, GBItemRefs refs)
        {
            for (int i = 0; i < items.size(); i++)
            {
                var gbItemRef = refs.get(i);
                var cgbItem = items.get(i);
                if (cgbItem.isExpr())
                {
                    DataType type = ExprTypes.getType(cgbItem.asExpr());
                    sig = sig.setValues(sig.getValues().add(CSigValue.create(gbItemRef, type)));
                }
                else if (cgbItem.isLink())
                {
                    // The entity reference is built from a fixed literal rather than from the link
                    // item.
                    var entityRef = EntityRef.create("unimportant");
                    sig = sig.setTables(sig.getTables().add(CSigTable.create(gbItemRef, entityRef, true, true)));
                }
                else
                {
                    throw Err.errM(cgbItem);
                }
            }
            return sig;
        }
        public static ValRefs getAllValRefs(Core core)
        {
            ValRefs x = ValRefs.EMPTY;
            for (int i = 0; i < core.getValues().size(); i++)
            {
                x = x.add(core.getValues().get(i).getKey());
            }
            return x;
        }
        /// <summary>
        /// Only the first extension whose table key matches is returned; null means the table has
        /// no hierarchy extension.
        /// </summary>
        public static CoreHierarchyExt tryGetHierarchyExt(Core core, String tblref)
        {
            var heList = core.getHierarchyExts();
            for (int i = 0, size1 = heList.size(); i < size1; i++)
            {
                var he = heList.get(i);
                if (StringImpl.equals(he.getTbl(), tblref))
                {
                    return he;
                }
            }
            return null;
        }
        /// <summary>
        /// Throwing form of tryGetHierarchyExt, for tables already known to carry an extension.
        /// </summary>
        public static CoreHierarchyExt getHierarchyExt(Core core, String tblref)
        {
            var x = tryGetHierarchyExt(core, tblref);
            if (x == null)
            {
                throw ODLSqlErr.err();
            }
            return x;
        }
        /// <summary>
        /// Swaps in hExt for the extension on the same table and stores the updated list back on
        /// the core. Throws if that table had no extension, so new extensions cannot be added this
        /// way.
        /// </summary>
        public static Core setHierarchyExt(Core core, CoreHierarchyExt hExt)
        {
            var heList = core.getHierarchyExts();
            for (int i = 0, size1 = heList.size(); i < size1; i++)
            {
                CoreHierarchyExt he = heList.get(i);
                if (StringImpl.equals(he.getTbl(), hExt.getTbl()))
                {
                    heList = heList.put(i, hExt);
                    core = core.setHierarchyExts(heList);
                    return core;
                }
            }
            throw ODLSqlErr.err();
        }
        /// <summary>
        /// Matches on both table key and column name; null means no alias was recorded for that
        /// pair.
        /// </summary>
        public static String tryFindColAlias(TblColAliases tableColAliases, String tblRef, String column)
        {
            for (int i = 0, size1 = tableColAliases.size(); i < size1; i++)
            {
                var alias = tableColAliases.get(i);
                if (eq(alias.getTbl(), tblRef) && eq(alias.getCol(), column))
                {
                    return alias.getAlias();
                }
            }
            return null;
        }

        /// <summary>
        /// Hierarchy columns share one numbering across aliases and exported values, plus the
        /// caller's offset. For example, 2 aliases, 1 exported value and offset 0 give "hcol_4".
        /// The offset lets a caller number several new columns before any of them is stored.
        /// </summary>
        public static String genAlias(CoreHierarchyExt ext, Int32 offset)
        {
            var a = new java.lang.StringBuffer("hcol_").append(
                1 + ext.getAliases().size() + ext.getExportedValues().size() + offset).ToString();
            return a;
        }
        /// <summary>
        /// Removes only the first table with the key. An unknown key leaves the tables unchanged
        /// without an error.
        /// </summary>
        public static Core removeTable(Core core, string linkSrcTblRef)
        {
            var cts = core.getTables();
            for (int i = 0, size1 = cts.size(); i < size1; i++)
            {
                var ct = cts.get(i);
                if (StringImpl.equals(ct.getKey(), linkSrcTblRef))
                {
                    cts = cts.remove(i);
                    break;
                }
            }
            var x = core.setTables(cts);
            return x;
        }
        /// <summary>
        /// Resolves the column name to use for a table's column. A database table without a
        /// hierarchy extension keeps the raw name, but once it has one the column must have an
        /// alias there. A subcore table must have an alias in the subcore's alias list. Function
        /// and aggregate-extension tables cannot be resolved and throw.
        /// </summary>
        public static String findColName(Core core, String column, String tblRef)
        {
            var table = findTable(core.getTables(), tblRef);
            var source = table.getSource();
            String colName;
            if (source.isDbTable())
            {
                var ext = tryGetHierarchyExt(core, tblRef);
                if (ext == null)
                {
                    colName = column;
                }
                else
                {
                    var x = tryFindColAlias(ext.getAliases(), tblRef, column);
                    if (x == null)
                    {
                        throw ODLSqlErr.err();
                    }
                    colName = x;
                }
            }
            else if (source.isSubcore())
            {
                var subcore = core.tryGetSubcore();
                if (subcore == null)
                {
                    throw ODLSqlErr.err();
                }
                var alias = tryFindColAlias(subcore.getAliases(), tblRef, column);
                if (alias == null)
                {
                    throw ODLSqlErr.err();
                }
                colName = alias;
            }
            else if (source.isFunction() || source.isAggrExt())
            {
                throw ODLSqlErr.err();
            }
            else
            {
                throw Err.errM(source);
            }
            return colName;
        }
        /// <summary>
        /// Produces the select list for a signature: first the primary-key columns of each table,
        /// then one item per signature value, both in signature order.
        /// </summary>
        public static SelectList getSigItems(
            ODDL oddl,
            CoreSig sig,
            Core core,
            Cores cs,
            Boolean isOracle,
            Boolean isTopLevel)
        {
            var selectList = SelectList.EMPTY;
            var sigTables = sig.getTables();
            for (int i = 0, size1 = sigTables.size(); i < size1; i++)
            {
                var sigTable = sigTables.get(i);
                // Singular tables that are not group items contribute no key columns. A group-item
                // table is kept even when it is flagged singular, as extendSig does for link
                // items.
                if (sigTable.getSingular() && !sigTable.getIsGroupItem())
                {
                    continue;
                }
                var exprs = getPkExprs(oddl, core, sigTable.getKey());
                for (int i2 = 0, size2 = exprs.size(); i2 < size2; i2++)
                {
                    // Key columns are always declared with the string data type, whatever their
                    // underlying column type.
                    selectList = selectList.add(SQL.mkSelectItem(exprs.get(i2), DataType.createString(), isOracle, isTopLevel));
                }
            }
            var sigValues = sig.getValues();
            for (int i3 = 0, size3 = sigValues.size(); i3 < size3; i3++)
            {
                var sigValue = sigValues.get(i3);
                var selectItem = getSigSelectItem(oddl, core, sigValue, isOracle, cs, isTopLevel);
                selectList = selectList.add(selectItem);
            }
            return selectList;
        }
        
        /// <summary>
        /// Numbers value aliases from the list's current size, so 3 existing aliases give "v4".
        /// </summary>
        public static String genAlias(ValAliases vas)
        {
            var a = new java.lang.StringBuffer("v").append(1 + vas.size()).ToString();
            return a;
        }
        
        /// <summary>
        /// Same scheme for table-column aliases: an empty list gives "c1".
        /// </summary>
        public static String genAlias(TblColAliases aas)
        {
            var a = new java.lang.StringBuffer("c").append(1 + aas.size()).ToString();
            return a;
        }
        
        /// <summary>
        /// Same scheme for simple aggregates: 2 existing entries give "sa3".
        /// </summary>
        public static String genAlias(CAggrExprs simpleAggrs)
        {
            var a = new java.lang.StringBuffer("sa").append(1 + simpleAggrs.size()).ToString();
            return a;
        }
    }
}
