using schema.runtime.err;

namespace schema.runtime.types
{
	/// <summary>
	/// Gives the schema a type of this namespace is described in: the meta-schema.
	/// </summary>
	public class RuntimeSchematool
	{
		/// <summary>
		/// Fails unless typeName is defined in the schema returned.
		/// </summary>
		public static Schema loadSchema(string typeName)
		{
			Schema schema = MetaSchemaMetaSchema.SCHEMA;
			SchemaException.ensure(schema.getTypeDefs().tryGet(typeName) != null);
			return schema;
		}
	}
}
