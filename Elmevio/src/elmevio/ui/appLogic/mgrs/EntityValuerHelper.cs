/*
 * Builds one query per distinct entity named by the report's entity parameters and turns the rows
 * it returns into entries keyed by primary key. Query variables are named by a prefix plus an
 * index: pk0, pk1 and so on for the key columns, and displN for the parameter at position N of the
 * entry array. tryFetchEntity and getEntrys therefore both walk the same arrays in the same order
 * so that the names match. Every fetch is capped by LIMIT, and a fetch that returns no data drops
 * that entity from the result.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.mgrs.types;
using ocean.common;
using Entity = elmevio.ui.appLogic.mgrs.types.Entity;
using Entities = elmevio.ui.appLogic.mgrs.types.Entities;
using StringArray = elmevio.odl.intf.types.datatypes.StringArray;

namespace elmevio.ui.appLogic.mgrs
{
	/// <summary>
	/// Fetches the records the entity parameters of a report can point at: for each entity, its
	/// primary key values and, for each parameter that has a display expression, the text that
	/// expression gives. The parameter dialog fills its combo boxes with them. Entities without a
	/// primary key, return entities and entities the privileges hide are left out.
	/// </summary>
	public class EntityValuerHelper
	{
		/// <summary>
		/// A constant true condition, so every row of the entity is selected.
		/// </summary>
		private static readonly ValueExprWithText TRUE_FILTER = ValueExprWithText.create("true", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
		/// <summary>
		/// Prefixes of the variable names; the query and the row reader must use the same ones.
		/// </summary>
		private const string ITER_KEY = "iter";
		private const string PK_KEY = "pk";
		private const string DISPL_KEY = "displ";
		private static readonly DataLimit LIMIT = DataLimit.createMaxByNodeLimit(1000);

		public static Entities getEntitiesWithPks(RSEntityParams qparams, ODDLSchema oddl, ODDLDataSource ds, SchemaPrivileges privilegesOrNull)
		{
			Entities rval = Entities.EMPTY;
			RSEntityParams.Entry[] all = qparams.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string entityName = all[i].value.getRef().getEntityName();
				// hasKey skips an entity that is already fetched. Two parameters on one entity
				// cause a single fetch, and that fetch carries the display expressions of both.
				if (!rval.hasKey(entityName) && canFetch(entityName, oddl))
				{
					Entity entity = tryFetchEntity(entityName, all, oddl, ds);
					if (entity != null)
					{
						rval = rval.put(entity);
					}
				}
			}
			return rval;
		}

		private static bool canFetch(string entityName, ODDLSchema oddl)
		{
			elmevio.odl.intf.types.erschema.Entity ent = oddl.getEr().getEntities().tryGet(entityName);
			// Null when the schema has no entity of that name.
			bool rval = ent != null && !ent.getIsReturnEntity() && elmevio.odl.helpers.PrimaryKeyHelper.hasPK(entityName, oddl);
			return rval;
		}

		private static Entity tryFetchEntity(string entityName, RSEntityParams.Entry[] all, ODDLSchema oddl, ODDLDataSource ds)
		{
			StringArray colNames = RSQueryArgHelper.extractEntityPKColNames(oddl, entityName);
			DataTypeArray types = RSQueryArgHelper.extractEntityArgType(oddl, entityName);
			// Key column names and their types are paired by index.
			Err.ensure(colNames.size() == types.size());
			EnvRef local = EnvRef.create(EnvRefKind.mkLocal(0, 0), EntityRef.create(""));
			QueryVars vars = QueryVars.EMPTY;
			for (int i = 0; i < colNames.size(); i++)
			{
				ValueExpr pk = ValueExpr.mkAttribute(local, AttrRef.create(colNames.get(i)), LinkPath.EMPTY, types.get(i));
				vars = vars.add(QueryVar.create(PK_KEY + i, QueryVarExpr.createValueExpr(pk)));
			}
			for (int i = 0; i < all.Length; i++)
			{
				RSEntityParam param = all[i].value;
				ValueExpr displOrNull = param.tryGetDisplayExpr();
				// The index is the parameter's position in the entry array. For example,
				// parameters at positions 0 and 2 on this entity give displ0 and displ2, with no
				// displ1.
				if (displOrNull != null && param.getRef().getEntityName() == entityName)
				{
					vars = vars.add(QueryVar.create(DISPL_KEY + i, QueryVarExpr.createValueExpr(displOrNull)));
				}
			}
			ForEntity forEntity = ForEntity.create(DomainExpr.createAll(EntityRef.create(entityName)), TRUE_FILTER);
			// One iteration named iter runs over all rows, unsorted, and each row node holds the
			// key and display variables. The root node holds only that iteration.
			QueryIter iter = QueryIter.create(ITER_KEY, OrderedForExpr.create(ForExpr.createForEntity(forEntity), SortOrder.EMPTY), RSQueryNode.create(vars, QueryIters.EMPTY));
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY, RSQueryNode.create(QueryVars.EMPTY, QueryIters.EMPTY.add(iter)));

			LimitedTreeData dataOrNull = ds.tryFetchData(oddl, query, RSQueryArgs.EMPTY, LIMIT);
			Entity rval = null;
			if (dataOrNull != null)
			{
				// Only the entities whose data came back are returned; a null fetch leaves this
				// entity out.
				rval = Entity.create(entityName, getEntrys(dataOrNull.getData(), entityName, colNames, types, all));
			}
			return rval;
		}

		private static Entrys getEntrys(TreeData data, string entityName, StringArray colNames, DataTypeArray types, RSEntityParams.Entry[] all)
		{
			Entrys rval = Entrys.EMPTY;
			FieldData iterData = data.tryGet(ITER_KEY);
			if (iterData != null && iterData.isArr())
			{
				ArrData rows = iterData.asArr();
				// Each row gives one element made of its key values and its display texts.
				for (int r = 0, n = rows.size(); r < n; r++)
				{
					TreeData row = rows.get(r);
					EntityPKEntries pks = EntityPKEntries.EMPTY;
					for (int i = 0; i < colNames.size(); i++)
					{
						pks = pks.put(EntityPKEntry.create(colNames.get(i), getText(row, PK_KEY + i), types.get(i)));
					}
					DisplRepr displ = DisplRepr.EMPTY;
					for (int i = 0; i < all.Length; i++)
					{
						if (all[i].value.tryGetDisplayExpr() != null && all[i].value.getRef().getEntityName() == entityName)
						{
							// Display texts are stored under the parameter's key, while the
							// variable is read by its position.
							displ = displ.put(DisplReprEntry.create(all[i].key, getText(row, DISPL_KEY + i)));
						}
					}
					rval = rval.add(EntityElement.create(pks, displ));
				}
			}
			else if (iterData != null && !iterData.isNull() && !iterData.isError())
			{
				throw Err.errM(iterData);
			}
			return rval;
		}

		/// <summary>
		/// The text of a value; a null or an error reads as the empty text.
		/// </summary>
		private static string getText(TreeData row, string key)
		{
			FieldData field = row.tryGet(key);
			string rval = "";
			if (field != null && field.isScalar())
			{
				rval = field.asScalar();
			}
			return rval;
		}
	}
}
