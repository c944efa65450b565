/*
 * Copies every relationship of an old ODDL schema into the current one. This applies to the ER
 * relationship definitions and, when both mappings are SQL, to the SQL relationship mapping too.
 * Entities, functions and the rest of the current schema are left untouched.
 */
using elmevio.odl.intf.types.erschema;
using ocean.common;

namespace elmevio.odl.impl.utils
{
	public class RelAppender
	{
		public static ODDLSchema append(ODDLSchema curOdl, ODDLSchema oldOdl)
		{
			ERSchema er = append(curOdl.getEr(), oldOdl.getEr());
			Mapping mapping = append(curOdl.getMapping(), oldOdl.getMapping());
			ODDLSchema result = ODDLSchema.create(er, mapping);

			return result;
		}

		private static Mapping append(Mapping curMapping, Mapping oldMapping)
		{
			Mapping appendedMapping;
			// The relationship mapping is merged only when both mappings are SQL; otherwise the
			// current mapping is returned as is, while ER relationships are still merged.
			if (oldMapping.isSql())
			{
				if (curMapping.isSql())
				{
					appendedMapping = Mapping.createSql(append(curMapping.asSql(), oldMapping.asSql()));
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

		private static SQLMapping append(SQLMapping curMapping, SQLMapping oldMapping)
		{
			RelsSQLMapping curRelts = curMapping.getRels();
			RelsSQLMapping oldRelts = oldMapping.getRels();

			// Each old entry is put into the current collection, and the returned collection is
			// reassigned on every step.
			foreach(RelsSQLMapping.Entry entry in oldRelts.getAll())
			{
				Err.errN(entry);
				curRelts = curRelts.put(entry.key, entry.value);
			}

			SQLMapping result = curMapping.setRels(curRelts);

			return result;
		}

		private static ERSchema append(ERSchema curEr, ERSchema oldEr)
		{
			RelationshipDefs curRels = curEr.getRels();
			RelationshipDefs oldRels = oldEr.getRels();

			foreach(RelationshipDefs.Entry entry in oldRels.getAll())
			{
				Err.errN(entry);
				// The same put-and-reassign pattern as the SQL merge, applied to the ER
				// relationship definitions.
				curRels = curRels.put(entry.key, entry.value);
			}

			ERSchema result = curEr.setRels(curRels);

			return result;
		}
	}
}
