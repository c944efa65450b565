using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using ocean.common;
using elmevio.reportschema.document;

namespace elmevio.ui.appLogic.mgrs.helpers
{
    public class RSQueryCreator
    {
        private static readonly ValueExprWithText TRUE_FILTER =
            ValueExprWithText.create("true", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));

        public const string PK_PREFIX = "pk_";
        public const string VE_PREFIX = "ve_";

        private static RSEntitiesWithParams getEntitiesWithParams(
            RSEntityParams entityParams)
        {

            // Params are grouped by the entity name of their reference, giving one entry per
            // entity that carries every param aimed at it.
            RSEntitiesWithParams entsWithParams = RSEntitiesWithParams.EMPTY;

            foreach (RSEntityParam param in entityParams.getAllValues())
            {
                Err.errN(param);
                RSEntityWithParams current = entsWithParams.tryGet(
                    param.getRef().getEntityName());

                if (current != null)
                {
                    // The params collection is rebuilt and the entity re-put on each call. Two
                    // params with the same title on one entity share one key, so only one of them
                    // is kept under it.
                    current = current.setParams(
                        current.getParams().put(param.getTitle(), param));
                    entsWithParams = entsWithParams.put(current);
                }
                else
                {
                    RSEntityWithParams newEntWithParams =
                        RSEntityWithParams.create(
                            param.getRef().getEntityName(),
                            RSEntityParams.EMPTY.put(param.getTitle(), param));
                    entsWithParams = entsWithParams.put(newEntWithParams);
                }
            }

            return entsWithParams;
        }

        /// <summary>
        /// Create RSQuery out of the given params.
        /// </summary>
        /// <param name="entityParams">Parameters</param>
        /// <param name="schema">Schema to be used for query creation</param>
        /// <returns>A hierarchical query</returns>
        public static RSQuery createQuery(RSEntityParams entityParams,
            ODDLSchema schema)
        {

            RSEntitiesWithParams entsWithParams = getEntitiesWithParams(
                entityParams);

            RSQuery result = createQuery(entsWithParams, schema);
            return result;
        }

        /// <summary>
        /// Create RSQuery out of the given parameters.
        /// </summary>
        /// <param name="entsWithParams">Entities with their parameters</param>
        /// <param name="schema">Schema to be used for query creation</param>
        /// <returns>Hierarchical query</returns>
        private static RSQuery createQuery(RSEntitiesWithParams entsWithParams,
            ODDLSchema schema)
        {

            QueryIters iters = QueryIters.EMPTY;

            RSEntityWithParams[] entsArr = entsWithParams.getAll();
            // Iterates by size() over the array from getAll(), so entsArr is assumed to hold at
            // least size() entries in the same order; each entity with a primary key yields one
            // iterator, in this order.
            for (int i = 0; i < entsWithParams.size(); i++)
            {
                RSEntityWithParams entWithParam = entsArr[i];
                Err.errN(entWithParam);

                EntityRef entRef = EntityRef.create(
                    entWithParam.getEntity());

                DomainExpr domainExpr = DomainExpr.createAll(entRef);

                ForEntity forEntity = ForEntity.create(domainExpr, TRUE_FILTER);

                AttrRefs attrs = tryGetPkAttrs(entRef, schema);
                if (attrs == null)
                {
                    // If this entity does not have a primary key, it must
                    // be some sort of a 1-1 extension of some other entity.
                    // Under such conditions such entity's vars will get included
                    // in the root node, and therefore we can skip it.
                    continue;
                }

                // Key columns become variables first and display expressions after, so within a
                // node every pk_ variable comes before any ve_ variable.
                QueryVars vars = createQueryVars(entWithParam, attrs);

                ForExpr forExpr = ForExpr.createForEntity(forEntity);
                // Each entity node is a leaf with no nested iterators; the query is only two
                // levels deep, with all iterators hanging directly off the root.
                RSQueryNode newNode = RSQueryNode.create(vars, QueryIters.EMPTY);
                QueryIter iter =
                    QueryIter.create(
                    entRef.getEntityName(),
                    OrderedForExpr.create(forExpr, SortOrder.EMPTY),
                    newNode);

                iters = iters.add(iter);
            }

            // The root holds no variables of its own, only the per-entity iterators. If no entity
            // has a primary key, the root has no iterators at all.
            RSQueryNode root = RSQueryNode.create(QueryVars.EMPTY, iters);

            RSQuery query = RSQuery.create(RSQueryParams.EMPTY,
                RSQueryValueParams.EMPTY, root);

            return query;
        }

        private static QueryVars createQueryVars(
            RSEntityWithParams entWithParam,
            AttrRefs attrs)
        {

            EntityRef entRef = EntityRef.create(entWithParam.getEntity());

            QueryVars vars = QueryVars.EMPTY;

            // create variables for primary keys
            for (int i = 0; i < attrs.size(); i++)
            {
                AttrRef attr = attrs.get(i);
                // Key attributes are read from the local environment (0, 0) of this entity and
                // typed as strings, whatever the column's real type.
                ValueExpr ve = ValueExpr.mkAttribute(
                    EnvRef.create(
                    EnvRefKind.mkLocal(0, 0), entRef),
                    attr,
                    LinkPath.EMPTY,
                    DataType.createString());

                // A key column "id" becomes the variable "pk_id", and a param titled "Name"
                // becomes "ve_Name". The prefixes keep key and display variables apart even when a
                // column and a title share the same text.
                QueryVar queryVar = QueryVar.create(
                    PK_PREFIX + attr.getKey(),
                    QueryVarExpr.createValueExpr(ve));

                vars = vars.add(queryVar);
            }

            // create variables for display expressions
            foreach (RSEntityParam param in entWithParam.getParams().getAllValues())
            {
                Err.errN(param);
                ValueExpr ve = param.tryGetDisplayExpr();
                // Params with no display expression add no variable, but they still made their
                // entity take part in the query.
                if (ve == null)
                {
                    // no display expression - skip it
                    continue;
                }

                QueryVar queryVar =
                    QueryVar.create(
                        VE_PREFIX + param.getTitle(),
                        QueryVarExpr.createValueExpr(ve));

                vars = vars.add(queryVar);
            }
            return vars;
        }

        /// <summary>
        /// Returns all of the primary key attributes for the given entity.
        /// Returns <c>null</c> if the entity does not have a primary key.
        /// </summary>
        /// <param name="entity">Entity, e.g. t_art</param>
        /// <param name="schema">Schema instance used to find the primary key</param>
        /// <returns>Attributes which form the primary key</returns>
        private static AttrRefs tryGetPkAttrs(EntityRef entity,
            ODDLSchema schema)
        {
            // This stays null when the entity has no primary key; the caller relies on that null
            // to skip the entity. A key with no columns gives an empty list instead of null.
            AttrRefs attrRef = null;

            Mapping mapping = schema.getMapping();
            if (PrimaryKeyHelper.hasPK(entity.getEntityName(), schema))
            {
                PKColumns cols = getPKCols(entity, mapping);

                attrRef = AttrRefs.EMPTY;
                for (int i = 0; i < cols.size(); i++)
                {

                    PKColumn col = cols.get(i);
                    // The SQL column name is used directly as the attribute key, for XML mappings
                    // as well.
                    attrRef = attrRef.add(
                        AttrRef.create(col.getSqlColumn()));
                }
            }

            return attrRef;
        }

        /// <exception cref="java.lang.Error">
        /// Generic Java error.
        /// </exception>
        public static PKColumns getPKCols(EntityRef entity, Mapping mapping)
        {
            PKColumns cols = PKColumns.EMPTY;
            if (mapping.isSql())
            {
                SQLMapping sqlMapping = mapping.asSql();

                EntitySQLMapping entityMapping = sqlMapping.getEntities()
                    .tryGet(entity.getEntityName());

                // Err.err() is expected to throw here. If it returned, the next line would
                // dereference null.
                if (entityMapping == null)
                {
                    Err.err();
                }
                cols = entityMapping.getPkCols();
            }
            else if (mapping.isXml())
            {
                XMLMapping xmlMapping = mapping.asXml();

                EntitiesXMLMapping entities = xmlMapping.getEntities();

                cols = RSQueryArgHelper.getXMLPKColumns(
                    entity, entities);
            }
            else
            {
                // Only SQL and XML mappings are supported; any other mapping kind ends in this
                // error.
                throw Err.errM(mapping);
            }
            return cols;
        }
    }
}
