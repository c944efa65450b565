/*
 * Builds the set of fields a filter may refer to, from a report's context expressions and the
 * query environment at that point. The static entry point splits an extended environment into its
 * query environment and expression dictionary, and one converter then combines three results: the
 * detail variable references, the base references nested under the details, and the entity of the
 * context iterator. Each nested base reference extends the environment with its own iterator. Its
 * detail references are resolved in that extended environment, and its header/footer references
 * and inner base references in the outer one. Anything that fails to resolve is left out rather
 * than raising an error.
 */
using ocean.common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.manip.intf.types;
using elmevio.logic.intf.types;
using elmevio.logic.odl_rs;
using elmevio.reportschema.document;

namespace elmevio.logic.impl.filter
{
    public class FilterAvailableFieldsConverter
    {
        private readonly ERSchema er;
        private readonly QueryEnv baseEnv;
        private readonly BaseRefContentExprs contextExprs;
        private readonly ExprDict exprDict;

        /// <summary>
        /// Built from the schema in the constructor and used for every domain lookup and
        /// environment extension.
        /// </summary>
        private readonly elmevio.odl.intf.EnvUtilsIntf eu;

        public FilterAvailableFieldsConverter(BaseRefContentExprs contextExprs, QueryEnv env, ERSchema er, ExprDict exprDict)
        {
            this.contextExprs = contextExprs;
            this.baseEnv = env;
            this.er = er;
            this.exprDict = exprDict;

            this.eu = elmevio.odl.ODLFactory.createEnvUtils(er);
        }

        public static FilterAvailableFields getAvailableFilterFields(BaseRefContentExprs contextExprs, ExtendedEnv env, ERSchema er)
        {
            FilterAvailableFieldsConverter c = new FilterAvailableFieldsConverter(contextExprs, env.getEnv(), er, env.getExprs());

            return c.doGetAvailableFilterFields();
        }

        private FilterAvailableFields doGetAvailableFilterFields()
        {
            return FilterAvailableFields.create(getAvailableVarRefs(contextExprs.getDetailExprs().getExprs(), baseEnv),
                    getAvailableBaseRefs(contextExprs.getDetailExprs().getInnerBaseRefs(), baseEnv, contextExprs.getBaseRef().getQuery().getExpr().getIter()),
                    tryGetEntityField(contextExprs.getBaseRef().getQuery().getExpr().getIter()));
        }

        /// <summary>
        /// A plain entity iteration resolves its domain, and a group iteration reads its entity
        /// from the referenced stack item. Group-by and error iterators give no entity and a join
        /// throws. An unresolved or unknown entity also gives null, and then no entity field is
        /// offered.
        /// </summary>
        private EntityField tryGetEntityField(ForExpr iter)
        {
            EntityField res;
            if (iter.isForEntity())
            {
                EntityRef entRef = tryGetEntityRef(iter.asForEntity());
                res = (entRef != null) ? EntityField.create(entRef) : null;
            }
            else if (iter.isForJoin())
            {
                throw Err.err("Not yet implemented");
            }
            else if (iter.isGroupBy())
            {
                // This shouldn't never happen unless we are in an aggregate
                res = null;
            }
            else if (iter.isIterGroup())
            {
                // We are inside an aggregate
                EntityRef entRef = tryGetRefFromStack(iter.asIterGroup());
                res = (entRef != null) ? EntityField.create(entRef) : null;
            }
            else if (iter.isError())
            {
                res = null;
            }
            else
            {
                throw Err.errM(iter);
            }

            return res;
        }

        /// <summary>
        /// Unlike tryGetEntityField, this looks through a group-by to its inner iterator. An inner
        /// entity iteration resolves directly, and an inner group iteration is wrapped back into a
        /// ForExpr so that the recursive call lands in the group branch.
        /// </summary>
        private EntityRef tryGetBaseEntity(ForExpr iter)
        {
            EntityRef res;
            if (iter.isForEntity())
            {
                res = tryGetEntityRef(iter.asForEntity());
            }
            else if (iter.isForJoin())
            {
                throw Err.err("Not implemented yet");
            }
            else if (iter.isGroupBy())
            {
                GroupByForExpr groupByIter = iter.asGroupBy().getIter();
                if (groupByIter.isForEntity())
                {
                    res = tryGetEntityRef(groupByIter.asForEntity());
                }
                else if (groupByIter.isIterGroup())
                {
                    res = tryGetBaseEntity(ForExpr.createIterGroup(groupByIter.asIterGroup()));
                }
                else
                {
                    throw Err.errM(groupByIter);
                }
            }
            else if (iter.isIterGroup())
            {
                res = tryGetRefFromStack(iter.asIterGroup());
            }
            else if (iter.isError())
            {
                res = null;
            }
            else
            {
                throw Err.errM(iter);
            }

            return res;
        }

        /// <summary>
        /// expr.getRef() indexes the base environment's stack. If that item carries a group
        /// environment, the group's entity is used; otherwise the item's own entity is used, and a
        /// value item gives null.
        /// </summary>
        private EntityRef tryGetRefFromStack(IterGroupExpr expr)
        {
            EnvStackItem stackItem = baseEnv.getStack().get(expr.getRef());
            GroupEnv groupItem = stackItem.tryGetGroup();
            EntityRef entRes;
            if (groupItem != null)
            {
                entRes = tryAsEntity(groupItem.getEntity().getEntity());
            }
            else
            {
                EnvItem item = stackItem.getItem();
                if (item.isEntity())
                {
                    entRes = tryAsEntity(item.asEntity().getEntity());
                }
                else if (item.isValue())
                {
                    // Parent iter is of type Value (e.g. "value.list()" or "entity.id")
                    entRes = null;
                }
                else
                {
                    throw Err.errM(item);
                }
            }

            return entRes;
        }

        /// <summary>
        /// The domain is resolved in the base environment and an unknown entity is then mapped to
        /// null, so callers get either null or a concrete entity.
        /// </summary>
        private EntityRef tryGetEntityRef(ForEntity forEntity)
        {
            EntityType res = tryGetEntityRef(forEntity, baseEnv);
            return (res != null) ? tryAsEntity(res.getEntity()) : null;
        }

        private static EntityRef tryAsEntity(EntityRefOption entOpt)
        {
            EntityRef entRef;
            if (entOpt.isEntity())
            {
                entRef = entOpt.asEntity();
            }
            else if (entOpt.isUnknown())
            {
                entRef = null;
            }
            else
            {
                throw Err.errM(entOpt);
            }
            return entRef;
        }

        private EntityType tryGetEntityRef(ForEntity forEntity, QueryEnv env)
        {
            EntityType res = eu.tryResolveDomain(forEntity.getDomain(), env);
            return res;
        }

        /// <summary>
        /// Input order is kept, and each base reference whose environment cannot be extended is
        /// dropped.
        /// </summary>
        private FilterAvailableBaseRefs getAvailableBaseRefs(BaseRefContentExprsArray baseRefs, QueryEnv env, ForExpr parentIter)
        {
            FilterAvailableBaseRefs availBaseRefs = FilterAvailableBaseRefs.EMPTY;
            int i = 0;
            int size = baseRefs.size();
            while (i < size)
            {
                BaseRefContentExprs baseRef = baseRefs.get(i);
                FilterAvailableBaseRef availBaseRef = tryAsFilterAvailableBaseRef(baseRef, env, parentIter);
                if (availBaseRef != null)
                {
                    availBaseRefs = availBaseRefs.add(availBaseRef);
                }
                i = i + 1;
            }

            return availBaseRefs;
        }

        private FilterAvailableBaseRef tryAsFilterAvailableBaseRef(BaseRefContentExprs baseRef, QueryEnv env, ForExpr parentIter)
        {
            IterRef iterRef = baseRef.getBaseRef();
            ForExpr iter = iterRef.getQuery().getExpr().getIter();
            // When the iterator cannot be added under its ident, the whole base reference is left
            // out, together with all of its nested fields.
            QueryEnv extEnv = eu.tryExtendEnv(env, iter, EnvIdent.createIdent(iterRef.getIdent()));

            FilterAvailableBaseRef res;
            if (extEnv != null)
            {
                // Detail references see the iterator added above, while header/footer references
                // and their inner base references are resolved in the outer environment.
                FilterAvailableVarRefArray inEnvVars = getAvailableVarRefs(baseRef.getDetailExprs().getExprs(), extEnv);
                FilterAvailableVarRefArray outEnvVars = getAvailableVarRefs(baseRef.getHeaderFooterExprs().getExprs(), env);
                // This call recurses back through tryAsFilterAvailableBaseRef, with this iterator
                // passed as the parent of the nested base references.
                FilterAvailableBaseRefs outEnvBases = getAvailableBaseRefs(baseRef.getHeaderFooterExprs().getInnerBaseRefs(), env, iter);

                // The base entity goes through tryGetBaseEntity, so a group-by iterator here still
                // reports the entity behind it.
                res = FilterAvailableBaseRef.create(iterRef.getIdent(), tryGetBaseEntity(iter), iter, inEnvVars, outEnvVars, outEnvBases);
            }
            else
            {
                res = null;
            }

            return res;
        }

        private FilterAvailableVarRefArray getAvailableVarRefs(VarRefArray varExprs, QueryEnv env)
        {
            FilterAvailableVarRefArray res = FilterAvailableVarRefArray.EMPTY;
            int i = 0;
            int size = varExprs.size();
            while (i < size)
            {
                // Each reference is converted with the given query environment paired with the
                // converter's dictionary. References that do not convert come back null and are
                // skipped, and the rest keep their order.
                ValueRefExpr refExpr = FilterExprHelper.tryAsValueRefExpr(varExprs.get(i), ExtendedEnv.create(env, this.exprDict), this.er);
                if (refExpr != null)
                {
                    res = res.add(refExpr);
                }
                i = i + 1;
            }

            return res;
        }
    }
}
