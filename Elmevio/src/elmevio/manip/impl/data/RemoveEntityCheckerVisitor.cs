namespace elmevio.manip.impl.data;

using DataEnv = elmevio.manip.impl.types.DataEnv;
using NewExprDict = elmevio.manip.impl.types.NewExprDict;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using DataWalkerVisitor = elmevio.manip.impl.common.visitors.DataWalkerVisitor;
using Expr = elmevio.reportschema.document.Expr;
using ExprKind = elmevio.reportschema.document.ExprKind;
using ExprWithId = elmevio.reportschema.document.ExprWithId;
using IterRef = elmevio.reportschema.document.IterRef;
using RSChart = elmevio.reportschema.document.RSChart;
using RSGrid = elmevio.reportschema.document.RSGrid;
using RSIter = elmevio.reportschema.document.RSIter;
using AggregationExpr = elmevio.odl.intf.types.query.AggregationExpr;
using AggregationWithRefExpr = elmevio.odl.intf.types.query.AggregationWithRefExpr;
using AttrValueExpr = elmevio.odl.intf.types.query.AttrValueExpr;
using BinaryValueExpr = elmevio.odl.intf.types.query.BinaryValueExpr;
using CmpManyExpr = elmevio.odl.intf.types.query.CmpManyExpr;
using CmpManyWithRefExpr = elmevio.odl.intf.types.query.CmpManyWithRefExpr;
using DomainExpr = elmevio.odl.intf.types.query.DomainExpr;
using EnvRefKind = elmevio.odl.intf.types.query.EnvRefKind;
using ForEntities = elmevio.odl.intf.types.query.ForEntities;
using ForEntity = elmevio.odl.intf.types.query.ForEntity;
using ForExpr = elmevio.odl.intf.types.query.ForExpr;
using ForExprVal = elmevio.odl.intf.types.query.ForExprVal;
using GroupByExpr = elmevio.odl.intf.types.query.GroupByExpr;
using GroupItem = elmevio.odl.intf.types.query.GroupItem;
using GroupItems = elmevio.odl.intf.types.query.GroupItems;
using HierarchyExpr = elmevio.odl.intf.types.query.HierarchyExpr;
using HierarchyExprKind = elmevio.odl.intf.types.query.HierarchyExprKind;
using IdentExpr = elmevio.odl.intf.types.query.IdentExpr;
using IterGroupExpr = elmevio.odl.intf.types.query.IterGroupExpr;
using MultiValueExpr = elmevio.odl.intf.types.query.MultiValueExpr;
using NamedExpr = elmevio.odl.intf.types.query.NamedExpr;
using NamedExprKind = elmevio.odl.intf.types.query.NamedExprKind;
using PathExpr = elmevio.odl.intf.types.query.PathExpr;
using SortOrder = elmevio.odl.intf.types.query.SortOrder;
using UnaryValueExpr = elmevio.odl.intf.types.query.UnaryValueExpr;
using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
using ValueExprs = elmevio.odl.intf.types.query.ValueExprs;

/// <summary>
/// Walks a report's data parts and clears the result flag once any reference to the named query
/// parameter is found; the flag only ever goes from true to false.
/// </summary>
public class RemoveEntityCheckerVisitor : DataWalkerVisitor {
    /// <summary>
    /// Starts true so that a walk which finds no parameter reference, including one over an empty
    /// report, reports the parameter as removable.
    /// </summary>
    private bool result = true;
    private readonly string paramName;

    /// <summary>
    /// Named expressions looked up by expression references; a name missing here is skipped rather
    /// than treated as an error.
    /// </summary>
    private readonly NewExprDict exprs;

    /// <summary>
    /// Constructor of the class
    /// </summary>
    /// <param name="paramName">   the name of the param </param>
    /// <param name="exprs">   the named expressions
    /// @roseuid
    /// 8D2FDB970041 </param>
    public RemoveEntityCheckerVisitor(string paramName, NewExprDict exprs) {
        this.paramName = paramName;
        this.exprs = exprs;
    }

    /// <summary>
    /// Checks the grid
    /// </summary>
    /// <returns> the unchanged grid
    /// @roseuid
    /// 8D2FDB97005F </returns>
    public virtual RSGrid walkGrid(DataEnv env, RSGrid grid) {
        // Only the base query of the grid is inspected, through its iterator and sort order; the
        // grid is returned as it came in.
        checkIterRef(grid.getBaseRef());
        return grid;
    }

    /// <summary>
    /// Checks the chart
    /// </summary>
    ///  <returns> the unchanged chart
    /// @roseuid
    /// 8D2FDB970065 </returns>
    public virtual RSChart walkChart(DataEnv env, RSChart chart) {
        checkIterRef(chart.getBaseRef());
        return chart;
    }

    /// <summary>
    /// Checks the iterator
    /// </summary>
    /// <returns> the unchanged iterator
    /// @roseuid
    /// 8D2FDB97006B </returns>
    public virtual RSIter walkIter(DataEnv env, RSIter iter) {
        checkIterRef(iter.getBaseRef());
        return iter;
    }

    /// <summary>
    /// Checks the expression
    /// </summary>
    /// <returns> the unchanged expr
    /// @roseuid
    /// 8D2FDB970078 </returns>
    public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr) {
        // Only expressions with an id are inspected; bare global, local or error kinds are
        // rejected as wrong data, and anything else as an inconsistent schema.
        if (expr.isExprWithId())
            walkExprWithId(expr.asExprWithId());
        else if (expr.isGlobal() || expr.isLocal() || expr.isError())
            throw ManipErrors.wrongData();
        else
            throw ManipErrors.inconsistentSchema();
        return expr;
    }


    /// <summary>
    /// Checks the expression with identification
    /// </summary>
    /// <param name="id">  the <code>ExprWithId</code> to be checked
    /// @roseuid
    /// 8D2FDB97007D </param>
    private void walkExprWithId(ExprWithId id) {
        // Local and error kinds carry no query expression to inspect, so only global kinds are
        // descended into.
        ExprKind kind = id.getExpr();
        if (kind.isGlobal())
            checkValueExpr(kind.asGlobal().getExpr().getExpr());
        else if (!kind.isLocal() && !kind.isError())
            throw ManipErrors.inconsistentSchema();
    }


    /// <summary>
    /// Checks the iterator reference
    /// </summary>
    /// <param name="baseRef">  the reference to be checked
    /// @roseuid
    /// 8D2FDB97008D </param>
    private void checkIterRef(IterRef baseRef) {
        // Both the iterator and the sort order can hold parameter references, so both must be
        // visited before the result is final.
        checkForExpr(baseRef.getQuery().getExpr().getIter());
        checkSortOrder(baseRef.getQuery().getExpr().getSortOrder());
    }


    /// <summary>
    /// Checks the sort order
    /// </summary>
    /// <param name="order">  the sort order to be checked
    /// @roseuid
    /// 8D2FDB970092 </param>
    private void checkSortOrder(SortOrder order) {
        // An empty sort order adds nothing and leaves the result unchanged.
        for (int i = 0; i < order.size(); i++) {
            checkValueExpr(order.get(i).getExpr().getExpr());
        }
    }


    /// <summary>
    /// Checks the value expr
    /// </summary>
    /// <param name="expr">  the expr to be checked
    /// @roseuid
    /// 8D2FDB97009B </param>
    private void checkValueExpr(ValueExpr expr) {
        // Every value expression kind must be listed here; a new kind that is not listed falls
        // through to the final branch and throws an inconsistent-schema error.
        if (expr.isAggregation())
            check(expr.asAggregation());
        else if (expr.isAttribute())
            check(expr.asAttribute());
        else if (expr.isBinaryExpr())
            check(expr.asBinaryExpr());
        else if (expr.isCmpMany())
            check(expr.asCmpMany());
        else if (expr.isConstVal()) {
        } else if (expr.isCount())
            check(expr.asCount());
        else if (expr.isExists())
            check(expr.asExists());
        else if (expr.isMultiExpr())
            check(expr.asMultiExpr());
        else if (expr.isSpecialSql()) {
        } else if (expr.isForExpr())
            check(expr.asForExpr());
        else if (expr.isUnary())
            check(expr.asUnary());
        else if (expr.isValueParam()) {
        } else if (expr.isParentheses())
            checkValueExpr(expr.asParentheses());
        else if (expr.isValueRef() || expr.isValueRef()) {
        } else if (expr.isExprRef()) {
            // A reference with no definition in the dictionary is ignored and does not count as a
            // parameter use.
            NamedExpr def = this.exprs.tryGet(expr.asExprRef());
            if (def != null) {
                NamedExprKind kind = def.getKind();
                // Only variable references are followed into their definition; unsupported and
                // base-ref kinds hold nothing to inspect, and any other kind throws.
                if (kind.isVarRef())
                    checkValueExpr(kind.asVarRef().getExpr().getExpr());
                else if (!kind.isUnsupported() && !kind.isBaseRef())
                    throw ManipErrors.inconsistentSchema();
            }
        } else if (expr.isError())
            throw ManipErrors.wrongData();
        else if (expr.isAggregationWithRef())
            check(expr.asAggregationWithRef());
        else if (expr.isCmpManyWithRef())
            check(expr.asCmpManyWithRef());
        else if (expr.isCountWithRef())
            check(expr.asCountWithRef());
        else if (expr.isExistsWithRef())
            check(expr.asExistsWithRef());
        else if (expr.isHierarchyExpr())
            check(expr.asHierarchyExpr());
        else
            throw ManipErrors.inconsistentSchema();
    }


    /// <summary>
    /// Checks the HierarchyExpr
    /// </summary>
    /// <param name="expr">  the HierarchyExpr to be checked
    /// @roseuid
    /// 8D2FDB9700A5 </param>
    private void check(HierarchyExpr expr) {
        // The environment reference of the hierarchy is checked first, so a parameter reference
        // clears the result even when the path element holds none.
        checkRef(expr.getEnvRef().getRef());
        HierarchyExprKind kind = expr.getKind();
        if (kind.isPath()) {
            PathExpr path = kind.asPath();
            checkValueExpr(path.getPathElem());
            // The new expression is assigned only to the local variable and goes nowhere else, so
            // the caller's expression is unchanged.
            expr = expr.setKind(kind);
        }
        else if (!kind.isLevel()) throw ManipErrors.inconsistentSchema();
    }


    /// <summary>
    /// Checks the AggregationWithRefExpr 
    /// </summary>
    /// <param name="expr">  the AggregationWithRefExpr to be checked
    /// @roseuid
    /// 8D2FDB9700AF </param>
    private void check(AggregationWithRefExpr expr) {
        // The inner expression and the iterator are both searched, because either one can name the
        // parameter.
        checkValueExpr(expr.getExpr());
        check(expr.getIter());
    }

    /// <summary>
    /// Checks the CmpManyWithRefExpr expression
    /// </summary>
    /// <param name="expr">  the CmpManyWithRefExpr to be checked
    /// @roseuid
    /// 8D2FDB9700B9 </param>
    private void check(CmpManyWithRefExpr expr) {
        check(expr.getIter());
        checkValueExpr(expr.getExpr());
        checkValueExpr(expr.getValueExpr());
    }

    /// <summary>
    /// Checks the ForExprVal
    /// </summary>
    /// <param name="val">  the ForExprVal to be checked
    /// @roseuid
    /// 8D2FDB9700C8 </param>
    private void check(ForExprVal val) {
        // A plain reference needs no further walk; any shape other than a for-expression or a
        // reference throws.
        if (val.isForExpr())
            checkForExpr(val.asForExpr());
        else if (!val.isRef())
            throw ManipErrors.inconsistentSchema();
    }


    /// <summary>
    /// Checks the UnaryValueExpr
    /// </summary>
    /// <param name="expr">  the UnaryValueExpr to be checked
    /// @roseuid
    /// 8D2FDB9700C1 </param>
    private void check(UnaryValueExpr expr) {
        checkValueExpr(expr.getExpr());
    }

    /// <summary>
    /// Checks the MultiValueExpr
    /// </summary>
    /// <param name="expr">  the MultiValueExpr to be checked
    /// @roseuid
    /// 8D2FDB9700DA </param>
    private void check(MultiValueExpr expr) {
        check(expr.getExprs());
    }

    /// <summary>
    /// Checks the ValueExprs
    /// </summary>
    /// <param name="exprs">  the ValueExprs to be checked
    /// @roseuid
    /// 8D2FDB9700D3 </param>
    private void check(ValueExprs exprs) {
        for (int i = 0; i < exprs.size(); i++)
            checkValueExpr(exprs.get(i));
    }

    /// <summary>
    /// Checks the ForExpr
    /// </summary>
    /// <param name="expr">  the ForExpr to be checked
    /// @roseuid
    /// 8D2FDB9700D8 </param>
    private void check(ForExpr expr) {
        checkForExpr(expr);
    }

    /// <summary>
    /// Checks the CmpManyExpr
    /// </summary>
    /// <param name="expr">  the CmpManyExpr to be checked
    /// @roseuid
    /// 8D2FDB9700D5 </param>
    private void check(CmpManyExpr expr) {
        checkForExpr(expr.getIter());
        checkValueExpr(expr.getExpr());
        checkValueExpr(expr.getValueExpr());
    }

    /// <summary>
    /// Checks the BinaryValue expression
    /// </summary>
    /// <param name="expr">  the BinaryValue expr to be checked
    /// @roseuid
    /// 8D2FDB9700DD </param>
    private void check(BinaryValueExpr expr) {
        checkValueExpr(expr.getE1());
        checkValueExpr(expr.getE2());
    }

    /// <summary>
    /// Checks the attribute reference expression
    /// </summary>
    /// <param name="expr">  the attribute reference to be checked
    /// @roseuid
    /// 8D2FDB9700C3 </param>
    private void check(AttrValueExpr expr) {
        checkRef(expr.getEnvRef().getRef());
    }

    /// <summary>
    /// Checks the aggregation expression
    /// </summary>
    /// <param name="expr">  the aggregation expr to be checked
    /// @roseuid
    /// 8D2FDB9700CC </param>
    private void check(AggregationExpr expr) {
        checkValueExpr(expr.getExpr());
        checkForExpr(expr.getIter());
    }

    /// <summary>
    /// Checks ForExpr
    /// </summary>
    /// <param name="iter">  the expr to be checked
    /// @roseuid
    /// 8D2FDB9700BE </param>
    private void checkForExpr(ForExpr iter) {
        if (iter.isForEntity())
            checkForEntity(iter.asForEntity());
        else if (iter.isForJoin())
            checkForJoin(iter.asForJoin());
        else if (iter.isGroupBy())
            checkGroupBy(iter.asGroupBy());
        else if (iter.isIterGroup())
            checkIterGroup(iter.asIterGroup());
        else if (iter.isError())
            throw ManipErrors.wrongData();
        else throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// Checks IterGroupExpr
    /// </summary>
    /// <param name="iter">  the IterGroup expression to be checked
    /// @roseuid
    /// 8D2FDB9700E4 </param>
    private void checkIterGroup(IterGroupExpr iter) {
        checkValueExpr(iter.getFilter());
    }

    /// <summary>
    /// Checks GroupBy expression
    /// </summary>
    /// <param name="expr">  the expr to be checked
    /// @roseuid
    /// 8D2FDB9700C5 </param>
    private void checkGroupBy(GroupByExpr expr) {
        // The group-by iterator has its own type and is turned into a ForExpr so that the same
        // dispatch is used for it.
        checkForExpr(elmevio.odl.helpers.ForExprHelpers.toForExpr(expr.getIter()));
        checkGroupItems(expr.getGroupItems());
        // The filter is checked after the group items, but checking order does not change the
        // result because the flag only accumulates.
        checkValueExpr(expr.getFilter());
    }

    /// <summary>
    /// Checks GroupItems
    /// </summary>
    /// <param name="items">  the GroupItems to be checked
    /// @roseuid
    /// 8D2FDB9700E9 </param>
    private void checkGroupItems(GroupItems items) {
        for (int i = 0; i < items.size(); i++)
            checkGroupItem(items.get(i));
    }

    /// <summary>
    /// Checks GroupItem
    /// </summary>
    /// <param name="group">  the GroupItem to be checked
    /// @roseuid
    /// 8D2FDB9700EB </param>
    private void checkGroupItem(GroupItem group) {
        // Entity group items carry no value expression and are accepted as they are.
        if (group.isExpr())
            checkValueExpr(group.asExpr());
        else if (!group.isEntity())
            throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// Checks for join
    /// </summary>
    /// <param name="entities">  the ForEntities to be checked
    /// @roseuid
    /// 8D2FDB9700BC </param>
    private void checkForJoin(ForEntities entities) {
        // A join is searched entity by entity; an empty join leaves the result unchanged.
        for (int i = 0; i < entities.size(); i++)
            checkForEntity(entities.get(i));
    }

    /// <summary>
    /// Checks ForEntity
    /// </summary>
    /// <param name="entity">  the ForEntity to be checked
    /// @roseuid
    /// 8D2FDB9700CA </param>
    private void checkForEntity(ForEntity entity) {
        checkDomainExpr(entity.getDomain());
        // The filter is read through getExpr without a null check, so every entity is expected to
        // have a filter object.
        checkValueExpr(entity.getFilter().getExpr());
    }

    /// <summary>
    /// Checks DomainExpr
    /// </summary>
    /// <param name="de">  the DomainExpr to be checked
    /// @roseuid
    /// 8D2FDB9700CF </param>
    private void checkDomainExpr(DomainExpr de) {
        // Only link domains carry an environment reference; the all and where kinds are accepted
        // without inspection.
        if (de.isLink())
            checkRef(de.asLink().getEnvRef().getRef());
        else if (!de.isAll() && !de.isWhere()) {
            // For a user function, its arguments are searched as ordinary value expressions.
            if (de.isUserFunct())
                check(de.asUserFunct().getArgs());
            else throw ManipErrors.inconsistentSchema();
        }
    }

    /// <summary>
    /// Checks EnvRef
    /// </summary>
    /// <param name="ref">  the EnvRef to be checked
    /// @roseuid
    /// 8D2FDB9700AC </param>
    private void checkRef(EnvRefKind @ref) {
        // Local references never count; a parameter reference counts only when it equals paramName
        // exactly, using Equals.
        if (@ref.isLocal()) {
        } else if (@ref.isLocal()) {
        } else if (@ref.isParam())
            this.result = this.result && !@ref.asParam().Equals(paramName);
        else throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// Getter for the result
    /// </summary>
    ///  <returns> the result. <i>true</i> if no properties with
    /// specified paramName, <i>false</i> if some properties exist
    /// @roseuid
    /// 8D2FDB9700E6 </returns>
    public virtual bool getResult() {
        // This is only meaningful after the walker has visited the whole report; it returns false
        // if at least one reference was found.
        return this.result;
    }

    /// <summary>
    /// Checks the reference and returns the passed expression
    /// </summary>
    /// <param name="expr">  the expression which returns
    /// @roseuid
    /// 8D2FDB9700F1 </param>
    public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr) {
        // Identifier expressions are checked through their environment reference in the same way
        // as attribute references.
        checkRef(expr.getEnvRef().getRef());
        return expr;
    }
	
}
