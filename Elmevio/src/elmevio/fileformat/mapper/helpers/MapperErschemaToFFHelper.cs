/*
 * Converts an ER schema model from the odl.intf.types.erschema namespace into the file-format
 * types of the same names, using one overloaded static map per type that is chosen by the
 * argument's static type. Public entry points such as the ODDLSchema, ODDLCompact and
 * SchemaPrivileges overloads walk the tree top-down and call the private overloads for nested
 * parts. Some parts are handed to MapperErschemaToFF.map, and scalar data types go to
 * MapperOdlToFF.map. Union-like types are resolved by testing their predicates in order, and the
 * result of Err.errM is thrown when none matches. Collections are rebuilt by folding from an EMPTY
 * instance, and no state is kept between calls.
 */
using ocean.common;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.mapper.helpers
{
	/// <summary>
	/// Mapping between internal odl.intf.types.erschema types and FileFormat
	/// classes
	/// </summary>
	public class MapperErschemaToFFHelper
	{
		/// <summary>
		/// Two-way variant: func is tested before proc. An input matching neither makes Err.errM's
		/// result be thrown rather than a default being picked.
		/// </summary>
		private static FunctKind map(elmevio.odl.intf.types.erschema.FunctKind f)
		{
			FunctKind functKind;
			if (f.isFunc())
				functKind = FunctKind.createFunc();
			else if (f.isProc())
				functKind = FunctKind.createProc();
			else
				throw Err.errM(f);
			return functKind;
		}

		/// <summary>
		/// Parameters and return type are mapped independently. The parameter list keeps its order
		/// because the FunctionParams overload walks it by index.
		/// </summary>
		public static Function map(elmevio.odl.intf.types.erschema.Function f)
		{
			Function function = Function.create(map(f.getParams()), map(f.getReturnType()));
			return function;
		}

		/// <summary>
		/// Only the simple case carries a payload, which is converted through MapperOdlToFF. Table
		/// and unknown are rebuilt with no data, and any other variant throws.
		/// </summary>
		private static ReturnType map(elmevio.odl.intf.types.erschema.ReturnType r)
		{
			ReturnType returnType;
			if (r.isSimple())
				returnType = ReturnType.createSimple(MapperOdlToFF.map(r.asSimple()));
			else if (r.isTable())
				returnType = ReturnType.createTable();
			else if (r.isUnknown())
				returnType = ReturnType.createUnknown();
			else
				throw Err.errM(r);
			return returnType;
		}

		/// <summary>
		/// Rebuilds the keyed attribute set from AttrsCompact.EMPTY, keeping the result of each
		/// put. Null entries are skipped, so an input holding only nulls yields the empty set. Keys
		/// are copied unchanged, and only the values are converted.
		/// </summary>
		private static AttrsCompact map(elmevio.odl.intf.types.erschema.AttrsCompact a)
		{
			AttrsCompact attrsCompact2 = AttrsCompact.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.AttrsCompact.Entry entry in a.getAll())
			{
				if (entry != null)
					attrsCompact2 = attrsCompact2.put(entry.key, map(entry.value));
			}
			return attrsCompact2;
		}

		/// <summary>
		/// The SQL column and ordinal position are read with the try getters and passed on as they
		/// are, so a value absent on the input stays absent on the output.
		/// </summary>
		private static AttrCompact map(elmevio.odl.intf.types.erschema.AttrCompact a)
		{
			AttrCompact attrCompact = AttrCompact.create(a.tryGetSqlCol(), a.getSqlType(), MapperOdlToFF.map(a.getType()), a.getOptional(), a.tryGetOrdinalPos());
			return attrCompact;
		}

		/// <summary>
		/// Same fold as the attribute set: null entries are skipped, keys are kept, and each
		/// relation value is converted by the RelCompact overload.
		/// </summary>
		private static RelsCompact map(elmevio.odl.intf.types.erschema.RelsCompact r)
		{
			RelsCompact relsCompact2 = RelsCompact.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.RelsCompact.Entry entry in r.getAll())
			{
				if (entry != null)
					relsCompact2 = relsCompact2.put(entry.key, map(entry.value));
			}
			return relsCompact2;
		}

		private static RelCompact map(elmevio.odl.intf.types.erschema.RelCompact r)
		{
			// Conditions are optional: tryMap turns a null condition list into null rather than an
			// empty EqConds.
			RelCompact relCompact = RelCompact.create(r.getEnt1(), r.getEnt2(), map(r.getQty1()), map(r.getQty2()), tryMap(r.tryGetConds()));
			return relCompact;
		}

		/// <summary>
		/// The endpoint entities go through MapperErschemaToFF rather than this class, while both
		/// quantities use the RelQty overload below.
		/// </summary>
		public static Relationship map(elmevio.odl.intf.types.erschema.Relationship r)
		{
			Relationship relationship = Relationship.create(MapperErschemaToFF.map(r.getEntFrom()), MapperErschemaToFF.map(r.getEntTo()), map(r.getQtyFrom()), map(r.getQtyTo()));
			return relationship;
		}

		/// <summary>
		/// Three cardinalities are tested in order: one, then one-or-none, then many. Any other
		/// value throws.
		/// </summary>
		private static RelQty map(elmevio.odl.intf.types.erschema.RelQty r)
		{
			RelQty relQty;
			if (r.isOne())
				relQty = RelQty.createOne();
			else if (r.isOneOrNone())
				relQty = RelQty.createOneOrNone();
			else if (r.isMany())
				relQty = RelQty.createMany();
			else
				throw Err.errM(r);
			return relQty;
		}

		private static EqCond map(elmevio.odl.intf.types.erschema.EqCond e)
		{
			EqCond eqCond = EqCond.create(e.getCol1(), e.getCol2());
			return eqCond;
		}

		/// <summary>
		/// Keeps null distinct from empty: null in gives null out, while a non-null list with no
		/// items gives EqConds.EMPTY through map.
		/// </summary>
		private static EqConds tryMap(elmevio.odl.intf.types.erschema.EqConds pOrNull)
		{
			EqConds eqConds;
			if (pOrNull == null)
				eqConds = null;
			else
				eqConds = map(pOrNull);
			return eqConds;
		}

		/// <summary>
		/// The index loop preserves condition order, and a list of size zero returns EqConds.EMPTY
		/// unchanged.
		/// </summary>
		public static EqConds map(elmevio.odl.intf.types.erschema.EqConds a)
		{
			EqConds eqConds2 = EqConds.EMPTY;
			for (int index = 0; index < a.size(); ++index)
				eqConds2 = eqConds2.add(map(a.get(index)));
			return eqConds2;
		}

		/// <summary>
		/// Entry point for the compact schema: entities and relations are mapped here, and
		/// functions are mapped by MapperErschemaToFF.
		/// </summary>
		public static ODDLCompact map(elmevio.odl.intf.types.erschema.ODDLCompact o)
		{
			ODDLCompact oddlCompact = ODDLCompact.create(map(o.getEntities()), map(o.getRels()), MapperErschemaToFF.map(o.getFunctions()));
			return oddlCompact;
		}

		private static EntitiesCompact map(elmevio.odl.intf.types.erschema.EntitiesCompact e)
		{
			EntitiesCompact entitiesCompact2 = EntitiesCompact.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.EntitiesCompact.Entry entry in e.getAll())
			{
				if (entry != null)
					entitiesCompact2 = entitiesCompact2.put(entry.key, map(entry.value));
			}
			return entitiesCompact2;
		}

		/// <summary>
		/// The table name comes from a try getter and is passed on as it is. The primary key and
		/// the attributes are converted by their own overloads.
		/// </summary>
		private static EntityCompact map(elmevio.odl.intf.types.erschema.EntityCompact e)
		{
			EntityCompact entityCompact = EntityCompact.create(e.tryGetTable(), map(e.getPkey()), map(e.getAttrs()), e.getIsReturnEntity());
			return entityCompact;
		}

		private static FunctionParam map(elmevio.odl.intf.types.erschema.FunctionParam fp)
		{
			FunctionParam functionParam = FunctionParam.create(fp.getName(), MapperOdlToFF.map(fp.getType()), map(fp.getMode()));
			return functionParam;
		}

		/// <summary>
		/// Parameter direction: in, out and inout are tested in that order, and anything else
		/// throws.
		/// </summary>
		private static Mode map(elmevio.odl.intf.types.erschema.Mode m)
		{
			Mode mode;
			if (m.isIn())
				mode = Mode.createIn();
			else if (m.isOut())
				mode = Mode.createOut();
			else if (m.isInout())
				mode = Mode.createInout();
			else
				throw Err.errM(m);
			return mode;
		}

		/// <summary>
		/// Order-preserving copy: element i of the input becomes element i of the output, each one
		/// converted by the PKColumnCompact overload.
		/// </summary>
		private static PKColumnsCompact map(elmevio.odl.intf.types.erschema.PKColumnsCompact a)
		{
			PKColumnsCompact pkColumnsCompact2 = PKColumnsCompact.EMPTY;
			for (int index = 0; index < a.size(); ++index)
				pkColumnsCompact2 = pkColumnsCompact2.add(map(a.get(index)));
			return pkColumnsCompact2;
		}

		private static FunctionParams map(elmevio.odl.intf.types.erschema.FunctionParams a)
		{
			FunctionParams functionParams2 = FunctionParams.EMPTY;
			for (int index = 0; index < a.size(); ++index)
				functionParams2 = functionParams2.add(map(a.get(index)));
			return functionParams2;
		}

		private static PKColumnCompact map(elmevio.odl.intf.types.erschema.PKColumnCompact p)
		{
			PKColumnCompact pkColumnCompact = PKColumnCompact.create(p.getSqlCol(), p.getSqlType(), MapperOdlToFF.map(p.getType()));
			return pkColumnCompact;
		}

		/// <summary>
		/// The name is copied, the definition is mapped by the Function overload and the kind by
		/// the FunctKind overload. A function whose kind is neither func nor proc therefore fails
		/// the whole mapping.
		/// </summary>
		public static SQLFunction map(elmevio.odl.intf.types.erschema.SQLFunction f)
		{
			SQLFunction sqlFunction = SQLFunction.create(f.getName(), map(f.getDef()), map(f.getKind()));
			return sqlFunction;
		}

		public static SPResultColArray map(elmevio.odl.intf.types.erschema.SPResultColArray a)
		{
			SPResultColArray spResultColArray2 = SPResultColArray.EMPTY;
			for (int index = 0; index < a.size(); ++index)
				spResultColArray2 = spResultColArray2.add(map(a.get(index)));
			return spResultColArray2;
		}

		private static SPResultCol map(elmevio.odl.intf.types.erschema.SPResultCol s)
		{
			SPResultCol spResultCol = SPResultCol.create(s.getName(), map(s.getType()), s.getIsKeyCol());
			return spResultCol;
		}
		
		private static FieldAttrType map(elmevio.odl.intf.types.erschema.FieldAttrType f)
		{
			FieldAttrType fieldAttrType = FieldAttrType.create(MapperOdlToFF.map(f.getType()), f.getOptional());
			return fieldAttrType;
		}

		/// <summary>
		/// Entry point for the full schema: the ER part and the storage mapping are converted
		/// separately and then combined.
		/// </summary>
		public static ODDLSchema map(elmevio.odl.intf.types.erschema.ODDLSchema e)
		{
			ODDLSchema oddlSchema = ODDLSchema.create(map(e.getEr()), map(e.getMapping()));
			return oddlSchema;
		}

		/// <summary>
		/// The storage mapping is either SQL or XML, and both payloads go through
		/// MapperErschemaToFF. Any other variant throws.
		/// </summary>
		private static Mapping map(elmevio.odl.intf.types.erschema.Mapping e)
		{
			Mapping mapping;
			if (e.isSql())
				mapping = Mapping.createSql(MapperErschemaToFF.map(e.asSql()));
			else if (e.isXml())
				mapping = Mapping.createXml(MapperErschemaToFF.map(e.asXml()));
			else
				throw Err.errM(e);
			return mapping;
		}

		/// <summary>
		/// Unlike the other list overloads, this one passes items to add without converting them,
		/// still in index order.
		/// </summary>
		public static EntitiesAsRels map(elmevio.odl.intf.types.erschema.EntitiesAsRels r)
		{
			EntitiesAsRels entitiesAsRels2 = EntitiesAsRels.EMPTY;
			for (int index = 0; index < r.size(); ++index)
				entitiesAsRels2 = entitiesAsRels2.add(r.get(index));
			return entitiesAsRels2;
		}

		private static ERSchema map(elmevio.odl.intf.types.erschema.ERSchema e)
		{
			ERSchema erSchema = ERSchema.create(MapperErschemaToFF.map(e.getEntities()), MapperErschemaToFF.map(e.getRels()), MapperErschemaToFF.map(e.getFunctions()));
			return erSchema;
		}

		/// <summary>
		/// Values are put without conversion, unlike ChangedEntities, which runs each of its values
		/// through this overload.
		/// </summary>
		private static ChangedAttributes map(elmevio.odl.intf.types.erschema.ChangedAttributes e)
		{
			ChangedAttributes changedAttributes2 = ChangedAttributes.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.ChangedAttributes.Entry entry in e.getAll())
			{
				if (entry != null)
					changedAttributes2 = changedAttributes2.put(entry.key, entry.value);
			}
			return changedAttributes2;
		}

		public static ChangedEntities map(elmevio.odl.intf.types.erschema.ChangedEntities e)
		{
			ChangedEntities changedEntities2 = ChangedEntities.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.ChangedEntities.Entry entry in e.getAll())
			{
				if (entry != null)
					changedEntities2 = changedEntities2.put(entry.key, map(entry.value));
			}
			return changedEntities2;
		}

		/// <summary>
		/// Each record attribute value goes through the FieldAttrType overload, which pairs the
		/// converted data type with its optional flag.
		/// </summary>
		private static RecAttrType map(elmevio.odl.intf.types.erschema.RecAttrType e)
		{
			RecAttrType recAttrType2 = RecAttrType.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.RecAttrType.Entry entry in e.getAll())
			{
				if (entry != null)
					recAttrType2 = recAttrType2.put(entry.key, map(entry.value));
			}
			return recAttrType2;
		}

		/// <summary>
		/// The entity's attribute record is converted by the RecAttrType overload, and the
		/// return-entity flag is copied.
		/// </summary>
		public static Entity map(elmevio.odl.intf.types.erschema.Entity e)
		{
			Entity entity = Entity.create(map(e.getAttr()), e.getIsReturnEntity());
			return entity;
		}

		public static PKColumns map(elmevio.odl.intf.types.erschema.PKColumns r)
		{
			PKColumns pkColumns2 = PKColumns.EMPTY;
			for (int index = 0; index < r.size(); ++index)
				pkColumns2 = pkColumns2.add(map(r.get(index)));
			return pkColumns2;
		}

		/// <summary>
		/// PKColumn.create takes its arguments as column, ER type and then SQL type, which differs
		/// from the order used for PKColumnCompact.
		/// </summary>
		private static PKColumn map(elmevio.odl.intf.types.erschema.PKColumn s)
		{
			PKColumn pkColumn = PKColumn.create(s.getSqlColumn(), MapperOdlToFF.map(s.getErType()), s.getSqlType());
			return pkColumn;
		}

		/// <summary>
		/// Entry point for privileges: the current group option and all privilege groups are mapped
		/// independently.
		/// </summary>
		public static SchemaPrivileges map(elmevio.odl.intf.types.erschema.SchemaPrivileges p)
		{
			SchemaPrivileges schemaPrivileges = SchemaPrivileges.create(map(p.getCurrGroup()), map(p.getPrivilegeGroups()));
			return schemaPrivileges;
		}
		
		/// <summary>
		/// None carries no data, while the group variant wraps a GroupRef that is rebuilt from its
		/// name. Any other variant throws.
		/// </summary>
		public static GroupOption map(elmevio.odl.intf.types.erschema.GroupOption g)
		{
			GroupOption groupOption;
			if (g.isNone())
				groupOption = GroupOption.createNone();
			else if (g.isGroup())
				groupOption = GroupOption.createGroup(map(g.asGroup()));
			else
				throw Err.errM(g);
			return groupOption;
		}

		public static GroupRef map(elmevio.odl.intf.types.erschema.GroupRef g)
		{
			GroupRef groupRef = GroupRef.create(g.getGroupName());
			return groupRef;
		}

		/// <summary>
		/// Unlike the keyed maps that skip null entries, each group is handed to Err.errN before it
		/// is mapped. Put takes only the mapped group and no separate key.
		/// </summary>
		private static PrivilegeGroups map(elmevio.odl.intf.types.erschema.PrivilegeGroups gs)
		{
			PrivilegeGroups privilegeGroups2 = PrivilegeGroups.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.PrivilegeGroup privilegeGroup in gs.getAll())
			{
				Err.errN(privilegeGroup);
				privilegeGroups2 = privilegeGroups2.put(map(privilegeGroup));
			}
			return privilegeGroups2;
		}

		private static PrivilegeGroup map(elmevio.odl.intf.types.erschema.PrivilegeGroup g)
		{
			PrivilegeGroup privilegeGroup = PrivilegeGroup.create(g.getGroupName(), map(g.getPrivilegeKind()), map(g.getNegativeP()), map(g.getForbidden()));
			return privilegeGroup;
		}

		/// <summary>
		/// Negative has no payload, and positive carries a Privileges set that is mapped below.
		/// Other variants throw.
		/// </summary>
		private static PrivilegeKind map(elmevio.odl.intf.types.erschema.PrivilegeKind k)
		{
			PrivilegeKind privilegeKind;
			if (k.isNegative())
				privilegeKind = PrivilegeKind.createNegative();
			else if (k.isPositive())
				privilegeKind = PrivilegeKind.createPositive(map(k.asPositive()));
			else
				throw Err.errM(k);
			return privilegeKind;
		}

		private static Privileges map(elmevio.odl.intf.types.erschema.Privileges p)
		{
			Privileges privileges = Privileges.create(map(p.getEntities()), map(p.getFunctions()));
			return privileges;
		}

		/// <summary>
		/// Same pattern as PrivilegeGroups: each entity privilege passes through Err.errN and is
		/// then put without a key.
		/// </summary>
		private static Entities map(elmevio.odl.intf.types.erschema.Entities es)
		{
			Entities entities2 = Entities.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.EntityPrivilege entityPrivilege in es.getAll())
			{
				Err.errN(entityPrivilege);
				entities2 = entities2.put(map(entityPrivilege));
			}
			return entities2;
		}

		private static EntityPrivilege map(elmevio.odl.intf.types.erschema.EntityPrivilege e)
		{
			EntityPrivilege entityPrivilege = EntityPrivilege.create(e.getEntityName(), map(e.getAttrs()));
			return entityPrivilege;
		}
		/// <summary>
		/// All carries no payload, and some carries an AttrRefs list that is converted element by
		/// element. Other variants throw.
		/// </summary>
		private static AttrPrivileges map(elmevio.odl.intf.types.erschema.AttrPrivileges a)
		{
			AttrPrivileges attrPrivileges;
			if (a.isAll())
				attrPrivileges = AttrPrivileges.createAll();
			else if (a.isSome())
				attrPrivileges = AttrPrivileges.createSome(map(a.asSome()));
			else
				throw Err.errM(a);
			return attrPrivileges;
		}
		

		/// <summary>
		/// Elements are converted by MapperErschemaToFF, in index order.
		/// </summary>
		private static AttrRefs map(elmevio.odl.intf.types.erschema.AttrRefs a)
		{
			AttrRefs attrRefs2 = AttrRefs.EMPTY;
			for (int index = 0; index < a.size(); ++index)
				attrRefs2 = attrRefs2.add(MapperErschemaToFF.map(a.get(index)));
			return attrRefs2;
		}

		private static FunctionRefs map(elmevio.odl.intf.types.erschema.FunctionRefs f)
		{
			FunctionRefs functionRefs2 = FunctionRefs.EMPTY;
			for (int index = 0; index < f.size(); ++index)
				functionRefs2 = functionRefs2.add(MapperErschemaToFF.map(f.get(index)));
			return functionRefs2;
		}

		/// <summary>
		/// Both values are copied directly, with no conversion.
		/// </summary>
		private static DangerousFuncs map(elmevio.odl.intf.types.erschema.DangerousFuncs d)
		{
			DangerousFuncs dangerousFuncs = DangerousFuncs.create(d.getSql(), d.getWhere());
			return dangerousFuncs;
		}

		/// <summary>
		/// Null entries are skipped, and each entity mapping is put without a separate key.
		/// </summary>
		public static EntitiesXMLMapping map(elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities)
		{
			EntitiesXMLMapping entitiesXmlMapping2 = EntitiesXMLMapping.EMPTY;
			foreach (elmevio.odl.intf.types.erschema.EntityXMLMapping entry in entities.getAll())
			{
				if (entry != null)
					entitiesXmlMapping2 = entitiesXmlMapping2.put(map(entry));
			}
			return entitiesXmlMapping2;
		}

		/// <summary>
		/// The entity name is copied, and the primary-key columns are converted by the
		/// PKColumnCompact list overload.
		/// </summary>
		private static EntityXMLMapping map(elmevio.odl.intf.types.erschema.EntityXMLMapping entry)
		{
			EntityXMLMapping entityXmlMapping = EntityXMLMapping.create(entry.getEntityName(), map(entry.getPkCols()));
			return entityXmlMapping;
		}
	}
}
