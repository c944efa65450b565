/*
 * Shifts stack indices in a query expression tree by depthChange, so the expression still resolves
 * after its environment stack changes depth. tryFix and tryFixForExpr are the entry points; they
 * return the input unchanged when depthChange is zero and null when it is negative, and otherwise
 * reset ok and walk the tree through the overloaded fix methods. Only local references at or above
 * the current stack size minus agrEnvSize are moved. Iterators push frames as the walk goes down,
 * through eu.tryExtendEnv, so nested parts are checked against a larger stack. Any failure clears
 * the shared ok flag, and the entry point then returns null instead of a partly fixed tree.
 */
namespace elmevio.logic.odl_rs.helpers {
   /// <summary>
   /// Holds per-call state in ok, so one instance should not run two fixes at once.
   /// </summary>
   public class EnfRefFixer {

      /// <summary>
      /// Amount added to each shifted stack index; zero means nothing to do, and negative makes any
      /// index in range a failure.
      /// </summary>
      private readonly int depthChange;

      /// <summary>
      /// How many of the topmost stack entries count as affected; the constructor checks that it is
      /// not negative.
      /// </summary>
      private readonly int agrEnvSize;

      /// <summary>
      /// Failure flag shared by the whole walk. Any step may clear it, and only tryFixX and
      /// tryFixForExprX set it back to true.
      /// </summary>
      private bool ok;

      /// <summary>
      /// Builds the extended environments that nested iterators and filters are checked against.
      /// </summary>
      private readonly elmevio.odl.intf.EnvUtilsIntf eu;

      /// <summary>
      /// Identifier passed to tryExtendEnv when an iterator has no named reference, such as inline
      /// for expressions, exists, count and plain aggregations.
      /// </summary>
      private static readonly elmevio.odl.intf.types.query.EnvIdent UNKNOWN = elmevio.odl.intf.types.query.EnvIdent.createUnknown();


      public EnfRefFixer(int depthChange, int agrEnvSize, elmevio.odl.intf.EnvUtilsIntf eu) {
         this.agrEnvSize = agrEnvSize;
         this.depthChange = depthChange;
         this.eu = eu;
         ocean.common.Err.ensure(agrEnvSize >= 0);
         ok = true;
      }

      /// <summary>
      /// Public entry point for value expressions: returns the same object for zero, null for
      /// negative, and otherwise the fixed tree, or null if any step failed.
      /// </summary>
      public virtual elmevio.odl.intf.types.query.ValueExpr tryFix(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         return depthChange == 0L ? expr : (depthChange < 0L ? (elmevio.odl.intf.types.query.ValueExpr)null : tryFixX(expr, env));
      }

      /// <summary>
      /// Resets ok before the walk, so a failure left from an earlier call cannot null out this
      /// result.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExpr tryFixX(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         ok = true;
         elmevio.odl.intf.types.query.ValueExpr tmp = fix(expr, env);
         return ok ? tmp : (elmevio.odl.intf.types.query.ValueExpr)null;
      }

      /// <summary>
      /// Dispatches on the expression kind. Constants, value params, expr refs, special SQL, for
      /// expressions and errors carry no shiftable index and come back unchanged. Compound kinds
      /// are rebuilt from fixed children, and a value ref has its stack index moved by fix(env,
      /// int). Exists and count are fixed with UNKNOWN as their identifier. Any other kind throws
      /// through Err.errM.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExpr fix(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         return depthChange == 0L ? expr : (expr.isConstVal() ? expr : (expr.isParentheses() ? elmevio.odl.intf.types.query.ValueExpr.createParentheses(fix(expr.asParentheses(), env)) : (expr.isValueParam() ? expr : (expr.isUnary() ? elmevio.odl.intf.types.query.ValueExpr.createUnary(fix(expr.asUnary(), env)) : (expr.isBinaryExpr() ? elmevio.odl.intf.types.query.ValueExpr.createBinaryExpr(fix(expr.asBinaryExpr(), env)) : (expr.isMultiExpr() ? elmevio.odl.intf.types.query.ValueExpr.createMultiExpr(fix(expr.asMultiExpr(), env)) : (expr.isAttribute() ? fix(expr.asAttribute(), env) : (expr.isValueRef() ? elmevio.odl.intf.types.query.ValueExpr.createValueRef(expr.asValueRef().setStackIx(fix(env, expr.asValueRef().getStackIx()))) : (expr.isAggregation() ? elmevio.odl.intf.types.query.ValueExpr.createAggregation(fix(expr.asAggregation(), env)) : (expr.isCmpMany() ? elmevio.odl.intf.types.query.ValueExpr.createCmpMany(fix(expr.asCmpMany(), env)) : (expr.isExists() ? elmevio.odl.intf.types.query.ValueExpr.createExists(fix(expr.asExists(), env, UNKNOWN)) : (expr.isCount() ? elmevio.odl.intf.types.query.ValueExpr.createCount(fix(expr.asCount(), env, UNKNOWN)) : (expr.isExprRef() ? expr : ((expr.isSpecialSql() || expr.isForExpr()) ? expr : (expr.isError() ? expr : (expr.isAggregationWithRef() ? elmevio.odl.intf.types.query.ValueExpr.createAggregationWithRef(fix(expr.asAggregationWithRef(), env)) : (expr.isCmpManyWithRef() ? elmevio.odl.intf.types.query.ValueExpr.createCmpManyWithRef(fix(expr.asCmpManyWithRef(), env)) : (expr.isExistsWithRef() ? elmevio.odl.intf.types.query.ValueExpr.createExistsWithRef(fix(expr.asExistsWithRef(), env)) : (expr.isCountWithRef() ? elmevio.odl.intf.types.query.ValueExpr.createCountWithRef(fix(expr.asCountWithRef(), env)) : (expr.isHierarchyExpr() ? elmevio.odl.intf.types.query.ValueExpr.createHierarchyExpr(fix(expr.asHierarchyExpr(), env)) : throw ocean.common.Err.errM(expr)))))))))))))))))))));
      }

      /// <summary>
      /// Only the hierarchy's environment reference can hold a stack index, so only that part is
      /// rewritten.
      /// </summary>
      private elmevio.odl.intf.types.query.HierarchyExpr fix(elmevio.odl.intf.types.query.HierarchyExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         elmevio.odl.intf.types.query.EnvRef envRef = expr.getEnvRef();;
         expr = expr.setEnvRef(fix(envRef, env));
         return expr;
      }

      /// <summary>
      /// Param references pass through unchanged, and any kind other than param or local throws.
      /// Example: with stack size 5 and agrEnvSize 2 the threshold is 3. Index 2 stays 2, while
      /// indices 3 and 4 become 4 and 5 when depthChange is 1. With a negative depthChange, an
      /// index in range clears ok instead.
      /// </summary>
      private elmevio.odl.intf.types.query.EnvRef fix(elmevio.odl.intf.types.query.EnvRef @ref, elmevio.odl.intf.types.query.QueryEnv env) {
         elmevio.odl.intf.types.query.EnvRefKind kind = @ref.getRef();
         if (kind.isParam()) {
         }
         else if (kind.isLocal()) {
            elmevio.odl.intf.types.query.LocalEnvRef localRef = kind.asLocal();
            int stackIx = localRef.getStackIx();
            // Size is taken from env as it stands at this point of the walk, so inside one pushed
            // iterator a stack of 5 becomes 6 and the threshold rises from 3 to 4.
            if (stackIx >= env.getStack().size() - agrEnvSize) {
               if (depthChange < 0L) {
                  ok = false;
               }
               else {
                  stackIx += depthChange;
                  // Rebuilds the local reference from the original one, so any other fields it
                  // carries are kept.
                  kind = elmevio.odl.intf.types.query.EnvRefKind.createLocal(localRef.setStackIx(stackIx));
               }
            }
         }
         else {
            throw ocean.common.Err.err();
         }

         // Always writes the kind back, even when it was not changed.
         @ref = @ref.setRef(kind);
         return @ref;
      }

      private elmevio.odl.intf.types.query.ValueExpr fix(elmevio.odl.intf.types.query.AttrValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         // Attribute references use fixEnvRef, which follows the same threshold rule as
         // fix(EnvRef).
         expr = expr.setEnvRef(fixEnvRef(env, expr.getEnvRef()));
         return elmevio.odl.intf.types.query.ValueExpr.createAttribute(expr);
      }

      /// <summary>
      /// Same rule as fix(EnvRef), but the new local reference is built from the shifted stack
      /// index and the old item index only.
      /// </summary>
      private elmevio.odl.intf.types.query.EnvRef fixEnvRef(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvRef @ref) {
         elmevio.odl.intf.types.query.EnvRefKind kind = @ref.getRef();
         if (kind.isParam()) {
         }
         else if (kind.isLocal()) {
            int stackIx = kind.asLocal().getStackIx();
            if (stackIx >= env.getStack().size() - agrEnvSize) {
               if (depthChange < 0L) {
                  ok = false;
               }
               else {
                  stackIx += depthChange;
                  kind = elmevio.odl.intf.types.query.EnvRefKind.mkLocal(stackIx, kind.asLocal().getItemIx());
               }
            }
         }
         else {
            throw ocean.common.Err.err();
         }

         @ref = @ref.setRef(kind);
         return @ref;
      }

      /// <summary>
      /// The identifier is read from the iterator before it is fixed. The value expression is fixed
      /// in the outer env. The inner expression is fixed in an env extended with the iterator, but
      /// only when the iterator is inline; a named reference leaves env as it is.
      /// </summary>
      private elmevio.odl.intf.types.query.CmpManyWithRefExpr fix(elmevio.odl.intf.types.query.CmpManyWithRefExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         elmevio.odl.intf.types.query.EnvIdent ident = this.getIdent(expr.getIter());
         expr = expr.setValueExpr(fix(expr.getValueExpr(), env));
         expr = expr.setIter(fix(expr.getIter(), env));
         elmevio.odl.intf.types.query.ForExpr forExpr = tryGetIter(expr.getIter());
         if (forExpr != null) {
            // If the extension fails, ok is cleared and the walk goes on with the unextended env,
            // so later steps can still run before the null result.
            elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, forExpr, ident);
            if (env2 != null) {
               env = env2;
            }
            else {
               ok = false;
            }

         }

         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      /// <summary>
      /// Inline iterators have no name and get UNKNOWN, a reference gets an identifier built from
      /// itself, and anything else throws.
      /// </summary>
      private elmevio.odl.intf.types.query.EnvIdent getIdent(elmevio.odl.intf.types.query.ForExprVal val) {
         return val.isForExpr() ? UNKNOWN : (val.isRef() ? elmevio.odl.intf.types.query.EnvIdent.createIdent(val.asRef()) : throw ocean.common.Err.errM(val));
      }

      /// <summary>
      /// Same as the CmpManyWithRef case, but there is no separate value expression to fix first.
      /// </summary>
      private elmevio.odl.intf.types.query.AggregationWithRefExpr fix(elmevio.odl.intf.types.query.AggregationWithRefExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         elmevio.odl.intf.types.query.EnvIdent ident = this.getIdent(expr.getIter());
         expr = expr.setIter(fix(expr.getIter(), env));
         elmevio.odl.intf.types.query.ForExpr forExpr = tryGetIter(expr.getIter());
         if (forExpr != null) {
            elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, forExpr, ident);
            if (env2 != null) {
               env = env2;
            }
            else {
               ok = false;
            }

         }

         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      /// <summary>
      /// Inline iterators are fixed through the full variant, with domain, filter and scope
      /// extension. References are returned unchanged.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExprVal fix(elmevio.odl.intf.types.query.ForExprVal iter, elmevio.odl.intf.types.query.QueryEnv env) {
         elmevio.odl.intf.types.query.EnvIdent ident = getIdent(iter);
         return iter.isForExpr() ? elmevio.odl.intf.types.query.ForExprVal.createForExpr(fix(iter.asForExpr(), env, ident)) : (iter.isRef() ? iter : throw ocean.common.Err.errM(iter));
      }

      /// <summary>
      /// Public entry point for for expressions, with the same zero, negative and failure rules as
      /// tryFix.
      /// </summary>
      public virtual elmevio.odl.intf.types.query.ForExpr tryFixForExpr(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         return depthChange == 0L ? expr : (depthChange < 0L ? (elmevio.odl.intf.types.query.ForExpr)null : tryFixForExprX(expr, env, ident));
      }

      private elmevio.odl.intf.types.query.ForExpr tryFixForExprX(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         ok = true;
         elmevio.odl.intf.types.query.ForExpr tmp = fixForExpr(expr, env, ident);
         return ok ? tmp : (elmevio.odl.intf.types.query.ForExpr)null;
      }

      /// <summary>
      /// Fixes the domain side only. A single entity has just its domain fixed, with no env
      /// extension and no filter. A group-by has its iteration fixed the same way, while its items
      /// and filter are left as they are. Joins still push each entity so that later domains see
      /// the earlier ones. Iter groups are fixed in full. This method does not reset ok and does
      /// not look at the sign of depthChange itself.
      /// </summary>
      public virtual elmevio.odl.intf.types.query.ForExpr fixForExpr(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         if (expr.isForEntity()) {
            elmevio.odl.intf.types.query.ForEntity entity = expr.asForEntity();
            return elmevio.odl.intf.types.query.ForExpr.createForEntity(fix(entity, true, env, ident));
         }
         else if (expr.isForJoin()) {
            elmevio.odl.intf.types.query.ForEntities entities = expr.asForJoin();
            return elmevio.odl.intf.types.query.ForExpr.createForJoin(fix(entities, true, env, ident));
         }
         else if (expr.isGroupBy()) {
            elmevio.odl.intf.types.query.GroupByExpr groupBy = expr.asGroupBy();
            groupBy = groupBy.setIter(fix(groupBy.getIter(), true, env, ident));
            return elmevio.odl.intf.types.query.ForExpr.createGroupBy(groupBy);
         }
         else if (expr.isIterGroup()) {
            return elmevio.odl.intf.types.query.ForExpr.createIterGroup(fix(expr.asIterGroup(), env, ident));
         }
         else if (expr.isError()) {
            return expr;
         }
         else {
            throw ocean.common.Err.errM(expr);
         }
      }

      /// <summary>
      /// The group reference is shifted against the outer env. The filter is then fixed in an env
      /// extended with the rebuilt iter group, so it sees the new frame.
      /// </summary>
      private elmevio.odl.intf.types.query.IterGroupExpr fix(elmevio.odl.intf.types.query.IterGroupExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         int @ref = fix(env, expr.getRef());
         expr = expr.setRef(@ref);
         elmevio.odl.intf.types.query.ForExpr forExpr = elmevio.odl.intf.types.query.ForExpr.createIterGroup(expr);
         elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, forExpr, ident);
         if (env2 != null) {
            env = env2;
         }
         else {
            ok = false;
         }

         return expr.setFilter(fix(expr.getFilter(), env));
      }

      /// <summary>
      /// Threshold rule for a raw stack index. Example: env size 4, agrEnvSize 1 and depthChange 2
      /// turn position 3 into 5 and leave positions 0 to 2 alone.
      /// </summary>
      private int fix(elmevio.odl.intf.types.query.QueryEnv env, int pos) {
         if (pos >= env.getStack().size() - agrEnvSize) {
            if (depthChange < 0L) {
               ok = false;
            }
            else {
               pos += depthChange;
            }

         }

         return pos;
      }

      /// <summary>
      /// Full variant used for nested iterators: each entity's domain is fixed in the outer env and
      /// its filter in the extended env.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExpr fix(elmevio.odl.intf.types.query.ForExpr expr, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         if (expr.isForEntity()) {
            elmevio.odl.intf.types.query.ForEntity entity = expr.asForEntity();
            return elmevio.odl.intf.types.query.ForExpr.createForEntity(fix(entity, false, env, ident));
         }
         else if (expr.isForJoin()) {
            elmevio.odl.intf.types.query.ForEntities entities = expr.asForJoin();
            return elmevio.odl.intf.types.query.ForExpr.createForJoin(fix(entities, false, env, ident));
         }
         else if (expr.isGroupBy()) {
            elmevio.odl.intf.types.query.GroupByExpr groupBy = expr.asGroupBy();
            groupBy = groupBy.setIter(fix(groupBy.getIter(), false, env, ident));
            // Group items are fixed against a scope that holds only the group-by's underlying
            // iteration (env2). The group filter is fixed against a scope extended with the whole
            // group-by expression as passed in (env3).
            elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, elmevio.odl.helpers.ForExprHelpers.toForExpr(groupBy.getIter()), ident);
            elmevio.odl.intf.types.query.QueryEnv env3 = eu.tryExtendEnv(env, expr, ident);
            // If either scope cannot be built, the original, unfixed expression is returned and ok
            // is cleared, so the entry point yields null.
            if (env2 == null || env3 == null) {
               ok = false;
               return expr;
            }
            else {
               groupBy = groupBy.setGroupItems(fix(groupBy.getGroupItems(), env2, ident));
               groupBy = groupBy.setFilter(fix(groupBy.getFilter(), env3));
               return elmevio.odl.intf.types.query.ForExpr.createGroupBy(groupBy);
            }
         }
         else if (expr.isIterGroup()) {
            return elmevio.odl.intf.types.query.ForExpr.createIterGroup(fix(expr.asIterGroup(), env, ident));
         }
         else if (expr.isError()) {
            return expr;
         }
         else {
            throw ocean.common.Err.errM(expr);
         }
      }

      /// <summary>
      /// Converts to a ForExpr so the fixForExpr and fix logic can be reused, then converts the
      /// result back to the group-by iteration type.
      /// </summary>
      private elmevio.odl.intf.types.query.GroupByForExpr fix(elmevio.odl.intf.types.query.GroupByForExpr iter, bool fixDomain, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         elmevio.odl.intf.types.query.ForExpr expr1 = elmevio.odl.helpers.ForExprHelpers.toForExpr(iter);;
         expr1 = fixDomain ? fixForExpr(expr1, env, ident) : fix(expr1, env, ident);
         return elmevio.odl.helpers.ForExprHelpers.toGroupByForExpr(expr1);
      }

      /// <summary>
      /// Each item is fixed in the same env; put returns the collection, which is reassigned each
      /// time through the loop.
      /// </summary>
      private elmevio.odl.intf.types.query.GroupItems fix(elmevio.odl.intf.types.query.GroupItems items, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         for (int i = 0; i < items.size(); i++) {
            items = items.put(i, fix(items.get(i), env, ident));
         }

         return items;
      }

      private elmevio.odl.intf.types.query.ForEntities fix(elmevio.odl.intf.types.query.ForEntities iter, bool fixDomain, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         // The count is read once before the loop. After each entity is fixed, env is extended
         // with it, so entity i is fixed in a scope that holds entities 0 to i-1.
         for (int size = iter.size(), i = 0; i < size; i++) {
            iter = iter.put(i, fix(iter.get(i), fixDomain, env, ident));
            elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, iter.get(i), ident);
            if (env2 != null) {
               env = env2;
            }
            else {
               ok = false;
            }
         }

         return iter;
      }

      /// <summary>
      /// Entity items carry no expression and are returned unchanged; any other item kind throws.
      /// </summary>
      private elmevio.odl.intf.types.query.GroupItem fix(elmevio.odl.intf.types.query.GroupItem item, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         return item.isExpr() ? elmevio.odl.intf.types.query.GroupItem.createExpr(fix(item.asExpr(), env)) : (item.isEntity() ? item : throw ocean.common.Err.errM(item));
      }

      /// <summary>
      /// With fixDomain only the domain is fixed. Otherwise the filter is fixed after the entity's
      /// own frame is pushed, because it may refer to that frame.
      /// </summary>
      private elmevio.odl.intf.types.query.ForEntity fix(elmevio.odl.intf.types.query.ForEntity entity, bool fixDomain, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.EnvIdent ident) {
         if (fixDomain) {
            entity = entity.setDomain(fix(entity.getDomain(), env));
         }
         else {
            entity = entity.setDomain(fix(entity.getDomain(), env));
            elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, entity, ident);
            if (env2 != null) {
               env = env2;
            }
            else {
               ok = false;
            }

            entity = entity.setFilter(fix(entity.getFilter(), env));
         }

         return entity;
      }

      /// <summary>
      /// Link domains carry an env reference to shift. The all domain has nothing to fix.
      /// User-function arguments and where conditions are fixed in the current env, and any other
      /// domain kind throws.
      /// </summary>
      private elmevio.odl.intf.types.query.DomainExpr fix(elmevio.odl.intf.types.query.DomainExpr domain, elmevio.odl.intf.types.query.QueryEnv env) {
         if (domain.isLink()) {
            return elmevio.odl.intf.types.query.DomainExpr.createLink(fix(domain.asLink(), env));
         }
         else if (domain.isAll()) {
            return domain;
         }
         else if (domain.isUserFunct()) {
            elmevio.odl.intf.types.query.UserFunct uf = domain.asUserFunct();
            return elmevio.odl.intf.types.query.DomainExpr.mkUserFunct(uf.getName(), fix(uf.getArgs(), env));
         }
         else if (domain.isWhere()) {
            elmevio.odl.intf.types.query.WhereDomain wd = domain.asWhere();
            return elmevio.odl.intf.types.query.DomainExpr.createWhere(wd.setCondition(fix(wd.getCondition(), env)));
         }
         else {
            throw ocean.common.Err.errM(domain);
         }
      }

      private elmevio.odl.intf.types.query.LinkExpr fix(elmevio.odl.intf.types.query.LinkExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setEnvRef(fix(expr.getEnvRef(), env));
         return expr;
      }

      /// <summary>
      /// The value expression is fixed in the outer env. The iterator is fixed with UNKNOWN, and
      /// the fixed iterator extends env for the inner expression.
      /// </summary>
      private elmevio.odl.intf.types.query.CmpManyExpr fix(elmevio.odl.intf.types.query.CmpManyExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setValueExpr(fix(expr.getValueExpr(), env));
         expr = expr.setIter(fix(expr.getIter(), env, UNKNOWN));
         elmevio.odl.intf.types.query.ForExpr iter = expr.getIter();
         elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, iter, UNKNOWN);
         if (env2 != null) {
            env = env2;
         }
         else {
            ok = false;
         }

         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      /// <summary>
      /// Same order as CmpManyExpr: the iterator is fixed first, and the body is then fixed in the
      /// scope that iterator adds.
      /// </summary>
      private elmevio.odl.intf.types.query.AggregationExpr fix(elmevio.odl.intf.types.query.AggregationExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setIter(fix(expr.getIter(), env, UNKNOWN));
         elmevio.odl.intf.types.query.ForExpr iter = expr.getIter();
         elmevio.odl.intf.types.query.QueryEnv env2 = eu.tryExtendEnv(env, iter, UNKNOWN);
         if (env2 != null) {
            env = env2;
         }
         else {
            ok = false;
         }

         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      private elmevio.odl.intf.types.query.MultiValueExpr fix(elmevio.odl.intf.types.query.MultiValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setExprs(fix(expr.getExprs(), env));
         return expr;
      }

      /// <summary>
      /// Fixes each element in place in the same env, reassigning the collection that put returns.
      /// </summary>
      private elmevio.odl.intf.types.query.ValueExprs fix(elmevio.odl.intf.types.query.ValueExprs valueExprs, elmevio.odl.intf.types.query.QueryEnv env) {
         for (int size = valueExprs.size(), i = 0; i < size; i++) {
            valueExprs = valueExprs.put(i, fix(valueExprs.get(i), env));
         }

         return valueExprs;
      }

      /// <summary>
      /// Both operands share the same env, because a binary expression opens no new scope.
      /// </summary>
      private elmevio.odl.intf.types.query.BinaryValueExpr fix(elmevio.odl.intf.types.query.BinaryValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setE1(fix(expr.getE1(), env));
         expr = expr.setE2(fix(expr.getE2(), env));
         return expr;
      }

      private elmevio.odl.intf.types.query.UnaryValueExpr fix(elmevio.odl.intf.types.query.UnaryValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      private elmevio.odl.intf.types.query.ValueExprWithText fix(elmevio.odl.intf.types.query.ValueExprWithText expr, elmevio.odl.intf.types.query.QueryEnv env) {
         expr = expr.setExpr(fix(expr.getExpr(), env));
         return expr;
      }

      /// <summary>
      /// Returns the inline for expression, or null for a named reference so the caller skips
      /// extending env; any other value throws.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExpr tryGetIter(elmevio.odl.intf.types.query.ForExprVal iter) {
         return iter.isForExpr() ? iter.asForExpr() : (iter.isRef() ? (elmevio.odl.intf.types.query.ForExpr)null : throw ocean.common.Err.errM(iter));
      }

   }
}
