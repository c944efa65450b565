/*
 * Serves ODL data over a SQL driver. It fetches schema and query metadata through ODDLRetriever,
 * hands data fetches to the SQL engine, and steps through an entity's rows by primary key: first,
 * previous, next and last. Each stepping call builds a SELECT limited to one row over the entity's
 * table or subquery. The query is ordered by every key column and, for previous and next, filtered
 * by a tuple comparison against the current key values. When the source is built from an Oracle
 * driver wrapper, that wrapper changes how the schema is retrieved and is reported to the engine
 * as a flag.
 */
namespace elmevio.odl_sql;

using System;

using JavaInterfaces = com.ms.vjsharp.cor.JavaInterfaces;

using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using ODDLDataSource = elmevio.odl.intf.ODDLDataSource;

using Mapping = elmevio.odl.intf.types.erschema.Mapping;

using ODDLSchema = elmevio.odl.intf.types.erschema.ODDLSchema;

using PKColumns = elmevio.odl.intf.types.erschema.PKColumns;

using SPResultDef = elmevio.odl.intf.types.erschema.SPResultDef;

using SQLMapping = elmevio.odl.intf.types.erschema.SQLMapping;

using SQLTableDef = elmevio.odl.intf.types.erschema.SQLTableDef;

using DataType = elmevio.odl.intf.types.datatypes.DataType;

using LimitedTreeData = elmevio.odl.intf.types.datatypes.LimitedTreeData;

using TypedValue = elmevio.odl.intf.types.datatypes.TypedValue;

using OddlParameter = elmevio.odl.intf.types.parameters.OddlParameter;

using OddlParameterArray = elmevio.odl.intf.types.parameters.OddlParameterArray;

using OddlParameterArrayOption = elmevio.odl.intf.types.parameters.OddlParameterArrayOption;

using QueryMetaRes = elmevio.odl.intf.types.misc.QueryMetaRes;

using SetServerResult = elmevio.odl.intf.types.server.SetServerResult;

using Server = elmevio.odl.intf.types.server.Server;

using RSQuery = elmevio.odl.intf.types.query.RSQuery;

using RSQueryArgs = elmevio.odl.intf.types.query.RSQueryArgs;

using UserProcCall = elmevio.odl.intf.types.query.UserProcCall;

using ODLProcArgs = elmevio.odl.intf.types.query.ProcAgrs;

using DataLimit = elmevio.odl.intf.types.query.DataLimit;

using ODDLRetriever = elmevio.odl_sql.metadata.ODDLRetriever;

using SQLDriver = elmevio.odl_sql.sql.connection.SQLDriver;

using OracleSQLDriverIntf = elmevio.odl_sql.sql.connection.OracleSQLDriverIntf;

using SqlEngine = elmevio.odl_sql.engine.impl.SqlODLEngine;

using AliasExpr = elmevio.odl_sql.sql.types.TableAliasExpr;

using CmpKind = elmevio.odl_sql.sql.types.CmpKind;

using CmpPredicate = elmevio.odl_sql.sql.types.CmpPredicate;

using ColumnExpr = elmevio.odl_sql.sql.types.ColumnExpr;

using FromClause = elmevio.odl_sql.sql.types.FromClause;

using MultiKind = elmevio.odl_sql.sql.types.MultiKind;

using NamedParams = elmevio.odl_sql.sql.types.NamedParams;

using OrderByClause = elmevio.odl_sql.sql.types.OrderByClause;

using OrderByExpr = elmevio.odl_sql.sql.types.OrderByExpr;

using OrderByItem = elmevio.odl_sql.sql.types.OrderByItem;

using OrderKind = elmevio.odl_sql.sql.types.OrderKind;

using Predicate = elmevio.odl_sql.sql.types.Predicate;

using PredicateList = elmevio.odl_sql.sql.types.PredicateList;

using QueryExpr = elmevio.odl_sql.sql.types.QueryExpr;

using QuerySpec = elmevio.odl_sql.sql.types.QuerySpec;

using SQLQueryResult = elmevio.odl_sql.sql.types.SQLQueryResult;

using SelectItem = elmevio.odl_sql.sql.types.SelectItem;

using SelectList = elmevio.odl_sql.sql.types.SelectList;

using SelectStmt = elmevio.odl_sql.sql.types.SelectStmt;

using SqlConstant = elmevio.odl_sql.sql.types.SqlConstant;

using SqlExpr = elmevio.odl_sql.sql.types.SqlExpr;

using SqlExprs = elmevio.odl_sql.sql.types.SqlExprs;

using SqlProc = elmevio.odl_sql.sql.types.SqlProc;

using SqlRow = elmevio.odl_sql.sql.types.SqlRow;

using SqlRowset = elmevio.odl_sql.sql.types.SqlRowset;

using TableExpr = elmevio.odl_sql.sql.types.TableExpr;

using TableSource = elmevio.odl_sql.sql.types.TableSource;
/// <summary>
/// Třída zajišťující SQL databázi pro data pro ODL
/// </summary>
[JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
public class SQLDataSource : ODDLDataSource
{
    /// <summary>
    /// Alias given to the single table source in stepping queries, so a parenthesised subquery from
    /// tryGetTableDef also has a name; the column references themselves are unqualified.
    /// </summary>
    private const String DEFAULT_TABLE_ALIAS = "someTable";
    /// <summary>
    /// Driver used for queries, server settings, hierarchy support and close; with the Oracle
    /// constructor it is the one returned by the wrapper's getSQLDriver.
    /// </summary>
    private readonly SQLDriver sqlDriver;
    /// <summary>
    /// Non-null only when built from an Oracle driver wrapper; its presence selects Oracle schema
    /// retrieval and becomes the boolean last argument to SqlEngine.tryFetchData.
    /// </summary>
    private readonly OracleSQLDriverIntf oraDriverOrNull;
    public SQLDataSource(SQLDriver sqlDriver)
        : base()
    {
        this.sqlDriver = sqlDriver;
        this.oraDriverOrNull = null;
    }

    public SQLDataSource(OracleSQLDriverIntf oraDriver)
        : base()
    {
        this.sqlDriver = oraDriver.getSQLDriver();
        this.oraDriverOrNull = oraDriver;
    }

    ////////////////////////////// INTF ////////////////////////////////
    public virtual ODDLSchema tryRetrieveODDL()
    {
        // The Oracle path passes the wrapper's getDriver result rather than sqlDriver.
        OracleSQLDriverIntf oraDriver = this.oraDriverOrNull;
        if (oraDriver != null)
        {
            return ODDLRetriever.tryRetrieveODDLFromOracle(oraDriver.getDriver());
        }
        return ODDLRetriever.tryRetrieveODDL(this.sqlDriver);
    }

    public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, UserProcCall proc)
    {
        // The call's arguments are first turned into literal constants by getSqlProc, so the
        // procedure's return type is probed with those concrete values.
        return ODDLRetriever.tryRetrieveProcReturnType(schema, this.sqlDriver, this.getSqlProc(proc));
    }

    public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, String query)
    {
        return ODDLRetriever.tryRetrieveQueryMetadata(schema, this.sqlDriver, query);
    }

    /// <summary>
    /// Builds a procedure call expression with one constant per argument, kept in argument order; a
    /// call with no arguments gives an empty expression list.
    /// </summary>
    private SqlProc getSqlProc(UserProcCall proc)
    {
        SqlExprs sqlExprs = SqlExprs.EMPTY;
        ODLProcArgs args = proc.getArgs();
        for (int i = 0, l = args.size(); i < l; i++)
        {
            sqlExprs = sqlExprs.add(SqlExpr.createConstant(this.getConstant(args.get(i))));
        }
        return SqlProc.create(proc.getName(), sqlExprs);
    }

    /// <summary>
    /// Turns a typed value into a SQL literal. Missing text gives the NULL keyword whatever the
    /// type. Integers and decimals keep their numeric literal kinds, while strings, booleans,
    /// datetimes and error values all become string literals.
    /// </summary>
    private SqlConstant getConstant(TypedValue value)
    {
        String text = value.tryGetValue();
        if (text == null)
        {
            return SqlConstant.createOtherValue("NULL");
        }
        DataType type = value.getType();
        if (type.isInteger())
        {
            return SqlConstant.createIntValue(text);
        }
        if (type.isDecimal())
        {
            return SqlConstant.createDecimalValue(text);
        }
        if (type.isString())
        {
            return SqlConstant.createStringValue(text);
        }
        if (type.isBoolean() || type.isDatetime() || type.isError())
        {
            return SqlConstant.createStringValue(text);
        }
        // Any other data type is rejected with an error carrying the type.
        throw ocean.common.Err.errM(type);
    }

    public virtual SetServerResult setServer(Server server)
    {
        return this.sqlDriver.setServer(server);
    }

    public virtual Server getServer()
    {
        return this.sqlDriver.getServer();
    }

    public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit)
    {
        Mapping mapping = schema.getMapping();
        SQLMapping sqlMapping;
        // Only SQL mappings are served; an XML mapping or any other mapping kind throws before the
        // engine is called.
        if (mapping.isSql())
        {
            sqlMapping = mapping.asSql();
        }
        else
        {
            if (mapping.isXml())
            {
                throw ocean.common.Err.err("SQL mapping required");
            }
            else
            {
                throw ocean.common.Err.errM(mapping);
            }
        }
        return SqlEngine.tryFetchData(schema.getEr(), sqlMapping, this.sqlDriver, query, args, limit, this.oraDriverOrNull != null);
    }

    public virtual OddlParameterArrayOption getFirstArgValue(String @ref, ODDLSchema oddl)
    {
        // No filter and ascending key order, so the one row returned is the smallest key.
        OddlParameterArrayOption result = this.executeQuery(@ref, null, OrderKind.createAsc(), oddl);
        return result;
    }

    public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, String @ref, ODDLSchema oddl)
    {
        // Keeps rows whose key tuple is strictly less than currVal, and sorts them descending so
        // the single row returned is the nearest predecessor.
        OddlParameterArrayOption result = this.executeQuery(@ref, createWhereClause(currVal, CmpKind.createLt()), OrderKind.createDesc(), oddl);
        return result;
    }

    public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, String @ref, ODDLSchema oddl)
    {
        // Keeps rows whose key tuple is strictly greater than currVal, and sorts them ascending so
        // the single row returned is the nearest successor.
        OddlParameterArrayOption result = this.executeQuery(@ref, createWhereClause(currVal, CmpKind.createGt()), OrderKind.createAsc(), oddl);
        return result;
    }

    public virtual OddlParameterArrayOption getLastArgValue(String @ref, ODDLSchema oddl)
    {
        // No filter and descending key order, so the one row returned is the largest key.
        OddlParameterArrayOption result = this.executeQuery(@ref, null, OrderKind.createDesc(), oddl);
        return result;
    }

    /// <summary>
    /// Gives NotFound when the entity has no table definition, no SQL mapping entry or no key
    /// columns, and Error on a connection failure. Otherwise it gives Param holding the key values
    /// of the one row found, which is an empty array when the driver reports an SQL error or no row
    /// comes back.
    /// </summary>
    private OddlParameterArrayOption executeQuery(String entityName, Predicate where, OrderKind order, ODDLSchema oddl)
    {
        SelectList selectList = SelectList.EMPTY;
        OrderByClause orderByClause = OrderByClause.EMPTY;

        String table = tryGetTableDef(entityName, oddl);
        if (table == null)
        {
            return OddlParameterArrayOption.createNotFound();
        }

        Mapping mapping = oddl.getMapping();
        // tryGetTableDef has already thrown for any non-SQL mapping, so by this point the mapping
        // is known to be SQL.
        SQLMapping sqlMapping = mapping.asSql();
        elmevio.odl.intf.types.erschema.EntitySQLMapping entityMapping = sqlMapping.getEntities().tryGet(entityName);
        if (entityMapping == null)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        PKColumns pkCols = entityMapping.getPkCols();
        if (pkCols.size() == 0)
        {
            return OddlParameterArrayOption.createNotFound();
        }
        OddlParameterArray result;
        // Each key column is both selected and added to ORDER BY in the same direction, so rows
        // are ordered by the key tuple in column order, matching the comparison built by
        // createWhereClause.
        for (int i = 0; i < pkCols.size(); i++)
        {
            selectList = createSelectColumn(pkCols.get(i).getSqlColumn(), selectList);
            orderByClause = orderByClause.add(OrderByItem.create(OrderByExpr.createColumn(pkCols.get(i).getSqlColumn()), order));
        }
        FromClause fromClause = createFromClause(table);

        // A limit of 1 asks for at most one row.
        SelectStmt selectStmt = createSelectStmt(selectList, new java.lang.Integer(1), fromClause, where, orderByClause);
        result = OddlParameterArray.EMPTY;
        SQLQueryResult res = this.sqlDriver.executeQuery(selectStmt, NamedParams.EMPTY);
        if (res.isConnectionError())
        {
            return OddlParameterArrayOption.createError();
        }
        if (res.isSqlError())
        {
        }
        else
        {
            if (res.isData())
            {
                SqlRowset rows = res.asData();
                int cnt = rows.size();
                // Only a result of exactly one row fills the array; zero rows leave it empty.
                if (cnt == 1)
                {
                    SqlRow row = rows.get(0);
                    // Row cells are paired with pkCols by position, which relies on the select
                    // list having been built in pkCols order.
                    for (int j = 0; j < row.size(); j++)
                    {
                        String value = row.get(j).tryGetValue();
                        if (value == null)
                        {
                            // A NULL key cell is reported as an empty string.
                            value = "";
                        }
                        result = result.add(OddlParameter.create(pkCols.get(j).getSqlColumn(), value));
                    }
                }
            }
            else
            {
                // A result that is neither a connection error, an SQL error nor data is rejected
                // with an error.
                throw ocean.common.Err.errM(res);
            }
        }
        return OddlParameterArrayOption.createParam(result);
    }

    private static FromClause createFromClause(String table)
    {
        FromClause fromClause = FromClause.EMPTY;
        fromClause = fromClause.add(TableSource.createTable(AliasExpr.create(TableExpr.createTableName(table), DEFAULT_TABLE_ALIAS)));
        return fromClause;
    }

    /// <summary>
    /// Builds a tuple comparison by walking the parameters from last to first and wrapping the
    /// predicate built so far. For keys (a, b) and Gt, the step for b gives b &gt; vb, and the step
    /// for a gives a &gt; va OR (a = va AND b &gt; vb). An empty array gives null, meaning no WHERE
    /// clause.
    /// </summary>
    private static Predicate createWhereClause(OddlParameterArray @params, CmpKind kind)
    {
        Predicate pred = null;
        for (int i = @params.size() - 1; i >= 0; i += -1)
        {
            pred = addPreviousPair(@params.get(i).getName(), @params.get(i).getValue(), pred, kind);
        }
        return pred;
    }

    private static Predicate addPreviousPair(String name, String value, Predicate predOrNull, CmpKind kind)
    {
        SqlExpr left = SqlExpr.createColumn(ColumnExpr.create(name, null));
        // Every key value is compared as a string literal, whatever the column's type.
        SqlExpr right = SqlExpr.createConstant(SqlConstant.createStringValue(value));

        Predicate p = Predicate.createComparision(CmpPredicate.create(left, right, kind));
        Predicate np;
        if (predOrNull == null)
        {
            np = p;
        }
        else
        {
            // Equality on this column hands the decision to the comparison already built for the
            // later columns.
            Predicate eq = Predicate.createComparision(CmpPredicate.create(left, right, CmpKind.createEq()));

            PredicateList plf = PredicateList.EMPTY;
            plf = plf.add(eq).add(predOrNull);
            Predicate and = Predicate.createConjunction(plf);

            PredicateList plp = PredicateList.EMPTY;
            plp = plp.add(p).add(and);
            Predicate or = Predicate.createAlternative(plp);
            np = or;
        }
        return np;
    }

    private static SelectStmt createSelectStmt(SelectList selectList, java.lang.Integer limit, FromClause fromClause, Predicate where, OrderByClause orderBy)
    {
        // The limit goes into the query specification together with the select list, FROM clause
        // and WHERE predicate; the two trailing arguments are passed as null.
        SelectStmt result = SelectStmt.create(
            QueryExpr.createSelect(QuerySpec.create(MultiKind.createAll(), limit, selectList, fromClause, where, null, null)),
            orderBy);
        return result;
    }

    private static SelectList createSelectColumn(String column, SelectList selectList)
    {
        SelectList result = selectList.add(
            SelectItem.createColumn(elmevio.odl_sql.sql.types.ColumnItem.createExpr(SqlExpr.createColumn(ColumnExpr.create(column, null)))));
        return result;
    }

    /// <summary>
    /// Returns the entity's table name, or its SQL query wrapped in parentheses so it can stand as
    /// a derived table in FROM. Gives null when the entity has no mapping entry, and throws for a
    /// non-SQL mapping or an unknown table definition kind.
    /// </summary>
    private static String tryGetTableDef(String entityName, ODDLSchema oddl)
    {
        Mapping mapping = oddl.getMapping();
        SQLMapping sqlMapping;
        if (mapping.isSql())
        {
            sqlMapping = mapping.asSql();
        }
        else
        {
            if (mapping.isXml())
            {
                throw ocean.common.Err.err("SQL should be here");
            }
            else
            {
                throw ocean.common.Err.errM(mapping);
            }
        }
        String result = null;
        elmevio.odl.intf.types.erschema.EntitySQLMapping entityMapping = sqlMapping.getEntities().tryGet(entityName);
        if (entityMapping != null)
        {
            SQLTableDef sqlTable = entityMapping.getSqlTable();
            if (sqlTable.isSqlTableName())
            {
                result = sqlTable.asSqlTableName();
            }
            else if (sqlTable.isSqlQuery())
            {
                result = "(" + sqlTable.asSqlQuery() + ")";
            }
            else
            {
                throw ocean.common.Err.errM(sqlTable);
            }
        }
        return result;
    }

    public virtual bool hierarchySupport()
    {
        // The answer comes entirely from the driver.
        return this.sqlDriver.hierarchySupport();
    }

    public virtual bool reloadData()
    {
        // Always reports success without doing any work.
        return true;
    }

    public virtual void close()
    {
        // In the Oracle case this closes the driver obtained from the wrapper.
        this.sqlDriver.close();
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
        // ObjectImpl.clone is called first; the copy returned is the result of base
        // MemberwiseClone cast to SQLDataSource.
        ObjectImpl.clone(this);
        var clone = (SQLDataSource)base.MemberwiseClone();
        return clone;
    }

    [JavaFlags(4227073)]
    public override String ToString()
    {
        // The text comes from ObjectImpl.jloToString.
        return ObjectImpl.jloToString(this);
    }
};
