/*
 * Computes and checks the data types of query expressions against an ER schema by walking value
 * expressions, iterators (for-expressions), domains and sort orders recursively. Value expressions
 * yield a DataType, while iterators and domains yield a bool. Scoping is handled by a QueryEnv
 * that is extended with each iterator before the expressions under it are checked. Failures come
 * in two strengths: a soft failure returns ERROR or false up the recursion with no message, while
 * a type mismatch is reported through the ErrStream and then unwinds the whole walk with
 * MyException. Each public static entry point builds a fresh checker and turns that exception into
 * false or ERROR.
 */
using System;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.common
{
    public class TypeChecker
    {
        /// <summary>
        /// Unwinding signal with no payload. The message has already gone to errStream by the time
        /// it is thrown, and only the public static entry points catch it.
        /// </summary>
        sealed class MyException : java.lang.RuntimeException {}

        /// <summary>
        /// Error sink used by resolveType. Its err discards every message, so a type mismatch there
        /// just ends in ERROR with nothing reported.
        /// </summary>
        public class ResolveTypeErrStream : ErrStream
        {

            public virtual void err(String msg)
            {
            }

        }

        /// <summary>
        /// Error sink used by the static checkIsList; like ResolveTypeErrStream, it drops every
        /// message.
        /// </summary>
        public class IsListErrStream : ErrStream
        {

            public virtual void err(String msg)
            {
            }

        }

        /// <summary>
        /// Shared type constants. isError, isBoolean and isString compare against them with eq, and
        /// ERROR is the value returned by the soft-failure branches.
        /// </summary>
        private static readonly DataType BOOLEAN = DataType.createBoolean();
        private static readonly DataType ERROR = DataType.createError();
        private static readonly DataType STRING = DataType.createString();
        /// <summary>
        /// Identity passed when extending the environment for nested iterators (aggregations,
        /// comparisons, EXISTS, COUNT), as opposed to the caller-supplied ident used for the
        /// top-level for-expression.
        /// </summary>
        private static readonly EnvIdent UNKNOWN = EnvIdent.createUnknown();

        /// <summary>
        /// Receives the message of every hard failure raised through err.
        /// </summary>
        private readonly ErrStream errStream;

        /// <summary>
        /// Environment helper built over the same schema; it resolves attributes and builds
        /// extended or cut environments, and callers treat a null result from it as a soft failure.
        /// </summary>
        private readonly EnvUtils eu;

        private readonly ERSchema er;

        /// <summary>
        /// Private: instances exist only inside the static entry points, one per call, so no state
        /// outlives a single check.
        /// </summary>
        private TypeChecker(ErrStream err, ERSchema er)
        {
            this.errStream = err;
            this.er = er;
            eu = new EnvUtils(er);
        }

        /// <summary>
        /// Reports msg and then always throws, so it never returns normally; the MyException return
        /// type only lets call sites write throw err(...) so the compiler sees the branch end
        /// there.
        /// </summary>
        private MyException err(String msg)
        {
            errStream.err(msg);

            throw new MyException();
        }

        /// <summary>
        /// Entry point for an ordered for-expression: true when the iterator and every sort
        /// expression check out; a soft failure or a reported mismatch both give false.
        /// </summary>
        public static bool checkTypes(ErrStream err, ERSchema er, OrderedForExpr expr, QueryEnv env, EnvIdent ident)
        {
            try
            {
                TypeChecker ch = new TypeChecker(err, er);
                return ch.check(expr, env, ident);
            }
            catch (MyException e)
            {
                return false;
            }
        }

        /// <summary>
        /// The value is checked with canBeList set, so a list-valued parameter is accepted at the
        /// top. A reported mismatch always gives false; a soft ERROR result gives false only when
        /// checkErrorType is true, so with it false an unresolved attribute still returns true.
        /// </summary>
        public static bool checkTypes(ErrStream err, ERSchema er, ValueExpr expr, QueryEnv env, bool checkErrorType)
        {
            try
            {
                TypeChecker ch = new TypeChecker(err, er);
                DataType t = ch.check(expr, env, true);
                if (isError(t))
                {
                    if (checkErrorType)
                        return false;
                }
                return true;
            }
            catch (MyException e)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the type of expr or ERROR, silently: messages go to a sink that drops them. The
        /// list check is off, so a list-valued parameter takes the entity-parameter fallback in
        /// check and types as string or ERROR.
        /// </summary>
        public static DataType resolveType(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            try
            {
                TypeChecker ch = new TypeChecker(new ResolveTypeErrStream(), er);
                return ch.check(expr, env);
            }
            catch (MyException e)
            {
                return ERROR;
            }
        }

        /// <summary>
        /// Decides list-ness from the expression kind alone: only a value parameter can be a list,
        /// read from its declared ParamDataType; each other kind named in the test is never a list,
        /// and any kind not named is rejected through Err.errM.
        /// </summary>
        private bool checkIsList(ValueExpr vexpr, QueryEnv env)
        {
            bool isList;
            if (vexpr.isValueParam())
            {
                ParamDataType t = env.getVParams().tryGet(vexpr.asValueParam());
                Err.errN(t);
                isList = t.getList();
            }
            else
            {
                if (vexpr.isAggregation() || vexpr.isAggregationWithRef() || vexpr.isAttribute() ||
                    vexpr.isBinaryExpr() || vexpr.isCmpMany() || vexpr.isCmpManyWithRef() || vexpr.isConstVal() ||
                    vexpr.isCount() || vexpr.isCountWithRef() || vexpr.isError() || vexpr.isExists() ||
                    vexpr.isExistsWithRef() || vexpr.isExprRef() || vexpr.isForExpr() || vexpr.isHierarchyExpr() ||
                    vexpr.isMultiExpr() || vexpr.isMultiExpr() || vexpr.isParentheses() || vexpr.isSpecialSql() ||
                    vexpr.isUnary()
                    || vexpr.isValueRef())
                {
                    isList = false;
                }
                else
                {
                    throw Err.errM(vexpr);
                }
            }

            return isList;
        }

        private DataType check(ValueExpr expr, QueryEnv env)
        {
            return check(expr, env, false);
        }

        private DataType checkCanBeList(ValueExpr expr, QueryEnv env)
        {
            return check(expr, env, true);
        }

        /// <summary>
        /// Central dispatch on the expression kind. canBeList applies only to a value parameter at
        /// this level; sub-expressions are checked through check(expr, env), which turns it off,
        /// except for multi-expression elements and the operand of IS NULL.
        /// </summary>
        private DataType check(ValueExpr expr, QueryEnv env, bool canBeList)
        {
            DataType type_;

            if (expr.isConstVal())
            {
                type_ = expr.asConstVal().getType();
            }
            else if (expr.isValueParam())
            {
                ParamDataType pt = env.getVParams().tryGet(expr.asValueParam());
                // A value parameter is looked up first among value parameters. If it is missing,
                // or is a list where a list is not allowed, it is retried as an entity parameter,
                // which types as string; for example, a list parameter used as a binary operand
                // takes this path and becomes string if it is also an entity parameter, otherwise
                // ERROR.
                if (pt == null || (pt.getList() && !canBeList))
                {
                    EntityRef er = env.getParams().tryGet(expr.asValueParam());
                    if (er == null)
                    {
                        type_ = ERROR;
                    }
                    else
                    {
                        type_ = DataType.createString();
                    }
                }
                else
                {
                    type_ = pt.getSimpleType();
                }
            }
            else if (expr.isUnary())
            {
                type_ = checkUnaryExpr(expr.asUnary(), env);
            }
            else if (expr.isBinaryExpr())
            {
                type_ = check(expr.asBinaryExpr(), env);
            }
            else if (expr.isMultiExpr())
            {
                type_ = checkMultiExpr(expr.asMultiExpr(), env);
            }
            else if (expr.isAttribute())
            {
                // A null from tryResolveAttrType is a soft failure: ERROR is returned with nothing
                // reported.
                FieldAttrType t = eu.tryResolveAttrType(expr.asAttribute(), env);
                if (t == null)
                    type_ = ERROR;
                else
                    type_ = t.getType();
            }
            else if (expr.isAggregation())
            {
                type_ = check(expr.asAggregation(), env);
            }
            else if (expr.isCmpMany())
            {
                type_ = check(expr.asCmpMany(), env);
            }
            else if (expr.isExists())
            {
                // EXISTS and COUNT check their iterator with the UNKNOWN ident; a failed iterator
                // yields ERROR, and a valid one yields boolean or integer respectively, whatever
                // the iterator contains.
                if (!check(expr.asExists(), env, UNKNOWN))
                    type_ = ERROR;
                else
                    type_ = DataType.createBoolean();
            }
            else if (expr.isCount())
            {
                if (!check(expr.asCount(), env, UNKNOWN))
                    type_ = ERROR;
                else
                    type_ = DataType.createInteger();
            }
            else if (expr.isSpecialSql())
            {
                type_ = DataType.createString();
            }
            else if (expr.isValueRef())
            {
                // Resolved statically through EnvUtils against the current environment; null
                // becomes ERROR.
                DataType t = EnvUtils.tryResolveValueRef(expr.asValueRef(), env);
                if (t == null)
                    type_ = ERROR;
                else
                    type_ = t;
            }
            else if (expr.isParentheses())
            {
                type_ = check(expr.asParentheses(), env);
            }
            else if (expr.isExprRef())
            {
                // An expression reference, an error node or a bare for-expression has no value
                // type here and always types as ERROR, a soft failure.
                type_ = DataType.createError();
            }
            else if (expr.isError() || expr.isForExpr())
            {
                type_ = DataType.createError();
            }

            else if (expr.isAggregationWithRef())
            {
                type_ = (check(expr.asAggregationWithRef(), env));
            }
            else if (expr.isCmpManyWithRef())
            {
                type_ = (check(expr.asCmpManyWithRef(), env));
            }
            else if (expr.isExistsWithRef())
            {
                bool ok = check(expr.asExistsWithRef(), env, UNKNOWN);
                if (ok)
                {
                    type_ = (DataType.createBoolean());
                }
                else
                {
                    type_ = (DataType.createError());
                }
            }
            else if (expr.isCountWithRef())
            {
                bool ok = check(expr.asCountWithRef(), env, UNKNOWN);
                if (ok)
                {
                    type_ = (DataType.createInteger());
                }
                else
                {
                    type_ = (DataType.createError());
                }
            }
            else if (expr.isHierarchyExpr())
            {
                type_ = (check(expr.asHierarchyExpr(), env));
            }
            else
            {
                // Any kind not matched above goes to Err.errM and is thrown as is, not routed
                // through err.
                throw Err.errM(expr);
            }
            return type_;
        }

        private DataType checkUnaryExpr(UnaryValueExpr expr, QueryEnv env)
        {
            UnaryExprKind kind = expr.getKind();
            // Both groups check the operand, return ERROR if it failed softly, and otherwise let
            // TypeEval decide the result, where a mismatch is reported.
            if (kind.isNeg() || kind.isNot() || kind.isStrLen() || kind.isToString() || kind.isRound() ||
                kind.isToDecimal() || kind.isToInteger() || kind.isDatePart() || kind.isExtractDate() ||
                kind.isExtractTime())
            {
                DataType et = check(expr.getExpr(), env);
                if (isError(et))
                    return ERROR;

                return (evalUnaryExprType(expr.getKind(), et));
            }
            if (kind.isIsNull())
            {
                // Only IS NULL types its operand with canBeList, so a list parameter is accepted
                // here but not as the operand of the kinds in the first group.
                DataType et = checkCanBeList(expr.getExpr(), env);
                if (isError(et))
                    return ERROR;

                return (evalUnaryExprType(expr.getKind(), et));
            }
            throw Err.errM(kind);
        }

        private DataType check(HierarchyExpr expr, QueryEnv env)
        {
            HierarchyExprKind kind = expr.getKind();

            // A path first cuts the environment to the referenced scope, then checks the path
            // element there; only a string element gives STRING, and anything else is a soft ERROR
            // without a message. A level is always integer.
            if (kind.isPath())
            {
                env = eu.tryCutEnv(env, expr.getEnvRef());
                if (env == null)
                {
                    return ERROR;
                }

                DataType t = check(kind.asPath().getPathElem(), env);
                if (isString(t))
                {
                    return (STRING);
                }

                return ERROR;
            }

            if (kind.isLevel())
            {
                return (DataType.createInteger());
            }

            throw Err.errM(kind);
        }

        /// <summary>
        /// A for-expression is checked normally; a reference iterator yields false here.
        /// </summary>
        private bool check(ForExprVal val, QueryEnv env, EnvIdent ident)
        {
            if (val.isForExpr())
            {
                return check(val.asForExpr(), env, ident);
            }

            if (val.isRef())
            {
                return (false);
            }
            throw Err.errM(val);
        }

        private DataType check(CmpManyWithRefExpr expr, QueryEnv env)
        {
            // The compared value is typed in the outer environment, before the iterator is added,
            // so it cannot see the iterator's own names; only the inner expression is typed in the
            // extended environment.
            DataType type1 = check(expr.getValueExpr(), env);
            if (isError(type1))
                return ERROR;

            // The iterator must pass before the environment is extended with it, so tryExtendEnv
            // is only called on an iterator already known to check.
            if (check(expr.getIter(), env, UNKNOWN) == false)
                return (ERROR);

            ForExprVal val = expr.getIter();
            if (val.isForExpr())
            {
                env = eu.tryExtendEnv(env, val.asForExpr(), UNKNOWN);
                if (env == null)
                    return ERROR;
            }
            else if (val.isRef())
            {
                // env is the same
            }
            else throw Err.errM(val);
            DataType type2 = check(expr.getExpr(), env);
            if (isError(type2))
                return ERROR;

            return (evalCmpManyType(type1, type2, expr.getKind(), expr.getCmpKind()));
        }

        private DataType check(AggregationWithRefExpr expr, QueryEnv env)
        {
            if (check(expr.getIter(), env, UNKNOWN) == false)
                return (ERROR);

            ForExprVal val = expr.getIter();
            if (val.isForExpr())
            {
                env = eu.tryExtendEnv(env, val.asForExpr(), UNKNOWN);
                if (env == null)
                    return (ERROR);
            }
            else if (val.isRef())
            {
                // env is the same
            }
            else throw Err.errM(val);
            DataType type = check(expr.getExpr(), env);
            if (isError(type))
                return ERROR;

            // Unlike the AggregationExpr case, the TypeEval result is returned as is, so a
            // mismatch here comes back as a soft ERROR with no message.
            return (TypeEval.evalAggrType(expr.getAggrFunc(), type));
        }

        private DataType checkMultiExpr(MultiValueExpr expr, QueryEnv env)
        {
            // Element types are collected in order, with the result of add reassigned each time;
            // the first element that fails softly ends the loop with ERROR before TypeEval sees
            // the kind.
            DataTypeArray types = DataTypeArray.EMPTY;
            ValueExprs elems = expr.getExprs();
            int cnt = elems.size();
            for (int i = 0; i < cnt; i++)
            {
                // Elements may be list-valued parameters, since canBeList is true here.
                DataType type = check(elems.get(i), env, true);
                if (isError(type))
                    return ERROR;

                types = types.add(type);
            }
            return (evalExprType(expr.getKind(), types));
        }

        private DataType evalExprType(MultiExprKind kind, DataTypeArray types)
        {
            // TypeEval also receives the schema's function table; an ERROR result is reported with
            // the kind and the full list of element types.
            DataType result = TypeEval.evalExprType(kind, types, er.getFunctions());
            if (isError(result))
            {
                throw err("type mismatch in multi expr, kind=" + kind + ", types=" + types);
            }
            return (result);
        }

        private DataType check(BinaryValueExpr expr, QueryEnv env)
        {
            // Operands are typed left to right, and a soft failure of either stops before the
            // mismatch check, so an unresolved operand is never reported as a type mismatch.
            DataType type1 = check(expr.getE1(), env);
            if (isError(type1))
                return ERROR;

            DataType type2 = check(expr.getE2(), env);
            if (isError(type2))
                return ERROR;

            return (evalBinaryExprType(expr.getKind(), type1, type2));
        }

        private DataType evalBinaryExprType(BinaryExprKind kind, DataType type1, DataType type2)
        {
            DataType result = TypeEval.evalBinaryExprType(kind, type1, type2);
            if (isError(result))
            {
                throw err("type mismatch in binary expr, kind=" + kind + ", type1=" + type1 + ", type2=" + type2);
            }
            return (result);
        }

        private DataType evalUnaryExprType(UnaryExprKind kind, DataType type)
        {
            DataType result = TypeEval.evalUnaryExprType(kind, type);
            if (isError(result))
            {
                throw err("type mismatch in unary expr, kind=" + kind + ", type=" + type);
            }
            return (result);
        }

        private DataType check(AggregationExpr expr, QueryEnv env)
        {
            // Order matters: the iterator is validated, then the environment is extended with it,
            // and only then is the aggregated expression typed, so that expression can refer to
            // the iterator's names.
            if (check(expr.getIter(), env, UNKNOWN) == false)
                return ERROR;

            env = eu.tryExtendEnv(env, expr.getIter(), UNKNOWN);
            if (env == null)
                return ERROR;

            DataType type = check(expr.getExpr(), env);
            if (isError(type))
                return ERROR;

            AggrFunction func = expr.getAggrFunc();
            DataType result = TypeEval.evalAggrType(func, type);
            if (TypeEval.isError(result))
            {
                throw err("type mismatch in aggregation, kind=" + func + ", type=" + type);
            }
            return result;
        }

        private DataType check(CmpManyExpr expr, QueryEnv env)
        {
            // Same order as the reference variant: the left value in the outer environment, then
            // the iterator, then the inner expression in the extended environment.
            DataType type1 = check(expr.getValueExpr(), env);
            if (isError(type1))
                return ERROR;

            if (check(expr.getIter(), env, UNKNOWN) == false)
                return ERROR;

            env = eu.tryExtendEnv(env, expr.getIter(), UNKNOWN);
            if (env == null)
                return ERROR;

            DataType type2 = check(expr.getExpr(), env);
            if (isError(type2))
                return ERROR;

            return (evalCmpManyType(type1, type2, expr.getKind(), expr.getCmpKind()));
        }

        /// <summary>
        /// Combines the outer value type with the inner expression type for the quantifier kind and
        /// comparison kind; ERROR from TypeEval becomes a reported mismatch naming both kinds and
        /// both types.
        /// </summary>
        private DataType evalCmpManyType(DataType type1, DataType type2, CmpManyKind kind, CmpExprKind kind2)
        {
            DataType result = TypeEval.evalCmpManyType(type1, type2, kind, kind2);
            if (isError(result))
            {
                throw err("type mismatch in cmp many, kind=" + kind +
                          "/" + kind2 + ", type1=" + type1 + ", type2=" + type2);
            }
            return (result);
        }

        /// <summary>
        /// Dispatches on the iterator form; an error iterator fails softly, and any other unmatched
        /// form goes to Err.errM.
        /// </summary>
        private bool check(ForExpr expr, QueryEnv env, EnvIdent ident)
        {
            if (expr.isForEntity())
            {
                return (check(expr.asForEntity(), env, ident));
            }

            if (expr.isForJoin())
            {
                return (check(expr.asForJoin(), env, ident));
            }

            if (expr.isGroupBy())
            {
                return (check(expr.asGroupBy(), env, ident));
            }

            if (expr.isIterGroup())
            {
                return (check(expr.asIterGroup(), env, ident));
            }

            if (expr.isError())
            {
                return (false);
            }
            throw Err.errM(expr);
        }

        private bool check(IterGroupExpr expr, QueryEnv env, EnvIdent ident)
        {
            // The group iteration itself is added to the environment before its filter is typed,
            // so the filter sees the group's names. An unresolved filter is a soft failure, but a
            // resolved non-boolean filter is reported.
            env = eu.tryExtendEnv(env, ForExpr.createIterGroup(expr), ident);
            if (env == null)
                return false;

            DataType filter = check(expr.getFilter(), env);
            if (isError(filter))
                return false;

            if (!isBoolean(filter))
            {
                throw err("filter expr type is not boolean");
            }
            return true;
        }

        private bool check(GroupByExpr expr, QueryEnv env, EnvIdent ident)
        {
            // Three environments are in play: the underlying iterator is checked in env, the
            // filter in groupEnv (which adds the group-by itself), and the group items in env
            // extended by the underlying iterator only.
            ForExpr x = ForExprHelpers.toForExpr(expr.getIter());
            if (!check(x, env, ident))
                return false;

            QueryEnv groupEnv = eu.tryExtendEnv(env, ForExpr.createGroupBy(expr), ident);
            if (groupEnv == null)
                return false;

            DataType filter = check(expr.getFilter(), groupEnv);
            if (isError(filter))
                return false;

            if (!isBoolean(filter))
            {
                throw err("filter expr type is not boolean");
            }
            // Extends the original env, not groupEnv, so group items are typed against the
            // iterated rows rather than the grouped scope.
            env = eu.tryExtendEnv(env, x, ident);
            if (env == null)
                return false;

            if (!check(expr.getGroupItems(), env))
                return false;

            return true;
        }

        private bool check(GroupItems items, QueryEnv env)
        {
            int cnt = items.size();
            for (int i = 0; i < cnt; i++)
            {
                if (!check(items.get(i), env))
                    return false;
            }
            return true;
        }

        private bool check(GroupItem item, QueryEnv env)
        {
            // An expression item must type to something other than ERROR; an entity item needs no
            // type check, and any other item kind goes to Err.errM.
            if (item.isExpr())
            {
                if (isError(check(item.asExpr(), env)))
                {
                    return false;
                }
                return true;
            }
            else
            {
                if (item.isEntity()) {

                    return true;

                } else {

                    throw Err.errM(item);

                }
            }
        }

        private bool check(ForEntity axis, QueryEnv env, EnvIdent ident)
        {
            // The domain is checked against the outer environment, before this axis exists; the
            // filter is then typed in the environment built by tryExtendFilterEnv, so it can refer
            // to the axis being defined.
            if (!checkDomain(axis.getDomain(), env))
                return false;

            env = eu.tryExtendFilterEnv(env, axis.getDomain(), ident);
            if (env == null)
                return false;

            // Soft failure for an unresolved filter, reported failure for a resolved non-boolean
            // one, as in the group filters.
            DataType filter = check(axis.getFilter().getExpr(), env);
            if (isError(filter))
                return false;

            if (!isBoolean(filter))
            {
                throw err("filter expr type is not boolean");
            }
            return true;
        }

        private bool checkDomain(DomainExpr domain, QueryEnv env)
        {
            // Returns true or ends in a throw: link and all domains need no checking, while where
            // and user-function domains either pass or report through err.
            if (domain.isLink() || domain.isAll())
            {
                return true;
            }
            if (domain.isWhere())
            {
                return checkWhere(domain.asWhere(), env);
            }
            if (domain.isUserFunct())
            {
                return checkFunc(domain.asUserFunct(), env);
            }
            throw Err.errM(domain);
        }

        private bool checkFunc(UserFunct @ref, QueryEnv env)
        {
            // The function is looked up by the getFn part of its name; an unknown name is a hard,
            // reported failure.
            Function func = er.getFunctions().tryGet(@ref.getName().getFn());
            if (func == null)
            {
                throw err("unknown func ref " + @ref.getName());
            }

            return checkFunction(func, @ref.getArgs(), env, @ref.getName().getFn());
        }

        private bool checkFunction(Function f, ValueExprs args, QueryEnv env, String fName)
        {
            FunctionParams fParams = f.getParams();
            int cm = fParams.size();
            // Checks arity first, then each argument in order against the parameter at the same
            // position, and finally that the function returns a table. Example: a two-parameter
            // function called with three arguments reports "wrong args number, is : 3, should be:
            // 2" before any argument is typed.
            if (cm != args.size())
            {
                throw err("wrong args number, is : " + args.size() + ", should be: " + cm + ", func: " +
                          fName);
            }
            for (int i = 0; i < cm; i++)
            {
                // Arguments are typed in the current environment with canBeList off, so a list
                // parameter passed as an argument goes through the entity-parameter fallback.
                // Unlike most places, even a soft ERROR here is reported.
                DataType t = check(args.get(i), env);
                if (isError(t))
                {
                    throw err("can not resolve type for arg arg " + i + ", func: " + fName);
                }
                if (!TypeEval.isCompatibile(fParams.get(i).getType(), t))
                {
                    throw err("incompatibile type of arg " + i + ", func: " + fName);
                }
            }
            if (!isTable(f.getReturnType()))
            {
                throw err("return type is not a table, func: " + fName);
            }
            return true;
        }

        private bool isTable(ReturnType returnType)
        {
            // Only a table return type counts; simple and unknown give false, and any other form
            // goes to Err.errM.
            if (returnType.isTable())
            {
                return (true);
            }

            if (returnType.isSimple() || returnType.isUnknown())
            {
                return (false);
            }
            throw Err.errM(returnType);
        }

        private bool checkWhere(WhereDomain domain, QueryEnv env)
        {
            // The WHERE condition must type as string, not boolean, and both an unresolved
            // condition and a non-string one are reported rather than returned softly.
            DataType type = check(domain.getCondition(), env);
            if (isError(type))
            {
                throw err("can not resolve type for WHERE condition ");
            }
            if (!isString(type))
            {
                throw err("WHERE must have a string type");
            }
            return true;
        }

        private bool check(ForEntities axes, QueryEnv env, EnvIdent ident)
        {
            // Axes are checked left to right, and the environment grows after each one, so axis i
            // is checked against the outer environment plus axes 0 to i-1; with three axes, the
            // third can refer to the first two, but the first cannot refer to later ones.
            int cnt = axes.size();
            for (int i = 0; i < cnt; i++)
            {
                if (!check(axes.get(i), env, ident))
                    return false;

                env = eu.tryExtendEnv(env, axes.get(i), ident);
                if (env == null)
                    return false;
            }
            return true;
        }

        public static bool checkTypes(ErrStream err, ERSchema er, DomainExpr domain, QueryEnv env)
        {
            try
            {
                TypeChecker ch = new TypeChecker(err, er);
                // checkDomain only returns true or throws, so its result needs no test here; any
                // reported problem becomes false.
                ch.checkDomain(domain, env);
                return true;
            }
            catch (MyException e)
            {
                return false;
            }
        }

        public static bool checkIsList(ValueExpr expr, QueryEnv env, ERSchema er)
        {
            try
            {
                // Silent: the sink drops messages, and a caught MyException gives false, the same
                // as a non-list expression.
                TypeChecker ch = new TypeChecker(new IsListErrStream(), er);
                return ch.checkIsList(expr, env);
            }
            catch (MyException e)
            {
                return false;
            }
        }

        private bool check(OrderedForExpr expr, QueryEnv env, EnvIdent ident)
        {
            // The iterator is checked, then added to the environment so the sort expressions can
            // refer to its names.
            if (!check(expr.getIter(), env, ident))
                return false;
            env = eu.tryExtendEnv(env, expr.getIter(), ident);
            if (env == null)
                return false;
            return check(expr.getSortOrder(), env);
        }

        private bool check(SortOrder list, QueryEnv env)
        {
            int cm = list.size();
            for (int i = 0; i < cm; i++)
            {
                // Each sort entry wraps its expression twice; only the inner value expression is
                // typed, and the first soft failure gives false. The type itself is not otherwise
                // constrained.
                DataType t = check(list.get(i).getExpr().getExpr(), env);
                if (isError(t))
                {
                    return false;
                }
            }
            return true;
        }

        private static DataType tryGetError(DataTypeArray types)
        {
            // Returns ERROR if any element is ERROR, otherwise null rather than a type.
            int cnt = types.size();
            for (int i = 0; i < cnt; i++)
            {
                if (isError(types.get(i)))
                    return ERROR;
            }
            return null;
        }

        public static bool isError(DataType type)
        {
            // Equality is by eq against the shared ERROR constant; the soft-failure branches in
            // this class rely on this test.
            return (type.eq(ERROR));
        }

        private static bool isBoolean(DataType type)
        {
            return (type.eq(BOOLEAN));
        }

        private bool isString(DataType type)
        {
            // Instance method, unlike isBoolean, but it reads only the static STRING constant.
            return (type.eq(STRING));
        }
    }
}
