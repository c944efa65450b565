/*
 * Converts query structures read from the file-format model (the elmevio.fileformat.types.query
 * types) into the matching elmevio.odl.intf query types through static overloads named map, each
 * chosen by the static type of its argument. Every variant type is handled by testing its isX
 * predicates in a fixed order and building the target with the matching create call, and a variant
 * that no test matches throws the error built by Err.errM from the source object. Lists are
 * rebuilt element by element from an EMPTY value, keeping source order and reassigning the result
 * of each add or put. The tryMap overloads pass null through as null. Entities, operators,
 * constants and parameters are converted by MapperRSQueryFromFFHelper, MapperErschemaFromFF and
 * MapperOdlFromFF, which receive nested parts of these trees.
 */
namespace elmevio.fileformat.mapper.helpers;

using elmevio.odl.intf.types.query;
using elmevio.fileformat;
using ocean.common;
using elmevio.odl.intf.types.datatypes;

/// <summary>
/// Holds no state except the shared constant-true filter, so any overload can be called on its own,
/// in any order.
/// </summary>
public class MapperRSQueryFromFF
{
    /// <summary>
    /// Builds the reference from two parts: its kind, converted by the EnvRefKind overload below,
    /// and its type, converted by MapperErschemaFromFF.
    /// </summary>
    public static EnvRef map(elmevio.fileformat.types.query.EnvRef e)
    {
        EnvRef r = EnvRef.create(map(e.getRef()), MapperErschemaFromFF.map(e.getType()));
        return r;
    }

    /// <summary>
    /// Accepts three source shapes: a parameter, a plain local, and an extended local that carries
    /// a LocalEnvRef. Any other shape throws.
    /// </summary>
    static EnvRefKind map(elmevio.fileformat.types.query.EnvRefKind e)
    {
        EnvRefKind r;
        if (e.isParam())
        {
            r = EnvRefKind.createParam(e.asParam());
        }
        else
        {
            if (e.isLocal())
            {
                // Nothing beyond asLocal is read from the plain local form, so the target is built
                // with mkLocal and 0 as its second argument. The extended form in the next branch
                // supplies a full LocalEnvRef instead.
                r = EnvRefKind.mkLocal(e.asLocal(), 0);
            }
            else
            {
                if (e.isLocalExt())
                {
                    r = EnvRefKind.createLocal(map(e.asLocalExt()));
                }
                else
                {
                    throw Err.errM(e);
                }
            }
        }
        return r;
    }

    /// <summary>
    /// Copies the stack index and the item index into the target unchanged.
    /// </summary>
    static LocalEnvRef map(elmevio.fileformat.types.query.LocalEnvRef @ref)
    {
        LocalEnvRef r = LocalEnvRef.create(@ref.getStackIx(), @ref.getItemIx());
        return r;
    }

    public static RSQueryVarRef map(elmevio.fileformat.types.query.RSQueryVarRef r)
    {
        // Only the expression is carried over, and MapperRSQueryFromFFHelper converts it.
        RSQueryVarRef m = RSQueryVarRef.create(MapperRSQueryFromFFHelper.map(r.getExpr()));
        return m;
    }

    public static RSQueryBaseRef map(elmevio.fileformat.types.query.RSQueryBaseRef r)
    {
        // Unlike the var reference above, getExpr goes to whichever map overload of this class
        // matches its static type.
        RSQueryBaseRef m = RSQueryBaseRef.create(map(r.getExpr()));
        return m;
    }

    /// <summary>
    /// Starts from EMPTY and puts each entry, keeping the map returned by put. Keys are kept as
    /// they are, and values are converted by MapperOdlFromFF.mapParam.
    /// </summary>
    public static RSQueryValueParams map(elmevio.fileformat.types.query.RSQueryValueParams r)
    {
        //r: RSQueryValueParams
        RSQueryValueParams p = RSQueryValueParams.EMPTY;
        foreach (elmevio.fileformat.types.query.RSQueryValueParams.Entry e in r.getAll())
        {
            // Null entries are skipped. For example, three source entries with distinct keys, one
            // of them null, yield a map of two.
            if (e is not null)
            {
                p = p.put(e.key, MapperOdlFromFF.mapParam(e.value));
            }
        }

        return p;
    }

    /// <summary>
    /// Maps the arguments in index order, so source argument j becomes result argument j. An empty
    /// source returns RSQueryArgs.EMPTY unchanged.
    /// </summary>
    public static RSQueryArgs map(elmevio.fileformat.types.query.RSQueryArgs r)
    {
        //r: RSQueryArgs
        RSQueryArgs i = RSQueryArgs.EMPTY;
        for (int j = 0; j < r.size(); j++)
        {
            i = i.add(map(r.get(j)));
        }

        return i;
    }

    static RSQueryArg map(elmevio.fileformat.types.query.RSQueryArg r)
    {
        // The name is copied and the value is converted by the RSQueryArgValue overload below.
        RSQueryArg d = RSQueryArg.create(r.getName(), map(r.getValue()));
        return d;
    }

    static RSQueryArgValue map(elmevio.fileformat.types.query.RSQueryArgValue r)
    {
        RSQueryArgValue m;
        // A source with no values yields createNone, not an empty DataValueArray. A source with
        // three values yields createValue over a three-element array in the same order.
        if (r.size() == 0)
        {
            m = RSQueryArgValue.createNone();
        }
        else
        {
            DataValueArray l = DataValueArray.EMPTY;
            for (int n = 0; n < r.size(); n++)
            {
                // Each element is passed to add as it comes from the source, with no conversion
                // step.
                l = l.add(r.get(n));
            }

            m = RSQueryArgValue.createValue(l);
        }

        return m;
    }

    /// <summary>
    /// Null means no limit was stored. It is returned as null instead of reaching map, which would
    /// call isFetchAll on it and fail with a NullReferenceException.
    /// </summary>
    public static DataLimit tryMap(elmevio.fileformat.types.query.DataLimit pOrNull)
    {
        DataLimit r;
        if (pOrNull is null)
        {
            r = null;
        }
        else
        {
            r = map(pOrNull);
        }

        return r;
    }

    /// <summary>
    /// Two shapes are accepted: fetch everything, or a row limit whose value from asRowLimit is
    /// passed on unchanged. Anything else throws.
    /// </summary>
    static DataLimit map(elmevio.fileformat.types.query.DataLimit d)
    {
        DataLimit r;
        if (d.isFetchAll())
        {
            r = DataLimit.createFetchAll();
        }
        else
        {
            if (d.isRowLimit())
            {
                r = DataLimit.createRowLimit(d.asRowLimit());
            }
            else
            {
                throw Err.errM(d);
            }
        }

        return r;
    }

    static OrderedForExpr map(elmevio.fileformat.types.query.OrderedForExpr o)
    {
        // The iteration goes through the ForExpr overload and the ordering goes through the
        // SortOrder overload.
        OrderedForExpr r = OrderedForExpr.create(map(o.getIter()), map(o.getSortOrder()));
        return r;
    }

    static SortOrder map(elmevio.fileformat.types.query.SortOrder r)
    {
        //r: SortOrder
        SortOrder l = SortOrder.EMPTY;
        // Order entries keep their source positions.
        for (int m = 0; m < r.size(); m++)
        {
            l = l.add(map(r.get(m)));
        }

        return l;
    }

    static OrderExpr map(elmevio.fileformat.types.query.OrderExpr o)
    {
        // The expression is converted by the helper and the ascending flag is copied.
        OrderExpr r = OrderExpr.create(MapperRSQueryFromFFHelper.map(o.getExpr()), o.getAscending());
        return r;
    }

    /// <summary>
    /// Tests run in this order: entity, join, group-by, plain iter-group, extended iter-group,
    /// error. A value that none of them matches throws.
    /// </summary>
    public static ForExpr map(elmevio.fileformat.types.query.ForExpr f)
    {
        ForExpr r;
        if (f.isForEntity())
        {
            r = ForExpr.createForEntity(MapperRSQueryFromFFHelper.map(f.asForEntity()));
        }
        else
        {
            if (f.isForJoin())
            {
                r = ForExpr.createForJoin(map(f.asForJoin()));
            }
            else
            {
                if (f.isGroupBy())
                {
                    r = ForExpr.createGroupBy(map(f.asGroupBy()));
                }
                else
                {
                    if (f.isIterGroup())
                    {
                        // Nothing is read from the plain iter-group form, so it is built with
                        // mkIterGroup, 0 and the shared TRUE_VALUE_EXPR. The extended form below
                        // maps its stored IterGroupExpr instead.
                        r = ForExpr.mkIterGroup(0, TRUE_VALUE_EXPR);
                    }
                    else
                    {
                        if (f.isIterGroupExt())
                        {
                            r = ForExpr.createIterGroup(map(f.asIterGroupExt()));
                        }
                        else
                        {
                            if (f.isError())
                            {
                                // No error details are read from the source. Every error variant
                                // becomes an unknown DataErrorInfo.
                                r = ForExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
                            }
                            else
                            {
                                throw Err.errM(f);
                            }
                        }
                    }
                }
            }
        }

        return r;
    }

    static ForEntities map(elmevio.fileformat.types.query.ForEntities r)
    {
        //r: ForEntities
        ForEntities i = ForEntities.EMPTY;
        // Each entity is converted by the helper in index order. An empty source gives
        // ForEntities.EMPTY.
        for (int j = 0; j < r.size(); j++)
        {
            i = i.add(MapperRSQueryFromFFHelper.map(r.get(j)));
        }

        return i;
    }

    static GroupByExpr map(elmevio.fileformat.types.query.GroupByExpr g)
    {
        // Combines three inputs. The iteration comes from getIter, which normalises both source
        // shapes. The item list comes from getItems, which puts the main group first. The filter
        // is mapped by the overload matching its type.
        GroupByExpr r = GroupByExpr.create(map(getIter(g)), map(getItems(g)), map(g.getFilter()));
        return r;
    }

    static elmevio.fileformat.types.query.GroupItems getItems(elmevio.fileformat.types.query.GroupByExpr g)
    {
        // Puts the main group at index 0, ahead of the other group items. For group G and items
        // [A, B], the list becomes [G, A, B], so the target receives one combined list.
        elmevio.fileformat.types.query.GroupItems ext = g.getGroupItems().insert(0, g.getGroup());
        return ext;
    }

    static elmevio.fileformat.types.query.GroupByForExpr getIter(elmevio.fileformat.types.query.GroupByExpr g)
    {
        // Prefers the extended iteration when the source has one.
        elmevio.fileformat.types.query.GroupByForExpr r = g.tryGetIterExt();
        elmevio.fileformat.types.query.GroupByForExpr finalR;
        if (r is not null)
        {
            finalR = r;
        }
        else
        {
            // Otherwise wraps the entity from getIter in the entity form of GroupByForExpr, so the
            // overload below receives a GroupByForExpr in both cases.
            finalR = elmevio.fileformat.types.query.GroupByForExpr.createForEntity(g.getIter());
        }

        return finalR;
    }

    /// <summary>
    /// Null in, null out. Any other value goes to the GroupByForExpr overload below.
    /// </summary>
    static GroupByForExpr tryMap(elmevio.fileformat.types.query.GroupByForExpr exprOrNull)
    {
        GroupByForExpr r;
        if (exprOrNull is not null)
        {
            r = map(exprOrNull);
        }
        else
        {
            r = null;
        }

        return r;
    }

    /// <summary>
    /// Two shapes are accepted, an entity or an extended iter-group. Anything else throws.
    /// </summary>
    static GroupByForExpr map(elmevio.fileformat.types.query.GroupByForExpr expr)
    {
        GroupByForExpr r;
        if (expr.isForEntity())
        {
            r = GroupByForExpr.createForEntity(map(expr.asForEntity()));
        }
        else
        {
            if (expr.isIterGroupExt())
            {
                r = GroupByForExpr.createIterGroup(map(expr.asIterGroupExt()));
            }
            else
            {
                throw Err.errM(expr);
            }
        }

        return r;
    }

    static IterGroupExpr map(elmevio.fileformat.types.query.IterGroupExpr expr)
    {
        // The reference is passed unchanged and only the filter is converted.
        IterGroupExpr r = IterGroupExpr.create(expr.getRef(), map(expr.getFilter()));
        return r;
    }

    static ForEntity map(elmevio.fileformat.types.query.ForEntity f)
    {
        // Delegates entirely to the helper. Having its own ForEntity overload lets calls such as
        // map(expr.asForEntity()) resolve in this class.
        ForEntity r = MapperRSQueryFromFFHelper.map(f);
        return r;
    }

    static GroupItems map(elmevio.fileformat.types.query.GroupItems items)
    {
        //items: GroupItems
        GroupItems i = GroupItems.EMPTY;
        // Items are converted in source order. Any prepended main group therefore stays at index
        // 0.
        for (int j = 0; j < items.size(); j++)
        {
            i = i.add(map(items.get(j)));
        }

        return i;
    }

    /// <summary>
    /// An item is either an expression or an entity. Anything else throws.
    /// </summary>
    static GroupItem map(elmevio.fileformat.types.query.GroupItem g)
    {
        GroupItem r;
        if (g.isExpr())
        {
            r = GroupItem.createExpr(map(g.asExpr()));
        }
        else
        {
            if (g.isEntity())
            {
                r = GroupItem.createEntity(map(g.asEntity()));
            }
            else
            {
                throw Err.errM(g);
            }
        }

        return r;
    }

    /// <summary>
    /// Shared filter for plain iter-group expressions: the constant true.
    /// </summary>
    static readonly ValueExpr TRUE_VALUE_EXPR = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));

    /// <summary>
    /// Converts each link in order, so the first source link stays first. An empty path gives
    /// LinkPath.EMPTY.
    /// </summary>
    public static LinkPath map(elmevio.fileformat.types.query.LinkPath r)
    {
        //r: LinkPath
        LinkPath i = LinkPath.EMPTY;
        for (int j = 0; j < r.size(); j++)
        {
            i = i.add(map(r.get(j)));
        }

        return i;
    }

    public static RelLink map(elmevio.fileformat.types.query.RelLink r)
    {
        // The relation reference is converted by MapperErschemaFromFF. The user-defined relation
        // may be absent, so it goes through tryMap and null stays null. The forward and iterate
        // flags are copied.
        RelLink w = RelLink.create(MapperErschemaFromFF.map(r.getRelRef()), r.getForward(), MapperErschemaFromFF.tryMap(r.tryGetUserDefRel()), r.getIterate());
        return w;
    }

    /// <summary>
    /// Null passes through as null. Anything else is converted by the list overload below.
    /// </summary>
    public static ValueExprs tryMap(elmevio.fileformat.types.query.ValueExprs pOrNull)
    {
        ValueExprs g;
        if (pOrNull is null)
        {
            g = null;
        }
        else
        {
            g = map(pOrNull);
        }

        return g;
    }

    /// <summary>
    /// Each expression goes through the ValueExpr overload in index order.
    /// </summary>
    public static ValueExprs map(elmevio.fileformat.types.query.ValueExprs r)
    {
        //r: ValueExprs
        ValueExprs e = ValueExprs.EMPTY;
        for (int h = 0; h < r.size(); h++)
        {
            e = e.add(map(r.get(h)));
        }

        return e;
    }

    /// <summary>
    /// Either a nested for-expression, which is converted, or a reference, which is passed
    /// unchanged. Anything else throws.
    /// </summary>
    static ForExprVal map(elmevio.fileformat.types.query.ForExprVal f)
    {
        ForExprVal m;
        if (f.isForExpr())
        {
            m = ForExprVal.createForExpr(map(f.asForExpr()));
        }
        else
        {
            if (f.isRef())
            {
                m = ForExprVal.createRef(f.asRef());
            }
            else
            {
                throw Err.errM(f);
            }
        }

        return m;
    }

    public static IdentExpr map(elmevio.fileformat.types.query.IdentExpr expr)
    {
        // The environment reference and the link path are converted separately, by the EnvRef and
        // LinkPath overloads.
        IdentExpr r = IdentExpr.create(map(expr.getEnvRef()), map(expr.getLinkPath()));
        return r;
    }

    /// <summary>
    /// Tests 22 shapes in a fixed order and takes the first match. Simple payloads such as value
    /// parameters, expression references and special SQL pass through unchanged, while nested parts
    /// go to this class or to the helper. A shape that no test matches throws.
    /// </summary>
    public static ValueExpr map(elmevio.fileformat.types.query.ValueExpr v)
    {
        ValueExpr r;
        if (v.isConstVal())
        {
            r = ValueExpr.createConstVal(MapperOdlFromFF.map(v.asConstVal()));
        }
        else
        {
            if (v.isParentheses())
            {
                r = ValueExpr.createParentheses(map(v.asParentheses()));
            }
            else
            {
                if (v.isValueParam())
                {
                    r = ValueExpr.createValueParam(v.asValueParam());
                }
                else
                {
                    if (v.isUnary())
                    {
                        r = ValueExpr.createUnary(MapperRSQueryFromFFHelper.map(v.asUnary()));
                    }
                    else
                    {
                        if (v.isBinaryExpr())
                        {
                            // String concatenation is the only binary kind that is rewritten. It
                            // becomes a multi-expression through mapStrCat, and every other binary
                            // kind goes to the helper as a binary expression.
                            if (v.asBinaryExpr().getKind().eq(elmevio.fileformat.types.query.BinaryExprKind.createStrCat()))
                            {
                                r = mapStrCat(v.asBinaryExpr().getE1(), v.asBinaryExpr().getE2());
                            }
                            else
                            {
                                r = ValueExpr.createBinaryExpr(MapperRSQueryFromFFHelper.map(v.asBinaryExpr()));
                            }
                        }
                        else
                        {
                            if (v.isMultiExpr())
                            {
                                r = ValueExpr.createMultiExpr(MapperRSQueryFromFFHelper.map(v.asMultiExpr()));
                            }
                            else
                            {
                                if (v.isAttribute())
                                {
                                    r = ValueExpr.createAttribute(MapperRSQueryFromFFHelper.map(v.asAttribute()));
                                }
                                else
                                {
                                    if (v.isValueRef())
                                    {
                                        // As with plain local environment references, the plain
                                        // value reference is built with mkValueRef and 0. The
                                        // extended form in the next branch is fully converted.
                                        r = ValueExpr.mkValueRef(v.asValueRef(), 0);
                                    }
                                    else
                                    {
                                        if (v.isValueRefExt())
                                        {
                                            r = ValueExpr.createValueRef(map(v.asValueRefExt()));
                                        }
                                        else
                                        {
                                            if (v.isAggregation())
                                            {
                                                r = ValueExpr.createAggregation(MapperRSQueryFromFFHelper.map(v.asAggregation()));
                                            }
                                            else
                                            {
                                                if (v.isCmpMany())
                                                {
                                                    r = ValueExpr.createCmpMany(map(v.asCmpMany()));
                                                }
                                                else
                                                {
                                                    if (v.isExists())
                                                    {
                                                        r = ValueExpr.createExists(map(v.asExists()));
                                                    }
                                                    else
                                                    {
                                                        if (v.isCount())
                                                        {
                                                            r = ValueExpr.createCount(map(v.asCount()));
                                                        }
                                                        else
                                                        {
                                                            if (v.isExprRef())
                                                            {
                                                                r = ValueExpr.createExprRef(v.asExprRef());
                                                            }
                                                            else
                                                            {
                                                                if (v.isError())
                                                                {
                                                                    // No error details are read from the source. Every
                                                                    // error variant becomes an unknown DataErrorInfo.
                                                                    r = ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createUnknown());
                                                                }
                                                                else
                                                                {
                                                                    if (v.isSpecialSql())
                                                                    {
                                                                        r = ValueExpr.createSpecialSql(v.asSpecialSql());
                                                                    }
                                                                    else
                                                                    {
                                                                        if (v.isForExpr())
                                                                        {
                                                                            r = ValueExpr.createForExpr(map(v.asForExpr()));
                                                                        }
                                                                        else
                                                                        {
                                                                            if (v.isAggregationWithRef())
                                                                            {
                                                                                r = ValueExpr.createAggregationWithRef(map(v.asAggregationWithRef()));
                                                                            }
                                                                            else
                                                                            {
                                                                                if (v.isCmpManyWithRef())
                                                                                {
                                                                                    r = ValueExpr.createCmpManyWithRef(map(v.asCmpManyWithRef()));
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (v.isExistsWithRef())
                                                                                    {
                                                                                        r = ValueExpr.createExistsWithRef(map(v.asExistsWithRef()));
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (v.isCountWithRef())
                                                                                        {
                                                                                            r = ValueExpr.createCountWithRef(map(v.asCountWithRef()));
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            if (v.isHierarchyExpr())
                                                                                            {
                                                                                                r = ValueExpr.createHierarchyExpr(MapperRSQueryFromFFHelper.map(v.asHierarchyExpr()));
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                throw Err.errM(v);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        return r;
    }

    /// <summary>
    /// Maps both operands and joins them, left first, into a two-operand StrCat multi-expression.
    /// Concatenations do not flatten: if e1 is itself a concatenation of a and b, map(e1) turns it
    /// into its own multi-expression, so the result holds [[a, b], c].
    /// </summary>
    static ValueExpr mapStrCat(elmevio.fileformat.types.query.ValueExpr e1, elmevio.fileformat.types.query.ValueExpr e2)
    {
        //es: ValueExprs
        ValueExprs es = ValueExprs.EMPTY;
        es = es.add(map(e1));
        es = es.add(map(e2));
        //r: ValueExpr
        ValueExpr r = ValueExpr.mkMultiExpr(es, MultiExprKind.createStrCat());
        return r;
    }

    /// <summary>
    /// Four functions are recognised: sum, average, maximum and minimum. Any other function throws.
    /// </summary>
    public static AggrFunction map(elmevio.fileformat.types.query.AggrFunction a)
    {
        AggrFunction r;
        if (a.isSum())
        {
            r = AggrFunction.createSum();
        }
        else
        {
            if (a.isAvg())
            {
                r = AggrFunction.createAvg();
            }
            else
            {
                if (a.isMax())
                {
                    r = AggrFunction.createMax();
                }
                else
                {
                    if (a.isMin())
                    {
                        r = AggrFunction.createMin();
                    }
                    else
                    {
                        throw Err.errM(a);
                    }
                }
            }
        }

        return r;
    }

    static CmpManyExpr map(elmevio.fileformat.types.query.CmpManyExpr c)
    {
        // Five parts are converted. The comparison kind goes through the helper, and the
        // all-or-any kind goes through the CmpManyKind overload below.
        CmpManyExpr r = CmpManyExpr.create(map(c.getValueExpr()), map(c.getIter()), map(c.getExpr()), MapperRSQueryFromFFHelper.map(c.getCmpKind()), map(c.getKind()));
        return r;
    }

    /// <summary>
    /// Only the all and any quantifiers are accepted. Anything else throws.
    /// </summary>
    static CmpManyKind map(elmevio.fileformat.types.query.CmpManyKind c)
    {
        CmpManyKind r;
        if (c.isAll())
        {
            r = CmpManyKind.createAll();
        }
        else
        {
            if (c.isAny())
            {
                r = CmpManyKind.createAny();
            }
            else
            {
                throw Err.errM(c);
            }
        }

        return r;
    }

    static AggregationWithRefExpr map(elmevio.fileformat.types.query.AggregationWithRefExpr a)
    {
        // The iteration, expression and aggregate function are each converted by their own
        // overloads.
        AggregationWithRefExpr r = AggregationWithRefExpr.create(map(a.getIter()), map(a.getExpr()), map(a.getAggrFunc()));
        return r;
    }

    static CmpManyWithRefExpr map(elmevio.fileformat.types.query.CmpManyWithRefExpr c)
    {
        // Has the same five-part conversion as CmpManyExpr above and differs only in its source
        // and target types.
        CmpManyWithRefExpr r = CmpManyWithRefExpr.create(map(c.getValueExpr()), map(c.getIter()), map(c.getExpr()), MapperRSQueryFromFFHelper.map(c.getCmpKind()), map(c.getKind()));
        return r;
    }
}
