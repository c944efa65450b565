/*
 * Groups the named value expressions of an extended environment by the stack at which each was
 * defined, giving the accessible expression sets of a grid. getExpr first collects the entries
 * whose environment stack is empty. It then walks the current stack from full length down,
 * dropping the first item each time, and at each step collects the entries whose stack matches
 * that suffix ident by ident. When details are requested, the full-stack set becomes the details
 * set tied to the first stack item, and every shorter suffix goes to the base list; each kept
 * entry becomes a reference expression with its key and resolved data type.
 */
using System;
using ocean.common;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.logic.odl_rs;

namespace elmevio.logic.impl.expr
{
    public class AccessibleExpr
    {
        /// <summary>
        /// Example: with stack [A, B, C] and hasDetails true, the loop visits [A, B, C], [B, C] and
        /// [C]. The first gives the details set bound to A, and the other two are added to the base
        /// list in that order. With hasDetails false all three go to the base list and the details
        /// set stays null.
        /// </summary>
        public static GridAccessibleExprs getExpr(bool hasDetails, ExtendedEnv env, ERSchema er)
        {
            GridDetailsAccessibleExprs gridDetailsExpr = null;
            StackAccessibleExprs gridBaseExprs = StackAccessibleExprs.EMPTY;

            // Expressions from the environment (which is identical with the stack (at least the top item)) are considered as being GridExpr
            StackItemAccessibleExprs gridExprs = getStackExprs(updStack(EnvStack.EMPTY, env), er);

            // The remaining items from the stack (except top) are considered as being StackExpr
            for (EnvStack stack = env.getEnv().getStack(); stack.size() > 0; stack = stack.remove(0))
            {
                // Each pass builds an environment with this suffix as its stack and filters every
                // dictionary entry against it.
                StackItemAccessibleExprs stackCur = getStackExprs(updStack(stack, env), er);
                if (hasDetails)
                {
                    // first item from the stack is DetailsExpr
                    hasDetails = false;
                    gridDetailsExpr = mkDetailsExprs(stackCur, stack.get(0));
                }
                else
                {
                    gridBaseExprs = gridBaseExprs.add(stackCur);
                }
            }

            return GridAccessibleExprs.create(gridDetailsExpr, gridBaseExprs, gridExprs);
        }

        private static GridDetailsAccessibleExprs mkDetailsExprs(StackItemAccessibleExprs itemExprs, EnvStackItem stackItem)
        {
            EnvIdent ident = stackItem.getIdent();
            EntityRefOption entref = getDetailsRef(stackItem);

            return GridDetailsAccessibleExprs.create(ident, entref, itemExprs);
        }

        /// <summary>
        /// An entity item gives its entity reference, a value item has no entity and so gives an
        /// unknown reference, and any other item kind throws.
        /// </summary>
        private static EntityRefOption getDetailsRef(EnvStackItem stackItem)
        {
            EnvItem item = stackItem.getItem();

            EntityRefOption entref;
            if (item.isEntity())
            {
                entref = item.asEntity().getEntity();
            }
            else if (item.isValue())
            {
                entref = EntityRefOption.createUnknown();
            }
            else
            {
                throw Err.errM(item);
            }

            return entref;
        }

        private static ExtendedEnv updStack(EnvStack stack, ExtendedEnv env)
        {
            return env.setEnv(env.getEnv().setStack(stack));
        }

        private static StackItemAccessibleExprs getStackExprs(ExtendedEnv env, ERSchema er)
        {
            EnvStack stack = env.getEnv().getStack();
            StackItemAccessibleExprs expr = StackItemAccessibleExprs.EMPTY;
            foreach (ExprDict.Entry entry in env.getExprs().getAll())
            {
                Err.errN(entry);

                // Only variable references defined at exactly this stack are kept; an entry with a
                // different stack length never matches, even if it shares a prefix.
                ValueExpr ve = tryGetValueExpr(entry.value.getKind());
                if (ve != null && isStackEq(stack, entry.value.getEnv()))
                {
                    expr = expr.add(getValueRef(entry.key, ve, env, er));
                }
            }

            return expr;
        }

        /// <summary>
        /// Unsupported and base-reference kinds give null so that getStackExprs skips them, while
        /// an unrecognised kind throws rather than being ignored.
        /// </summary>
        private static ValueExpr tryGetValueExpr(NamedExprKind kind)
        {
            ValueExpr expr;
            if (kind.isUnsupported())
            {
                expr = null;
            }
            else if (kind.isVarRef())
            {
                expr = kind.asVarRef().getExpr().getExpr();
            }
            else if (kind.isBaseRef())
            {
                expr = null;
            }
            else
            {
                throw Err.errM(kind);
            }

            return expr;
        }

        /// <summary>
        /// Stacks match when they are the same object, or when they have equal length and equal
        /// idents at every position.
        /// </summary>
        private static bool isStackEq(EnvStack stack1, EnvStack stack2)
        {
            bool res;
            if (stack1 == stack2)
            {
                // Short cut if they're equal
                res = true;
            }
            else if (stack1.size() == stack2.size())
            {
                res = true;
                for (int i = 0; i < stack1.size(); i++)
                {
                    EnvStackItem item1 = stack1.get(i);
                    EnvStackItem item2 = stack2.get(i);

                    if (!sameIdent(item1.getIdent(), item2.getIdent()))
                    {
                        res = false;
                        break;
                    }
                }
            }
            else
            {
                // Ignore shorter stacks (for now)
                res = false;
            }

            return res;
        }

        /// <summary>
        /// The result is false when the first ident is unknown, or when the first is named and the
        /// second unknown. Stacks holding unknown idents therefore match only through the reference
        /// shortcut in isStackEq.
        /// </summary>
        private static bool sameIdent(EnvIdent ident1, EnvIdent ident2)
        {
            bool res;
            if (ident1.isIdent())
            {
                if (ident2.isIdent())
                {
                    res = ident1.asIdent().Equals(ident2.asIdent());
                }
                else if (ident2.isUnknown())
                {
                    res = false;
                }
                else
                {
                    // A named ident compared against any other kind is treated as an invalid state
                    // and throws.
                    throw Err.errM(ident2);
                }
            }
            else if (ident1.isUnknown())
            {
                res = false;
            }
            else
            {
                throw Err.errM(ident1);
            }

            return res;
        }

        private static ValueRefExpr getValueRef(string key, ValueExpr ve, ExtendedEnv env, ERSchema er)
        {
            elmevio.odl.intf.types.datatypes.DataType dt = ExpressionHelper.tryResolveType(env, ve, er);
            // A type that cannot be resolved falls back to an error type, so the entry is still
            // listed rather than dropped.
            dt = (dt != null) ? dt : elmevio.odl.intf.types.datatypes.DataType.createError();

            return ValueRefExpr.createRefExpr(RefFilterExpr.create(key, dt));
        }
    }
}
