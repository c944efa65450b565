/*
 * Builds an ODDL schema from parallel arrays of result sets and master table names. Each table
 * becomes an entity named after its table. Its attributes are a generated integer ID followed by
 * the table's own columns. Each non-null master adds a one-to-many relationship from the master to
 * that table. The ER schema is wrapped in an XML mapping whose entity collections all start empty.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_xml.resultSets.intf;
using ocean.common;
using java.lang;

using elmevio.odl_xml.helpers;

namespace elmevio.odl_xml.resultSets.impl
{
	
	/**
	 * very special version of the computer
	 * 
	 * - all ER schema elements will have unique names, that way they can
	 *   be identified and populated
	 * - all result sets are 1:N
	 */
	public class ODDLSchemaComputer
	{
		private readonly ResultSet[] tables;
		private readonly System.String[] masters;


		public ODDLSchemaComputer(ResultSet[] tables, System.String[] masters)
		{
			this.tables = tables;
			this.masters = masters;
		}

		public virtual ODDLSchema getODDLSchema()
		{
			RelationshipDefs rels = new RelationshipDefs();
			EntityDefs entities = new EntityDefs();
			var count = tables.Length;

			// masters[i] belongs to tables[i], so an unequal length throws before anything is
			// built.
			if (count != masters.Length)
				throw Err.err();
			for (var i = 0; i < count; i++) {
				string master = masters[i];
				ResultSet table = tables[i];
				Err.errN(table);
				ResultSetMetaData currentTable = table.getMetaData();
				// A null master adds no relationship for that table.
				rels = putRelation(rels, currentTable, master);
				entities = putEntity(entities, currentTable);
			}
			ERSchema schema = ERSchema.create(entities, rels, new FunctionDefs());
			ODDLSchema named = ODDLSchema.create(schema,
				Mapping.mkXml(new EntitiesAsRels(), new ChangedEntities(),
					EntitiesXMLMapping.EMPTY, null));
			return named;
		}

		private static RelationshipDefs putRelation(RelationshipDefs rels,
			ResultSetMetaData data, string masterOrNull)
		{
			if (masterOrNull != null) {
				string tableName = data.getTableName();
				System.String arg1 = masterOrNull;
				System.String arg2 = tableName;
				rels = rels.put(XMLSchemaHelper.getRelName(masterOrNull, tableName),
						createOneToMany(arg1, arg2));
			}
			return rels;
		}

		private static Relationship createOneToMany(System.String arg1, System.String arg2)
		{
			return Relationship.create(EntityRef.create(arg1), EntityRef.create(arg2),
				RelQty.createOne(), RelQty.createMany());
		}

		private static Relationship createManyToOne(System.String arg1, System.String arg2)
		{
			return Relationship.create(EntityRef.create(arg1), EntityRef.create(arg2),
				RelQty.createMany(), RelQty.createOne());
		}
		private static EntityDefs putEntity(EntityDefs defs, ResultSetMetaData data)
		{
			RecAttrType attributes = new RecAttrType();
			UniqueNames names = createColumnNames(data);
			// names has one entry more than the column count, because index 0 is the generated ID.
			for (int i = 0, size = names.getSize(); i < size; i++)
				attributes = add(data, names, attributes, i);
			EntityDefs ret = defs.put(data.getTableName(),
				Entity.create(attributes, false));
			return ret;
		}

		private static RecAttrType add(ResultSetMetaData data,
			UniqueNames uni, RecAttrType rec, int i)
		{
			// Index 0 is the generated ID, typed as an integer and not nullable. Any other index k
			// carries column k's name, so its type and nullability are read with that same index.
			if (i == 0) {
				return rec.put(uni.get(0),
						FieldAttrType.create(DataType.createInteger(), false));
			} else 
				return rec.put(uni.get(i), FieldAttrType.create(
					data.getColumnDataType(i), data.getIsNullable(i)));
		}


		public static UniqueNames createColumnNames(ResultSetMetaData meta)
		{
			// Example: a table with 2 columns yields 3 names, [ID name, column 1, column 2]. The
			// loop's i + 1 follows the 1-based column numbering used by getColumnName.
			UniqueNames collector = new UniqueNames(meta.getColumnCount() + 1);
			collector.add(
				XMLSchemaHelper.getID(meta.getTableName(), EntitiesXMLMapping.EMPTY));
			for (int i = 0; i < meta.getColumnCount(); i++)
				collector.add(meta.getColumnName(i + 1));
			return collector;
		}
	}

}
