using elmevio.odl.intf.types.erschema;

namespace elmevio.ui.appLogic.mgrs.operations
{
	/// <summary>
	/// Schema operations of the file operations: the empty ODDL schema (no entities, relations or
	/// functions, an empty SQL mapping) that a report or UFN is opened with when no data source
	/// gives one.
	/// </summary>
	public class JDGRSchemaOper
	{
		public static ODDLSchema getEmptyODDL()
		{
			ERSchema er = ERSchema.create(EntityDefs.EMPTY, RelationshipDefs.EMPTY, FunctionDefs.EMPTY);
			Mapping mapping = Mapping.createSql(SQLMapping.create(EntitiesSQLMapping.EMPTY, RelsSQLMapping.EMPTY, FunctionMapping.EMPTY));
			ODDLSchema rval = ODDLSchema.create(er, mapping);
			return rval;
		}
	}
}
