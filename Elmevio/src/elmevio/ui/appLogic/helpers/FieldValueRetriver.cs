/*
 * Collects the non-empty values that one attribute takes across an entity's instances, as strings
 * in a DataValueArray. getValuesForField first skips entities the schema lacks or marks as return
 * entities, then builds an RSQuery with createQuery, fetches it through the data source with a
 * node limit, and walks the returned tree with getResult and tryGetVal. Query and reader share two
 * keys: the rows are read from ITER_KEY and each row's value from VALUE_KEY, so the names must
 * match on both sides. Missing, null or error data gives an empty array, while data of an
 * unexpected shape throws.
 */
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
namespace elmevio.ui.appLogic.helpers
{
    public class FieldValueRetriver
    {
        
        /// <summary>
        /// Constant true condition used as the ForEntity filter, so no instance of the entity is
        /// filtered out.
        /// </summary>
        private static readonly ValueExprWithText TRUE_FILTER = ValueExprWithText.create("true",
                ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
        
        /// <summary>
        /// Assigned as names in the query by createQuery and looked up in the returned TreeData by
        /// getResult and tryGetVal.
        /// </summary>
        private const string ITER_KEY = "iter";
        private const string VALUE_KEY = "value";
        
        private static readonly DataValueArray EMPTY = DataValueArray.EMPTY;
        
        /// <summary>
        /// Used when the caller passes a null limit; 1000 is passed to createMaxByNodeLimit.
        /// </summary>
        private static readonly DataLimit DEFAULT_LIMIT = DataLimit.createMaxByNodeLimit(1000);

        public static DataValueArray getValuesForField(elmevio.odl.intf.ODDLDataSource dataSource,
                                                                   EntityRef  @ref,
                                                                   AttrRef attrRef,
                                                                   ODDLSchema oddl,
                                                                   DataLimit limitOrNull) {

            // Unknown entities and return entities yield an empty array without querying the data
            // source.
            if (isReturnEnt(oddl, @ref)) {
                return DataValueArray.EMPTY;
            }
            RSQuery query = createQuery(@ref, attrRef);
            LimitedTreeData limitedData = dataSource.tryFetchData(
                                                                  oddl,
                                                                  query,
                                                                  RSQueryArgs.EMPTY,
                                                                  limitOrNull != null? limitOrNull : DEFAULT_LIMIT);
            // A null from tryFetchData is treated as no data, giving an empty array rather than an
            // error.
            if (limitedData == null)
            {
                return DataValueArray.EMPTY;
            }
            else
            {
                TreeData data = limitedData.getData();
                return getResult(data);
            }
        }

        private static bool isReturnEnt(ODDLSchema oddl, EntityRef @ref)
        {
            Entity ent = oddl.getEr().getEntities().tryGet(@ref.getEntityName());

            // Only the entity name from the ref is used for the lookup.
            return ent == null || ent.getIsReturnEntity();
        }

        private static DataValueArray getResult(TreeData data) {
            DataValueArray result = EMPTY;
            
            // No iter field in the tree means no rows.
            FieldData iterData = data.tryGet(ITER_KEY);
            if (iterData == null) {
                return result;
            }
            // Rows must arrive as an array; scalar or ident data at this key throws, while null or
            // error data counts as empty.
            if (iterData.isScalar() || iterData.isIdent()){
                throw ocean.common.Err.err();
            } else if (iterData.isArr()) {
                ArrData iter = iterData.asArr();
                // Rows keep the order of the returned array; rows for which tryGetVal gives null
                // are skipped, so the result can be shorter than the array.
                for (int i = 0, n = iter.size() ; i < n; i++) {
                    string val = tryGetVal(iter.get(i));
                    if (val != null) {
                        result = result.add(val);
                    }
                }
                return result;
            } else if (iterData.isNull() || iterData.isError()) {
                return result;
            } else {
                throw ocean.common.Err.errM(iterData);
            }
            
        }
        
        private static string tryGetVal(TreeData val) {
            FieldData valData = val.tryGet(VALUE_KEY);
            if (valData == null) {
                return null;
            }
            if (valData.isScalar()) {
                string str = valData.asScalar();
                // Empty strings count as missing: rows holding "A", "" and "B" give the array [A,
                // B].
                return str.Length > 0 ? str : null;
            } else if (valData.isArr() || valData.isIdent()) {
                throw ocean.common.Err.err();
            } else if (valData.isNull() || valData.isError()) {
                return null;
            } else {
                throw ocean.common.Err.errM(valData);
            }
        }
        private static RSQuery createQuery(EntityRef entity, AttrRef attr) {
            // Iterates over the whole domain of the entity under the always-true filter.
            ForEntity expr = ForEntity.create(DomainExpr.createAll(entity), TRUE_FILTER);
            // The attribute is read with string type from local environment reference (0, 0), with
            // an empty link path.
            ValueExpr valueExpr = ValueExpr.mkAttribute(
                                                                                          EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create("")),
                                                                                          attr,
                                                                                          LinkPath.EMPTY,
                                                                                          DataType.createString());
            // Groups the iterated instances by the attribute expression; the last argument of
            // mkGroupBy is a constant true expression.
            ForExpr iterExpr = ForExpr.mkGroupBy(
                                                 GroupByForExpr.createForEntity(expr),
                                                 GroupItems.EMPTY.add(GroupItem.createExpr(valueExpr)),
                                                  ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
            
            
            // Value reference (0, 0) serves both as each row's VALUE_KEY variable and as the sort
            // key of the iteration.
            ValueExpr value = ValueExpr.mkValueRef(0, 0);
            QueryVar valueVar = QueryVar.create(VALUE_KEY, QueryVarExpr.createValueExpr(value));
            
            RSQueryNode nextNode = RSQueryNode.create(QueryVars.EMPTY.add(valueVar), QueryIters.EMPTY);
            // The root node holds only the iteration under ITER_KEY, and each row node holds only
            // the VALUE_KEY variable, the shape getResult and tryGetVal read.
            QueryIter iterVar = QueryIter.create(ITER_KEY, OrderedForExpr.create(iterExpr, SortOrder.EMPTY.add( OrderExpr.create(ValueExprWithText.create("", value), true))), nextNode);
            RSQueryNode resultNode = RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY.add(iterVar));
            RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, resultNode);
            return query;
        }
    }
}
