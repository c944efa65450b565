/*
 * Classifies resolved data types and query iteration and variable expressions while filters are
 * built. tryResolveType and tryAsValueRefExpr both turn a null or error type into a null result,
 * and both rely on isError. isError throws, rather than answering, for any type outside the five
 * value kinds and error. tryAsForEntity peels group-by iterations back to the entity iteration
 * beneath them. tryAsValueRefExpr turns a variable's resolved expression into either a plain typed
 * reference or an attribute reference tied to its owning entity.
 */
using elmevio.logic.intf.types;
using elmevio.logic.odl_rs;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.logic.impl.filter
{
    public class FilterExprHelper
    {

        /// <summary>
        /// Reference types that isDate, isString and isBoolean compare against through DataType.eq;
        /// being static readonly, each is built once rather than per call.
        /// </summary>
        private static readonly DataType DATE = DataType.createDatetime();
        private static readonly DataType STRING = DataType.createString();
        private static readonly DataType BOOLEAN = DataType.createBoolean();

        public static DataType tryResolveType(ValueExpr expr, ExtendedEnv env, ERSchema er)
        {

            DataType type = ExpressionHelper.tryResolveType(env, expr, er);
            // The null test must come first because isError dereferences the type; a type of an
            // unrecognised kind still throws here rather than yielding null.
            return type==null || isError(type) ? null : type;
        }

        public static bool isDate(DataType type)
        {
            bool isDate = type.eq(DATE);
            return isDate;
        }

        public static bool isString(DataType type)
        {
            bool isString = type.eq(STRING);
            return isString;
        }

        public static bool isBoolean(DataType type)
        {
            bool isBoolean = type.eq(BOOLEAN);
            return isBoolean;
        }

        /// <summary>
        /// Integer, boolean, decimal, string and datetime give false, and error gives true; any
        /// other kind throws the exception built by Err.errM.
        /// </summary>
        public static bool isError(DataType type)
        {
            bool isError;
            if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isDatetime())
            {
                isError = false;
            }
            else if (type.isError())
            {
                isError = true;
            }
            else
            {
                throw Err.errM(type);
            }
            return isError;
        }


        public static ForEntity tryAsForEntity(ForExpr expr)
        {
            ForEntity ent;
            if (expr.isForEntity())
            {
                ent = expr.asForEntity();
            }
            else if (expr.isForJoin())
            {
                throw Err.err("Not yet implemented");
            }
            else if (expr.isGroupBy())
            {
                // The group-by's iteration is converted back to a ForExpr and examined again, so
                // nested group-bys unwrap until an entity, an iteration group or an error is
                // reached.
                GroupByForExpr group = expr.asGroupBy().getIter();
                ent = tryAsForEntity(ForExprHelpers.toForExpr(group));
            }
            else if (expr.isIterGroup() || expr.isError())
            {
                ent = null;
            }
            else
            {
                throw Err.errM(expr);
            }
            return ent;
        }

        public static ValueRefExpr tryAsValueRefExpr(VarRef @ref, ExtendedEnv env, ERSchema er)
        {
            ValueExpr expr = @ref.getQuery().getExpr().getExpr();
            DataType type = ExpressionHelper.tryResolveType(env, expr, er);
            if (type==null || isError(type)) return null;

            AttrValueExpr ave = ValueExprHelper.tryAsAttrValueExpr(expr);

            // A non-attribute expression needs no entity, so it becomes a plain reference carrying
            // only the identifier and resolved type.
            if (ave==null)
            {
                return ValueRefExpr.mkRefExpr(@ref.getIdent(), type);
            }
            // For an attribute access, the owning entity type is resolved against the inner
            // environment; an unresolved type or an unknown entity gives null.
            EntityType entType = ODLFactory.createEnvUtils(er).tryResolveAttrEntity(ave, env.getEnv());
            if (entType == null)
            {
                return null;
            }
            EntityRef ent = tryAsEntity(entType.getEntity());
            return ent==null ? null : ValueRefExpr.mkAttrRefExpr(@ref.getIdent(), AttrExpr.createAttrValueExpr(ave), ent, type);
        }

        private static EntityRef tryAsEntity(EntityRefOption entOpt)
        {
            EntityRef ent;
            if (entOpt.isEntity())
            {
                ent = entOpt.asEntity();
            }
            else if (entOpt.isUnknown())
            {
                ent = null;
            }
            else
            {
                throw Err.errM(entOpt);
            }
            return ent;
        }
    }
}
