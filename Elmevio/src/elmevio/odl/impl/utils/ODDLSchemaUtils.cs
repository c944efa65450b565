/*
 * Converts an ODDL schema (an ER schema paired with an SQL mapping) to and from a compact form,
 * indexes each entity's relationships, and trims mappings down to the names the ER schema defines.
 * ODDLCompactifier.compactify walks the ER entities, attributes and relationships, looks up each
 * one's SQL mapping by the same name, and drops column or table names that just repeat that name;
 * expand reverses the process and fills those defaults back in. ODDLIndexUtils builds the index in
 * two passes: entities first, then relationships. ODDLNarrower rebuilds an SQL or XML mapping
 * keeping only entries whose names appear in the given ER schema. All three classes build results
 * by reassigning the value returned from each put or add call.
 */
namespace elmevio.odl.impl.utils
{

	using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
	using SQLMapping = elmevio.odl.intf.types.erschema.SQLMapping;
	using ODDLCompact = elmevio.odl.intf.types.erschema.ODDLCompact;
	using SQLTableDef = elmevio.odl.intf.types.erschema.SQLTableDef;
	using EntityDefs = elmevio.odl.intf.types.erschema.EntityDefs;
	using AttrsCompact = elmevio.odl.intf.types.erschema.AttrsCompact;
	using EntityCompact = elmevio.odl.intf.types.erschema.EntityCompact;
	using AttrCompact = elmevio.odl.intf.types.erschema.AttrCompact;
	using EntitiesCompact = elmevio.odl.intf.types.erschema.EntitiesCompact;
	using FunctionMapping = elmevio.odl.intf.types.erschema.FunctionMapping;
	using RelsCompact = elmevio.odl.intf.types.erschema.RelsCompact;
	using RelCompact = elmevio.odl.intf.types.erschema.RelCompact;
	using PKColumnCompact = elmevio.odl.intf.types.erschema.PKColumnCompact;
	using PKColumnsCompact = elmevio.odl.intf.types.erschema.PKColumnsCompact;
	using Entity = elmevio.odl.intf.types.erschema.Entity;
	using EntitySQLMapping = elmevio.odl.intf.types.erschema.EntitySQLMapping;
	using EntitiesSQLMapping = elmevio.odl.intf.types.erschema.EntitiesSQLMapping;
	using SQLEntityStatus = elmevio.odl.intf.types.erschema.SQLEntityStatus;
	using PKColumn = elmevio.odl.intf.types.erschema.PKColumn;
	using PKColumns = elmevio.odl.intf.types.erschema.PKColumns;
	using AttrsSQLMapping = elmevio.odl.intf.types.erschema.AttrsSQLMapping;
	using AttrSQLMapping = elmevio.odl.intf.types.erschema.AttrSQLMapping;
	using RelsSQLMapping = elmevio.odl.intf.types.erschema.RelsSQLMapping;
	using RelSQLMapping = elmevio.odl.intf.types.erschema.RelSQLMapping;
	using RecAttrType = elmevio.odl.intf.types.erschema.RecAttrType;
	using EqConds = elmevio.odl.intf.types.erschema.EqConds;
	using ODDLSchema = elmevio.odl.intf.types.erschema.ODDLSchema;
	using Mapping = elmevio.odl.intf.types.erschema.Mapping;
	using FieldAttrType = elmevio.odl.intf.types.erschema.FieldAttrType;
	using RelationshipDefs = elmevio.odl.intf.types.erschema.RelationshipDefs;
	using Relationship = elmevio.odl.intf.types.erschema.Relationship;
	using EntityRef = elmevio.odl.intf.types.erschema.EntityRef;
	using FunctionDefs = elmevio.odl.intf.types.erschema.FunctionDefs;
	using XMLMapping = elmevio.odl.intf.types.erschema.XMLMapping;
	using DataType = elmevio.odl.intf.types.datatypes.DataType;
	using Err = ocean.common.Err;

	/// <summary>
	/// Converts between ODDLSchema and ODDLCompact. In the compact form, a table or column name
	/// equal to its entity or attribute name is stored as null, and empty join conditions are
	/// stored as null; expand restores both.
	/// </summary>
	public class ODDLCompactifier
	{

		/// <summary>
		/// Only SQL mappings can be compacted. An XML mapping fails with a message, and any other
		/// mapping kind fails with a plain error.
		/// </summary>
		public static ODDLCompact compactify(ODDLSchema oddl)
		{
			ERSchema er = oddl.getEr();
			if (oddl.getMapping().isXml())
			{
				throw Err.err("Should by SQL here");
			}
			SQLMapping sql;
			if (oddl.getMapping().isSql())
			{
				sql = oddl.getMapping().asSql();
			}
			else
			{
				throw Err.err();
			}
			ODDLCompact compact = compactify(er, sql);
			return compact;
		}

		private static ODDLCompact compactify(ERSchema er, SQLMapping sql)
		{
			// The function mapping is carried over as is; only entities and relationships are
			// rewritten.
			return ODDLCompact.create(compactifyEntities(er.getEntities(), sql.getEntities()), compactifyRels(er.getRels(), sql.getRels()), sql.getFunctions());
		}

		/// <summary>
		/// Iterates the ER entities, not the SQL ones, so SQL mappings for names absent from the ER
		/// schema are left out. Each entity's SQL mapping is fetched by the entity's name and used
		/// directly, so every ER entity is expected to have one.
		/// </summary>
		private static EntitiesCompact compactifyEntities(EntityDefs ents, EntitiesSQLMapping sql)
		{
			EntitiesCompact compact = EntitiesCompact.EMPTY;
			EntityDefs.Entry[] all = ents.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string name = all[i].key;
				Entity entity = all[i].value;
				compact = compact.put(name, compactifyEntity(entity, sql.tryGet(name), name));
			}
			return compact;
		}

		/// <summary>
		/// Returns either the table name or the query text as a plain string. Any other
		/// table-definition kind raises an error carrying the definition.
		/// </summary>
		private static string getTableDef(SQLTableDef sqlTableDef)
		{
			string tableStr;
			if (sqlTableDef.isSqlTableName())
			{
				tableStr = sqlTableDef.asSqlTableName();
			}
			else if (sqlTableDef.isSqlQuery())
			{
				tableStr = sqlTableDef.asSqlQuery();
			}
			else
			{
				throw Err.errM(sqlTableDef);
			}
			return tableStr;
		}

		private static EntityCompact compactifyEntity(Entity ent, EntitySQLMapping sql, string name)
		{
			// Compares the table string against the entity name; for example, entity "Customer"
			// mapped to table "Customer" stores null, while a mapping to "CUST" keeps "CUST".
			// expand always rebuilds this string as a table name, even when it was query text
			// here.
			string tbl = getTableDef(sql.getSqlTable());
			if (eqStr(tbl, name))
			{
				tbl = null;
			}
			return EntityCompact.create(tbl, compactifyPK(sql.getPkCols()), compactifyAttrs(ent.getAttr(), sql.getAttrs()), ent.getIsReturnEntity());
		}

		/// <summary>
		/// Keeps the primary-key column order by copying the columns in index order.
		/// </summary>
		private static PKColumnsCompact compactifyPK(PKColumns pk)
		{
			PKColumnsCompact compact = PKColumnsCompact.EMPTY;
			if (pk.size() == 0)
			{
				return compact;
			}
			for (int i = 0; i < pk.size(); i++)
			{
				compact = compact.add(compactifyPK(pk.get(i)));
			}
			return compact;
		}

		/// <summary>
		/// The three fields go in as SQL column, SQL type, ER type. extractPK passes its fields to
		/// PKColumn.create in a different order, so each call must stay in step with its own
		/// factory.
		/// </summary>
		private static PKColumnCompact compactifyPK(PKColumn pk)
		{
			return PKColumnCompact.create(pk.getSqlColumn(), pk.getSqlType(), pk.getErType());
		}

		/// <summary>
		/// Like compactifyEntities, this is driven by the ER attributes. Each one's SQL mapping is
		/// looked up by the attribute name and dereferenced in compactifyAttr.
		/// </summary>
		private static AttrsCompact compactifyAttrs(RecAttrType attrs, AttrsSQLMapping sql)
		{
			AttrsCompact compact = AttrsCompact.EMPTY;
			RecAttrType.Entry[] all = attrs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string name = all[i].key;
				FieldAttrType attr = all[i].value;
				compact = compact.put(name, compactifyAttr(attr, sql.tryGet(name), name));
			}
			return compact;
		}

		private static AttrCompact compactifyAttr(FieldAttrType attr, AttrSQLMapping sql, string name)
		{
			DataType type = attr.getType();
			string sqlCol = sql.getSqlColumn();
			// A column named exactly like its attribute is stored as null. For example, attribute
			// "id" on column "id" stores null, while "id" on "ID" keeps "ID", because eqStr is
			// case-sensitive. The ordinal position stays optional and is passed through.
			if (eqStr(sqlCol, name))
			{
				sqlCol = null;
			}
			return AttrCompact.create(sqlCol, sql.getSqlType(), type, attr.getOptional(), sql.tryGetOrdinalPos());
		}

		/// <summary>
		/// Uses string.Equals, an ordinal, case-sensitive comparison. s1 must not be null, or the
		/// instance call throws NullReferenceException.
		/// </summary>
		private static bool eqStr(string s1, string s2)
		{
			return s1.Equals(s2);
		}

		/// <summary>
		/// Relationship SQL mappings are looked up by relationship name, in the order the ER
		/// relationships are listed.
		/// </summary>
		private static RelsCompact compactifyRels(RelationshipDefs rels, RelsSQLMapping sql)
		{
			RelsCompact compact = RelsCompact.EMPTY;
			RelationshipDefs.Entry[] all = rels.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string name = all[i].key;
				Relationship rel = all[i].value;
				compact = compact.put(name, compactifyRel(rel, sql.tryGet(name)));
			}
			return compact;
		}

		private static RelCompact compactifyRel(Relationship rel, RelSQLMapping sql)
		{
			EqConds conds = sql.getConds();
			// An empty condition list is stored as null so it can be left out; extractSqlRel turns
			// null back into EqConds.EMPTY.
			if (conds.size() == 0)
			{
				conds = null;
			}
			// Only the entity names are kept from the EntityRef endpoints, and extractERRel
			// rebuilds the refs from those names.
			return RelCompact.create(rel.getEntFrom().getEntityName(), rel.getEntTo().getEntityName(), rel.getQtyFrom(), rel.getQtyTo(), conds);
		}


		/// <summary>
		/// Builds both the ER schema and the SQL mapping from the same compact entities and
		/// relationships. The function mapping feeds the ER function definitions (via getDef) and
		/// is also reused unchanged as the SQL function mapping. The result always carries an SQL
		/// mapping.
		/// </summary>
		public static ODDLSchema expand(ODDLCompact oddl)
		{
			EntitiesCompact ents = oddl.getEntities();
			RelsCompact rels = oddl.getRels();
			FunctionMapping functs = oddl.getFunctions();
			ERSchema er = ERSchema.create(extractEREnts(ents), extractERRels(rels), extractERFunctions(functs));
			SQLMapping sql = SQLMapping.create(extractSqlEnts(ents), extractSqlRels(rels), functs);
			return ODDLSchema.create(er, Mapping.createSql(sql));
		}

		private static FunctionDefs extractERFunctions(FunctionMapping funct)
		{
			FunctionMapping.Entry[] entries = funct.getAll();
			FunctionDefs defs = FunctionDefs.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				FunctionMapping.Entry funE = entries[i];
				Err.errN(funE);
				string funName = funE.key;
				// The ER function definition comes from the SQL function entry itself, so ER
				// functions and their SQL mappings share keys.
				defs = defs.put(funName, funE.value.getDef());
			}
			return defs;
		}

		private static EntityDefs extractEREnts(EntitiesCompact ents)
		{
			EntityDefs defs = EntityDefs.EMPTY;
			EntitiesCompact.Entry[] all = ents.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				defs = defs.put(all[i].key, extractEREnt(all[i].value));
			}
			return defs;
		}

		private static Entity extractEREnt(EntityCompact ent)
		{
			// Keeps only the attributes and the return-entity flag; table and key data go to the
			// SQL side in extractSqlEnt.
			return Entity.create(extractERAttrs(ent.getAttrs()), ent.getIsReturnEntity());
		}

		private static RecAttrType extractERAttrs(AttrsCompact attrs)
		{
			RecAttrType recAttr = RecAttrType.EMPTY;
			AttrsCompact.Entry[] all = attrs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				recAttr = recAttr.put(all[i].key, extractERAttr(all[i].value));
			}
			return recAttr;
		}

		private static FieldAttrType extractERAttr(AttrCompact attr)
		{
			return FieldAttrType.create(attr.getType(), attr.getOptional());
		}

		private static RelationshipDefs extractERRels(RelsCompact rels)
		{
			RelationshipDefs defs = RelationshipDefs.EMPTY;
			RelsCompact.Entry[] all = rels.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				defs = defs.put(all[i].key, extractERRel(all[i].value));
			}
			return defs;
		}

		private static Relationship extractERRel(RelCompact rel)
		{
			// Ent1/Qty1 become the from side and Ent2/Qty2 the to side, matching the order
			// compactifyRel stored them in.
			return Relationship.create(EntityRef.create(rel.getEnt1()), EntityRef.create(rel.getEnt2()), rel.getQty1(), rel.getQty2());
		}

		private static EntitiesSQLMapping extractSqlEnts(EntitiesCompact ents)
		{
			EntitiesSQLMapping sql = EntitiesSQLMapping.EMPTY;
			EntitiesCompact.Entry[] all = ents.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string name = all[i].key;
				sql = sql.put(name, extractSqlEnt(all[i].value, name));
			}
			return sql;
		}

		private static EntitySQLMapping extractSqlEnt(EntityCompact ent, string entName)
		{
			// A null table means the table shares the entity's name. Entity "Order" with no stored
			// table maps to table "Order".
			string tbl = ent.tryGetTable();
			if (tbl == null)
			{
				tbl = entName;
			}
			// The entity mapping is always recreated as a plain table name, with false and an OK
			// status, whatever the source schema held.
			return EntitySQLMapping.create(SQLTableDef.createSqlTableName(tbl), extractSqlAttrs(ent.getAttrs()), extractPK(ent.getPkey()), false, SQLEntityStatus.createOk());
		}

		private static PKColumns extractPK(PKColumnsCompact pk)
		{
			PKColumns key = PKColumns.EMPTY;
			for (int i = 0; i < pk.size(); i++)
			{
				key = key.add(extractPK(pk.get(i)));
			}
			return key;
		}

		private static PKColumn extractPK(PKColumnCompact pk)
		{
			// Arguments are column, type, SQL type, which is a different order from
			// PKColumnCompact.create in compactifyPK.
			return PKColumn.create(pk.getSqlCol(), pk.getType(), pk.getSqlType());
		}

		private static AttrsSQLMapping extractSqlAttrs(AttrsCompact attrs)
		{
			AttrsSQLMapping sql = AttrsSQLMapping.EMPTY;
			AttrsCompact.Entry[] all = attrs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string name = all[i].key;
				sql = sql.put(name, extractSqlAttr(all[i].value, name));
			}
			return sql;
		}

		private static AttrSQLMapping extractSqlAttr(AttrCompact attr, string name)
		{
			string sqlCol = attr.tryGetSqlCol();
			// A null column means the column shares the attribute's name. Attribute "total" with
			// no stored column maps to column "total".
			if (sqlCol == null)
			{
				sqlCol = name;
			}
			return AttrSQLMapping.create(sqlCol, attr.getSqlType(), attr.tryGetOrdinalPos());
		}

		private static RelsSQLMapping extractSqlRels(RelsCompact rels)
		{
			RelsSQLMapping sql = RelsSQLMapping.EMPTY;
			RelsCompact.Entry[] all = rels.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				sql = sql.put(all[i].key, extractSqlRel(all[i].value));
			}
			return sql;
		}

		private static RelSQLMapping extractSqlRel(RelCompact rel)
		{
			// null comes from compactifyRel dropping an empty list; restoring EqConds.EMPTY gives
			// the SQL mapping a non-null condition list.
			EqConds conds = rel.tryGetConds();
			if (conds == null)
			{
				conds = EqConds.EMPTY;
			}
			return RelSQLMapping.create(conds);
		}
	}
}
namespace elmevio.odl.impl.utils
{

	using EntitiesIndex = elmevio.odl.intf.types.erschema.EntitiesIndex;
	using ODDLIndex = elmevio.odl.intf.types.erschema.ODDLIndex;
	using EntityIndex = elmevio.odl.intf.types.erschema.EntityIndex;
	using RelRef = elmevio.odl.intf.types.erschema.RelRef;
	using ODDLSchema = elmevio.odl.intf.types.erschema.ODDLSchema;
	using EntityDefs = elmevio.odl.intf.types.erschema.EntityDefs;
	using RelationshipDefs = elmevio.odl.intf.types.erschema.RelationshipDefs;
	using Relationship = elmevio.odl.intf.types.erschema.Relationship;
	using EntityRef = elmevio.odl.intf.types.erschema.EntityRef;

	/// <summary>
	/// Builds, for each ER entity, the lists of relationship names in which it is the from side and
	/// the to side.
	/// </summary>
	public class ODDLIndexUtils
	{
		/// <summary>
		/// Every entity is seeded with this one shared value holding two empty RelRefs. putRelFrom
		/// and putRelTo replace an entry with the value returned by setFromRels or setToRels.
		/// </summary>
		private static readonly EntityIndex EMPTY_ENTITY_INDEX = EntityIndex.create(elmevio.odl.intf.types.erschema.RelRefs.EMPTY, elmevio.odl.intf.types.erschema.RelRefs.EMPTY);

		public static ODDLIndex getIndex(ODDLSchema oddl)
		{
			EntitiesIndex empty = EntitiesIndex.EMPTY;
			// Entities must be added before relationships, because putRelFrom and putRelTo look up
			// each endpoint's entry and call methods on it.
			empty = putEntities(empty, oddl.getEr().getEntities());
			empty = putRels(empty, oddl.getEr().getRels());
			return ODDLIndex.create(empty);
		}

		private static EntitiesIndex putEntities(EntitiesIndex index, EntityDefs defs)
		{
			// getAll is called again on every iteration and for the bound check; only the key of
			// each entry is used.
			for (int i = 0; i < defs.getAll().Length; i++)
			{
				EntityDefs.Entry entry = defs.getAll()[i];
				index = index.put(entry.key, EMPTY_ENTITY_INDEX);
			}
			return index;
		}

		private static EntitiesIndex putRels(EntitiesIndex index, RelationshipDefs defs)
		{
			RelationshipDefs.Entry[] all = defs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				RelRef rel = RelRef.create(all[i].key);
				Relationship r = all[i].value;
				// From is recorded before to. For a self-relationship such as "parent" on entity
				// "Node", putRelTo rereads the entry putRelFrom just stored, so "Node" ends with
				// "parent" in both lists.
				index = putRelFrom(index, r.getEntFrom(), rel);
				index = putRelTo(index, r.getEntTo(), rel);
			}
			return index;
		}

		private static EntitiesIndex putRelTo(EntitiesIndex index, EntityRef @ref, RelRef rel)
		{
			// Reads the entity's current entry, appends the relationship to its to list, and
			// writes the entry back under the same name.
			EntityIndex ent = index.tryGet(@ref.getEntityName());
			ent = ent.setToRels(ent.getToRels().add(rel));
			index = index.put(@ref.getEntityName(), ent);
			return index;
		}

		private static EntitiesIndex putRelFrom(EntitiesIndex index, EntityRef @ref, RelRef rel)
		{
			// Same read, update and write-back as putRelTo, but on the from list.
			EntityIndex ent = index.tryGet(@ref.getEntityName());
			ent = ent.setFromRels(ent.getFromRels().add(rel));
			index = index.put(@ref.getEntityName(), ent);
			return index;
		}
	}
}
namespace elmevio.odl.impl.utils
{

	using EntitiesXMLMapping = elmevio.odl.intf.types.erschema.EntitiesXMLMapping;
	using ChangedAttributes = elmevio.odl.intf.types.erschema.ChangedAttributes;
	using RelationshipDefs = elmevio.odl.intf.types.erschema.RelationshipDefs;
	using EntityXMLMapping = elmevio.odl.intf.types.erschema.EntityXMLMapping;
	using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
	using FunctionDefs = elmevio.odl.intf.types.erschema.FunctionDefs;
	using AttrSQLMapping = elmevio.odl.intf.types.erschema.AttrSQLMapping;
	using Err = ocean.common.Err;
	using RelSQLMapping = elmevio.odl.intf.types.erschema.RelSQLMapping;
	using SQLMapping = elmevio.odl.intf.types.erschema.SQLMapping;
	using EntitiesAsRels = elmevio.odl.intf.types.erschema.EntitiesAsRels;
	using XMLMapping = elmevio.odl.intf.types.erschema.XMLMapping;
	using Relationship = elmevio.odl.intf.types.erschema.Relationship;
	using AttrsSQLMapping = elmevio.odl.intf.types.erschema.AttrsSQLMapping;
	using EntitiesSQLMapping = elmevio.odl.intf.types.erschema.EntitiesSQLMapping;
	using EntitySQLMapping = elmevio.odl.intf.types.erschema.EntitySQLMapping;
	using RelsSQLMapping = elmevio.odl.intf.types.erschema.RelsSQLMapping;
	using RecAttrType = elmevio.odl.intf.types.erschema.RecAttrType;
	using SQLFunction = elmevio.odl.intf.types.erschema.SQLFunction;
	using Entity = elmevio.odl.intf.types.erschema.Entity;
	using EntityDefs = elmevio.odl.intf.types.erschema.EntityDefs;
	using ChangedEntities = elmevio.odl.intf.types.erschema.ChangedEntities;
	using FunctionMapping = elmevio.odl.intf.types.erschema.FunctionMapping;

	/// <summary>
	/// Rebuilds SQL or XML mappings so they hold only entries whose entity, attribute, relationship
	/// or function names exist in a given ER schema.
	/// </summary>
	public class ODDLNarrower
	{

		public static XMLMapping narrowXml(XMLMapping xml, ERSchema er)
		{
			// Changed-attribute names, entities-as-relationships and entity mappings are narrowed
			// separately. The XML schema reference is passed through unchanged.
			ChangedEntities sc1 = narrowXmlEnts(xml.getChangedAttributeNames(), er);
			EntitiesAsRels xmlRels = narrowXmlRels(xml.getEntitiesAsRels(), er);
			EntitiesXMLMapping entitiesMapping = narrowXmlEntitiesMapping(xml.getEntities(), er);
			XMLMapping narrowed = XMLMapping.create(xmlRels, sc1, entitiesMapping, xml.tryGetXmlSchema());
			return narrowed;
		}

		private static EntitiesXMLMapping narrowXmlEntitiesMapping(EntitiesXMLMapping entities, ERSchema er)
		{
			EntitiesXMLMapping narrowed = EntitiesXMLMapping.EMPTY;
			EntityXMLMapping[] all = entities.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				EntityXMLMapping ent = all[i];
				// Skips null mapping entries and those whose entity name is not an ER entity. Kept
				// entries are put whole, without narrowing their contents.
				if (ent != null && er.getEntities().hasKey(ent.getEntityName()))
				{
					narrowed = narrowed.put(ent);
				}
			}
			return narrowed;
		}

		/// <summary>
		/// Entities, relationships and functions are each narrowed against the matching part of the
		/// ER schema, and the results are combined into a new mapping.
		/// </summary>
		public static SQLMapping narrowSql(SQLMapping sql, ERSchema er)
		{
			EntitiesSQLMapping ents = narrowEnts(sql.getEntities(), er.getEntities());
			RelsSQLMapping rels = narrowRels(sql.getRels(), er.getRels());
			FunctionMapping functMapping = narrowFuncts(sql.getFunctions(), er.getFunctions());
			SQLMapping narrowed = SQLMapping.create(ents, rels, functMapping);
			return narrowed;
		}

		/// <summary>
		/// Driven by the ER function definitions: a function keeps its SQL mapping only when one
		/// exists under its name. Mapped functions without an ER definition, and ER functions
		/// without a mapping, are both left out.
		/// </summary>
		private static FunctionMapping narrowFuncts(FunctionMapping functions, FunctionDefs functionDefs)
		{
			FunctionMapping newFunctions = FunctionMapping.EMPTY;
			FunctionDefs.Entry[] all = functionDefs.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				FunctionDefs.Entry entry = all[i];
				Err.errN(entry);
				string funName = entry.key;
				SQLFunction sqlFunction = functions.tryGet(funName);
				if (sqlFunction != null)
				{
					newFunctions = newFunctions.put(funName, sqlFunction);
				}
			}
			return newFunctions;
		}

		/// <summary>
		/// Every ER relationship name gets an entry holding whatever the lookup by that name
		/// returns, in ER order.
		/// </summary>
		private static RelsSQLMapping narrowRels(RelsSQLMapping sql, RelationshipDefs rels)
		{
			RelsSQLMapping narrower = RelsSQLMapping.EMPTY;
			RelationshipDefs.Entry[] all = rels.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				RelationshipDefs.Entry entry = all[i];
				string relName = entry.key;
				narrower = narrower.put(relName, sql.tryGet(relName));
			}
			return narrower;
		}

		/// <summary>
		/// Every ER entity gets an entry. narrowEnt calls methods on the looked-up mapping, so each
		/// ER entity is expected to have one.
		/// </summary>
		private static EntitiesSQLMapping narrowEnts(EntitiesSQLMapping sql, EntityDefs ents)
		{
			EntitiesSQLMapping narrower = EntitiesSQLMapping.EMPTY;
			EntityDefs.Entry[] all = ents.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				string entName = all[i].key;
				narrower = narrower.put(entName, narrowEnt(sql.tryGet(entName), all[i].value));
			}
			return narrower;
		}

		private static EntitySQLMapping narrowEnt(EntitySQLMapping sql, Entity ent)
		{
			// Only the attribute mappings change; table, primary key and other entity settings
			// come through setAttrs from the source mapping.
			EntitySQLMapping narrower = sql.setAttrs(narrowAttrs(sql.getAttrs(), ent.getAttr()));
			return narrower;
		}

		private static AttrsSQLMapping narrowAttrs(AttrsSQLMapping sql, RecAttrType attr)
		{
			AttrsSQLMapping narrower = AttrsSQLMapping.EMPTY;
			RecAttrType.Entry[] all = attr.getAll();
			for (int i = 0; i < all.Length; i++)
			{
				RecAttrType.Entry entry = all[i];
				string attrName = entry.key;
				// As with relationships, each ER attribute name gets whatever the lookup returns,
				// and attributes not in the ER record are dropped.
				narrower = narrower.put(attrName, sql.tryGet(attrName));
			}
			return narrower;
		}

		private static ChangedEntities narrowXmlEnts(ChangedEntities ents, ERSchema er)
		{
			ChangedEntities narrower = ChangedEntities.EMPTY;
			EntityDefs.Entry[] all = er.getEntities().getAll();
			for (int i = 0; i < all.Length; i++)
			{
				// Each changed-attributes entry pairs a key with a value that names an attribute,
				// and only the value is checked against the entity's ER attributes. For example,
				// with ER attributes {id, total} and changed pairs {a→total, b→gone}, only a→total
				// survives.
				if (ents.hasKey(all[i].key))
				{
					ChangedAttributes.Entry[] entAttrs = ents.tryGet(all[i].key).getAll();
					ChangedAttributes narrowAttrs = ChangedAttributes.EMPTY;
					RecAttrType attrs = all[i].value.getAttr();
					for (int j = 0; j < entAttrs.Length; j++)
					{
						if (attrs.hasKey(entAttrs[j].value))
						{
							narrowAttrs = narrowAttrs.put(entAttrs[j].key, entAttrs[j].value);
						}
					}
					// An entity whose changed attributes all fail the check is left out entirely,
					// not stored with an empty list.
					if (narrowAttrs.getAll().Length > 0)
					{
						narrower = narrower.put(all[i].key, narrowAttrs);
					}
				}
			}
			return narrower;
		}

		private static EntitiesAsRels narrowXmlRels(EntitiesAsRels rels, ERSchema er)
		{
			RelationshipDefs.Entry[] all = er.getRels().getAll();
			EntitiesAsRels narrowed = EntitiesAsRels.EMPTY;
			for (int i = 0; i < all.Length; i++)
			{
				// find returns -1 when the name is absent, so only ER relationships already listed
				// in the XML mapping are kept, in ER order.
				if (rels.find(all[i].key) != -1)
				{
					narrowed = narrowed.add(all[i].key);
				}
			}
			return narrowed;
		}
	}
}
