/*
 * Carries functions from an old ODDL schema into the current one, together with the entities of
 * those that return a table. The keys to carry are chosen once from the SQL mappings and then
 * drive both the ER merge and the mapping merge, so both gain the same functions. When a current
 * function exists under a carried key, its parameters replace the old ones. With trimToCurrent,
 * only procedures still present under the same key and name and returning a table are kept, and
 * the copied SQL function and entity are given wrong status. When either mapping is not SQL, no
 * keys are chosen and the schema parts stay as they are.
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;
using elmevio.odl.impl.utils.types;

namespace elmevio.odl.impl.utils
{
	public class ProcResAppender
	{
		public static ODDLSchema append(ODDLSchema currentOdl, ODDLSchema oldOdl, bool trimToCurrent)
		{
			ProcDict goodKeys = getGoodProcKeys(currentOdl.getMapping(), oldOdl.getMapping(), trimToCurrent);

			ERSchema er = append(currentOdl.getEr(), oldOdl.getEr(), goodKeys);
			Mapping mapping = append(currentOdl.getMapping(), oldOdl.getMapping(), goodKeys, trimToCurrent);
			ODDLSchema result = ODDLSchema.create(er, mapping);

			return result;
		}

		private static ProcDict getGoodProcKeys(Mapping curMapping, Mapping oldMapping, bool trimToCurrent)
		{
			ProcDict result = ProcDict.EMPTY;
			if (oldMapping.isSql())
			{
				if (curMapping.isSql())
				{
					result = getGoodProcKeys(curMapping.asSql(), oldMapping.asSql(), trimToCurrent);
				}
			}
			else if (!oldMapping.isXml())
				throw Err.errM(oldMapping);
			return result;
		}

		private static ProcDict getGoodProcKeys(SQLMapping curMapping, SQLMapping oldMapping, bool trimToCurrent)
		{
			ProcDict result = ProcDict.EMPTY;
			FunctionMapping curFuncMapping = curMapping.getFunctions();
			FunctionMapping oldFuncMapping = oldMapping.getFunctions();

			// Without trimToCurrent every old function key is kept. With it, a key is kept only
			// when the current function exists, the old one is a procedure returning a table, and
			// both names match.
			foreach (FunctionMapping.Entry entry in oldFuncMapping.getAll())
			{
				Err.errN(entry);
				SQLFunction oldFunc = entry.value;
				SQLFunction curFunc = curFuncMapping.tryGet(entry.key);

				// isRetTable is stored with each kept key, so later steps know whether an entity
				// must be copied as well.
				bool isRetTable = isTable(oldFunc.getDef().getReturnType());
				if (!trimToCurrent || (curFunc != null && isProc(oldFunc.getKind()) && isRetTable && (oldFunc.getName() == curFunc.getName())))
					result = result.put(ProcEntry.create(entry.key, isRetTable));
			}

			return result;
		}

		private static bool isProc(FunctKind kind)
		{
			bool isProc;
			if (kind.isFunc())
				isProc = false;
			else if (kind.isProc())
				isProc = true;
			else
				throw Err.errM(kind);

			return isProc;
		}

		private static Mapping append(Mapping curMapping, Mapping oldMapping, ProcDict keys, bool trimToCurrent)
		{
			Mapping appendedMapping;
			// When either mapping is not SQL, the current mapping is returned unchanged, matching
			// the empty key set that getGoodProcKeys gives in those cases.
			if (oldMapping.isSql())
			{
				if (curMapping.isSql())
				{
					appendedMapping = Mapping.createSql(append(curMapping.asSql(), oldMapping.asSql(), keys, trimToCurrent));
				}
				else
					appendedMapping = curMapping;
			}
			else if (oldMapping.isXml())
				appendedMapping = curMapping;
			else
				throw Err.errM(oldMapping);

			return appendedMapping;
		}

		private static SQLMapping append(SQLMapping curMapping, SQLMapping oldMapping, ProcDict keys, bool trimToCurrent)
		{
			EntitiesSQLMapping curEntities = curMapping.getEntities();
			FunctionMapping curFunction = curMapping.getFunctions();
			EntitiesSQLMapping oldEntities = oldMapping.getEntities();
			FunctionMapping oldFunctions = oldMapping.getFunctions();

			foreach(ProcEntry entry in keys.getAll())
			{
				Err.errN(entry);

				string key = entry.getKey();

				SQLFunction func = oldFunctions.tryGet(key);
				// The key came from this same old function mapping in getGoodProcKeys, so a match
				// is expected here.
				Err.errN(func);

				if (trimToCurrent)
					func = func.setStatus(SQLFuncStatus.createWrong());

				SQLFunction curFunc = curFunction.tryGet(key);
				if (curFunc != null)
				{
					FunctionParams curParams = curFunc.getDef().getParams();
					// Only the parameters come from the current function; the rest of the old
					// definition is kept.
					func = func.setDef(func.getDef().setParams(curParams));
				}
				curFunction = curFunction.put(key, func);

				if (entry.getIsRetTable())
				{
					// An entity is copied only for table-returning entries, and it is looked up
					// under the same key as the function.
					EntitySQLMapping entity = oldEntities.tryGet(key);
					Err.errN(entity);
					if (trimToCurrent)
						entity = entity.setStatus(SQLEntityStatus.createWrong());
					curEntities = curEntities.put(key, entity);
				}
			}

			// Parts of the current mapping other than entities and functions are left as they
			// were.
			SQLMapping result = curMapping.setEntities(curEntities).setFunctions(curFunction);

			return result;
		}

		private static ERSchema append(ERSchema curEr, ERSchema oldEr, ProcDict keys)
		{
			EntityDefs curEntities = curEr.getEntities();
			FunctionDefs curFunctions = curEr.getFunctions();
			EntityDefs oldEntities = oldEr.getEntities();
			FunctionDefs oldFunctions = oldEr.getFunctions();

			foreach(ProcEntry entry in keys.getAll())
			{
				Err.errN(entry);

				string key = entry.getKey();

				Function func = oldFunctions.tryGet(key);
				Err.errN(func);

				Function curFunc = curFunctions.tryGet(key);
				if (curFunc != null)
				{
					FunctionParams curParams = curFunc.getParams();
					// This mirrors the mapping merge: current parameters win, and there is no
					// status change in the ER schema.
					func = func.setParams(curParams);
				}

				curFunctions = curFunctions.put(key, func);

				if (entry.getIsRetTable())
				{
					Entity entity = oldEntities.tryGet(key);
					Err.errN(entity);
					curEntities = curEntities.put(key, entity);
				}
			}

			ERSchema result = curEr.setEntities(curEntities).setFunctions(curFunctions);

			return result;
		}

		private static bool isTable(ReturnType returnType)
		{
			bool isTable;
			// Simple and unknown return types count as non-table; any other variant throws.
			if (returnType.isSimple() || returnType.isUnknown())
				isTable = false;
			else if (returnType.isTable())
				isTable = true;
			else
				throw Err.errM(returnType);

			return isTable;
		}
	}
}
