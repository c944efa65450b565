/*
 * Builds a UFPotExpr, typed as a string, from a query value expression. tryExtract first runs
 * search over the expression tree. search clears the ok flag on any unsupported node kind, on a
 * second attribute with a different environment reference, or on an entity that cannot be resolved
 * or is marked as a return entity. It also records the first attribute's reference and entity. If
 * the check passes, convert rebuilds the tree so that every attribute points at that entity
 * through a local reference. tryExtractFromStack bypasses this and uses element 0 of the entity
 * stack. The state fields are set only by search and never reset, so a later tryExtract on the
 * same instance starts from the previous call's state.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using ocean.common;

namespace elmevio.ufn.impl
{
    public class UFPotExprExtractor
    {
        /// <summary>
        /// Used only to look up whether an entity is a return entity.
        /// </summary>
        private readonly ERSchema er;

        public UFPotExprExtractor(ERSchema er)
        {
            this.er = er;
        }

        /// <summary>
        /// Starts true. search can only set it to false, never back to true.
        /// </summary>
        private bool ok = true;
        /// <summary>
        /// Entity resolved from the first attribute met. It is set only when resolution succeeds.
        /// </summary>
        private EntityRef entOrNull = null;
        /// <summary>
        /// Reference of the first attribute met. It is recorded before resolution, so later
        /// attributes are compared against it even when resolution failed.
        /// </summary>
        private EnvRef envRefOrNull = null;

        /// <summary>
        /// Ignores the structure of expr and the env argument and keeps expr unchanged. Returns
        /// null for an empty stack, for a value item or for an unknown entity. Other variants
        /// throw.
        /// </summary>
        public virtual ufn.intf.types.UFPotExpr tryExtractFromStack(ValueExpr expr, QueryEnv env, EntityStack entityStack)
        {
            EnvStack stack = entityStack.getEnvStack();

            if (stack.size() > 0)
            {
                EnvStackItem item = stack.get(0);
                EnvItem envItem = item.getItem();

                if (envItem.isEntity())
                {
                    EntityRefOption ent = envItem.asEntity().getEntity();

                    if (ent.isEntity())
                    {
                        return ufn.intf.types.UFPotExpr.create(ent.asEntity(), expr, odl.intf.types.datatypes.DataType.createString(), null, null);
                    }
                    else if (ent.isUnknown())
                    {
                        return null;
                    }
                    else
                    {
                        throw Err.errM(ent);
                    }
                }
                else if (envItem.isValue())
                {
                    return null;
                }
                else
                {
                    throw Err.errM(envItem);
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Example: for a binary expression of an attribute on reference R (resolving to entity E)
        /// and a constant, search records R and E and leaves ok true. convert then rewrites the
        /// attribute, and the result is a UFPotExpr for E. If the expression has a parameter, or no
        /// attribute at all, null is returned.
        /// </summary>
        public virtual UFPotExpr tryExtract(ValueExpr expr, QueryEnv env)
        {
            search(expr, env);

            if (ok && envRefOrNull != null)
            {
                expr = convert(expr);

                EntityRef ent = entOrNull;

                if (ent != null)
                {
                    return UFPotExpr.create(ent, expr, odl.intf.types.datatypes.DataType.createString(), null, null);
                }
            }

            return null;
        }

        private void search(ValueExpr expr, QueryEnv env)
        {

            // Constants neither reject the expression nor bind an entity.
            if (expr.isConstVal())
            { }
            else if (expr.isParentheses())
            {
                search(expr.asParentheses(), env);
            }
            else if (expr.isValueParam())
            {
                // Parameters make the expression ineligible.
                ok = false;
            }
            else if (expr.isUnary())
            {
                search(expr.asUnary().getExpr(), env);
            }
            else if (expr.isBinaryExpr())
            {
                BinaryValueExpr b = expr.asBinaryExpr();
                search(b.getE1(), env);
                search(b.getE2(), env);
            }
            else if (expr.isMultiExpr())
            {
                MultiValueExpr multi = expr.asMultiExpr();
                ValueExprs exprs = multi.getExprs();

                for (int i = 0; i < exprs.size(); i++)
                {
                    search(exprs.get(i), env);
                }
            }
            else if (expr.isAttribute())
            {
                search(expr.asAttribute(), env);
            }
            else if (expr.isValueRef() || expr.isValueRef())
            {
                ok = false;
            }
            else if (expr.isAggregation())
            {
                ok = false;
            }
            else if (expr.isCmpMany())
            {
                ok = false;
            }
            else if (expr.isExists())
            {
                ok = false;
            }
            else if (expr.isCount())
            {
                ok = false;
            }
            else if (expr.isSpecialSql())
            {
                ok = false;
            }
            else if (expr.isExprRef() || expr.isError() || expr.isForExpr())
            {
                ok = false;
            }
            else if (expr.isAggregationWithRef())
            {
                ok = false;
            }
            else if (expr.isCmpManyWithRef())
            {
                ok = false;
            }
            else if (expr.isExistsWithRef())
            {
                ok = false;
            }
            else if (expr.isCountWithRef())
            {
                ok = false;
            }
            else if (expr.isHierarchyExpr())
            {
                ok = false;
            }
            else
            {
                // An unrecognised kind throws instead of rejecting.
                throw Err.errM(expr);
            }
        }

        private void search(AttrValueExpr expr, QueryEnv env)
        {
            EnvRef x = expr.getEnvRef();
            EnvRef t = envRefOrNull;

            // The first attribute fixes the reference and resolves its entity. Later attributes
            // only need a reference whose getRef is eq to the first.
            if( t == null ) {
                envRefOrNull = x;

                // Resolves the reference against the query environment. Null means it could not be
                // resolved.
                EntityType typeOrNull = odl.ODLFactory.createEnvHelpers().tryResolveEntityRef(x, env);

                if( typeOrNull == null ) {

                    ok = false;

                } 
                else {

                    // This local shadows the field. The field is assigned only after a non-null
                    // entity is found.
                    EntityRef entOrNull = odl.helpers.EntityRefHelpers.tryGetEntity(typeOrNull);

                    if (entOrNull == null)
                    {
                        ok = false;
                    }
                    else
                    {
                        this.entOrNull = entOrNull;

                        // A return entity is still recorded in the field but makes the expression
                        // ineligible.
                        if (isReturnEntity(entOrNull))
                        {
                            ok = false;
                        }
                    }
                }

            } 
            else if(!t.getRef().eq( x.getRef() ) ) {

                ok = false;
            }
        }

        /// <summary>
        /// Returns false when the entity name is not in the schema's entities.
        /// </summary>
        private bool isReturnEntity(EntityRef ent)
        {

            elmevio.odl.intf.types.erschema.Entity entOrNull = er.getEntities().tryGet(ent.getEntityName());

            if (entOrNull == null)
            {
                return false;
            }
            else
            {
                return entOrNull.getIsReturnEntity();
            }
        }

        /// <summary>
        /// Rebuilds the tree bottom-up, changing only attribute nodes. Unary, binary and multi
        /// nodes are recreated through their set methods around converted children, and other kinds
        /// are returned as they are. After a passing search, the tree contains only constants,
        /// parentheses, unary, binary, multi and attribute nodes.
        /// </summary>
        private ValueExpr convert(ValueExpr expr)
        {

            if (expr.isConstVal())
            {
                return expr;
            }
            else if (expr.isParentheses())
            {
                return ValueExpr.createParentheses(convert(expr.asParentheses()));
            }
            else if (expr.isValueParam())
            {
                return expr;
            }
            else if (expr.isUnary())
            {

                UnaryValueExpr u = expr.asUnary();

                return ValueExpr.createUnary(u.setExpr(convert(u.getExpr())));
            }
            else if (expr.isBinaryExpr())
            {

                BinaryValueExpr b = expr.asBinaryExpr();

                b = b.setE1(convert(b.getE1()));
                b = b.setE2(convert(b.getE2()));

                return ValueExpr.createBinaryExpr(b);
            }
            else if (expr.isMultiExpr())
            {

                MultiValueExpr multi = expr.asMultiExpr();

                ValueExprs exprs = multi.getExprs();

                for (int i = 0; i < exprs.size(); i++)
                {
                    // put's result is assigned back to exprs, and multi.setExprs then receives the
                    // updated list.
                    exprs = exprs.put(i,convert(exprs.get(i)));
                }

                return ValueExpr.createMultiExpr(multi.setExprs(exprs));
            }
            else if (expr.isAttribute())
            {
                return convert(expr.asAttribute());
            }
            else if (expr.isValueRef() || expr.isValueRef())
            {
                return expr;
            }
            else if (expr.isAggregation())
            {
                return expr;
            }
            else if (expr.isCmpMany())
            {
                return expr;
            }
            else if (expr.isExists())
            {
                return expr;
            }
            else if (expr.isCount())
            {
                return expr;
            }
            else if (expr.isSpecialSql())
            {
                return expr;
            }
            else if (expr.isExprRef() || expr.isError() || expr.isForExpr())
            {
                return expr;
            }
            else if (expr.isAggregationWithRef())
            {
                return expr;
            }
            else if (expr.isCmpManyWithRef())
            {
                return expr;
            }
            else if (expr.isExistsWithRef())
            {
                return expr;
            }
            else if (expr.isCountWithRef())
            {
                return expr;
            }
            else if (expr.isHierarchyExpr())
            {
                return expr;
            }
            else
            {
                throw Err.errM(expr);
            }


        }

        private ValueExpr convert(AttrValueExpr expr)
        {

            EntityRef entOrNull = this.entOrNull;

            Err.errN(entOrNull);

            // Every attribute is pointed at the recorded entity through EnvRefKind.mkLocal(0,0),
            // whatever its original reference was. The attribute is otherwise kept.
            return ValueExpr.createAttribute( expr.setEnvRef( odl.intf.types.query.EnvRef.create(odl.intf.types.query.EnvRefKind.mkLocal(0,0),entOrNull) ) );
        }
    }
}
