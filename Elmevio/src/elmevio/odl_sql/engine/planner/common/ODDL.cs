/*
 * Wraps an ODDLSchema and answers the SQL planner's lookups against it: entity, attribute,
 * function and relationship mappings come from its SQL mapping, and link targets and cardinality
 * come from its ER schema. Lookups that read the SQL mapping throw when the mapping is XML or any
 * other non-SQL kind. Attribute helpers first resolve the entity through getSqlEnt and then read
 * its attribute map, so an entity failure shows up before an attribute one. The wrapper holds only
 * the schema reference set in wrap and keeps no other state between calls.
 */
namespace elmevio.odl_sql.engine.planner.common
{

	public class ODDL
	{
		private readonly elmevio.odl.intf.types.erschema.ODDLSchema oddl;

		private ODDL(elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			this.oddl = oddl;
		}

		/// <summary>
		/// wrap is the only way to build an instance because the constructor is private; the schema
		/// is stored as given, without any check.
		/// </summary>
		public static ODDL wrap(elmevio.odl.intf.types.erschema.ODDLSchema oddl)
		{
			ODDL wrapper = new ODDL(oddl);
			return wrapper;
		}

		public virtual elmevio.odl.intf.types.erschema.ODDLSchema unwrap()
		{
			return oddl;
		}

		/// <summary>
		/// Resolves an entity to its SQL mapping by entity name. An XML mapping throws with a
		/// message and any other non-SQL mapping throws with none. For a SQL mapping, a flag that
		/// is 1 only when tryGet found an entry is passed to Err.ensure before the entry is
		/// returned.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping getSqlEnt(elmevio.odl.intf.types.erschema.EntityRef ent)
		{
			if (oddl.getMapping().isXml())
			{
				throw ocean.common.Err.err("SQL should be here");
			}
			elmevio.odl.intf.types.erschema.EntitySQLMapping found;
			elmevio.odl.intf.types.erschema.EntitySQLMapping result;
			if (oddl.getMapping().isSql())
			{
				found = oddl.getMapping().asSql().getEntities().tryGet(ent.getEntityName());
				int i;
				if (found != null)
				{
					i = 1;
				}
				else
				{
					i = 0;
				}
				ocean.common.Err.ensure(i != 0);
				result = found;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Same shape as getSqlEnt, but keyed by the reference's getFn value in the function map;
		/// the mapping is read once into a local rather than on each branch.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.SQLFunction getSqlFunct(elmevio.odl.intf.types.erschema.FunctionRef @ref)
		{
			elmevio.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			if (mapping.isXml())
			{
				throw ocean.common.Err.err("SQL should be here");
			}
			elmevio.odl.intf.types.erschema.SQLFunction found;
			elmevio.odl.intf.types.erschema.SQLFunction result;
			if (mapping.isSql())
			{
				found = mapping.asSql().getFunctions().tryGet(@ref.getFn());
				int i;
				if (found != null)
				{
					i = 1;
				}
				else
				{
					i = 0;
				}
				ocean.common.Err.ensure(i != 0);
				result = found;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Returns the whole SQL function map, with the same XML and non-SQL rejections as the
		/// single-function lookup, so callers can look at every definition.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.FunctionMapping getFunctionDefs()
		{
			elmevio.odl.intf.types.erschema.Mapping mapping = oddl.getMapping();
			if (mapping.isXml())
			{
				throw ocean.common.Err.err("SQL should be here");
			}
			elmevio.odl.intf.types.erschema.FunctionMapping functions;
			if (mapping.isSql())
			{
				functions = mapping.asSql().getFunctions();
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return functions;
		}

		/// <summary>
		/// Goes through getSqlFunct, so an unknown function or a non-SQL mapping fails there before
		/// any name is read.
		/// </summary>
		public virtual string getFunctionName(elmevio.odl.intf.types.erschema.FunctionRef func)
		{
			string name = getSqlFunct(func).getName();
			return name;
		}

		/// <summary>
		/// Primary-key columns come from the entity's SQL mapping through getSqlEnt; TableInfo
		/// reads its key columns through here.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.PKColumns getSqlEntPk(elmevio.odl.intf.types.erschema.EntityRef ent)
		{
			elmevio.odl.intf.types.erschema.PKColumns pkCols = getSqlEnt(ent).getPkCols();
			return pkCols;
		}

		/// <summary>
		/// Two-step lookup: the entity mapping by name, then the attribute mapping by the
		/// attribute's key, with the result passed to Err.errN. getSqlAttrColumn and getSqlAttrType
		/// both use it, so a column and its type always come from the same entry.
		/// </summary>
		private elmevio.odl.intf.types.erschema.AttrSQLMapping getSqlAttrMapping(elmevio.odl.intf.types.erschema.EntityRef ent, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			elmevio.odl.intf.types.erschema.AttrSQLMapping found = getSqlEnt(ent).getAttrs().tryGet(attr.getKey());
			ocean.common.Err.errN(found);
			return found;
		}

		public virtual string getSqlAttrColumn(elmevio.odl.intf.types.erschema.EntityRef ent, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			elmevio.odl.intf.types.erschema.AttrSQLMapping mapping = this.getSqlAttrMapping(ent, attr);
			string column = mapping.getSqlColumn();
			return column;
		}

		/// <summary>
		/// Upper-cases the attribute's SQL type, so "varbinary" and "VARBINARY" compare alike, and
		/// matches it against a list chosen by dialect: with isOracle only CLOB and NCLOB count,
		/// otherwise TEXT, NTEXT, BINARY, VARBINARY and IMAGE. For example, "nclob" gives true for
		/// Oracle and false otherwise, while "image" gives the reverse.
		/// </summary>
		public virtual bool isBinaryType(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attr, bool isOracle)
		{
			string sqlType = com.ms.vjsharp.lang.StringImpl.toUpperCase(this.getSqlAttrType(entity, attr));
			bool result;
			if (isOracle)
			{
				int i;
				if (!com.ms.vjsharp.lang.StringImpl.equals(sqlType, "CLOB") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "NCLOB"))
				{
					i = 0;
				}
				else
				{
					i = 1;
				}
				result = i != 0;
			}
			else
			{
				int i;
				if (!com.ms.vjsharp.lang.StringImpl.equals(sqlType, "TEXT") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "NTEXT") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "BINARY") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "VARBINARY") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "IMAGE"))
				{
					i = 0;
				}
				else
				{
					i = 1;
				}
				result = i != 0;
			}
			return result;
		}

		/// <summary>
		/// Uses the same upper-cased match, with no dialect switch, against DATE, DATETIME and
		/// SMALLDATETIME; "datetime" gives true and "TIMESTAMP" gives false.
		/// </summary>
		public virtual bool isSqlDatetime(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			string sqlType = com.ms.vjsharp.lang.StringImpl.toUpperCase(this.getSqlAttrType(entity, attr));
			int i;
			if (!com.ms.vjsharp.lang.StringImpl.equals(sqlType, "DATE") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "DATETIME") && !com.ms.vjsharp.lang.StringImpl.equals(sqlType, "SMALLDATETIME"))
			{
				i = 0;
			}
			else
			{
				i = 1;
			}
			bool result = i != 0;
			return result;
		}

		public virtual bool isSqlBit(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			string sqlType = com.ms.vjsharp.lang.StringImpl.toUpperCase(this.getSqlAttrType(entity, attr));
			bool result = com.ms.vjsharp.lang.StringImpl.equals(sqlType, "BIT");
			return result;
		}

		private string getSqlAttrType(elmevio.odl.intf.types.erschema.EntityRef ent, elmevio.odl.intf.types.erschema.AttrRef attr)
		{
			elmevio.odl.intf.types.erschema.AttrSQLMapping mapping = this.getSqlAttrMapping(ent, attr);
			string sqlType = mapping.getSqlType();
			return sqlType;
		}

		/// <summary>
		/// A mapped table name is returned as stored. A mapped query is wrapped in parentheses so
		/// it can stand where a table name would; for example, "SELECT a FROM t" becomes "(SELECT a
		/// FROM t)". Any other table-definition kind throws through Err.errM.
		/// </summary>
		public virtual string getTableDef(elmevio.odl.intf.types.erschema.EntityRef ent)
		{
			elmevio.odl.intf.types.erschema.EntitySQLMapping sqlEnt = getSqlEnt(ent);
			elmevio.odl.intf.types.erschema.SQLTableDef def = sqlEnt.getSqlTable();
			string tableDef;
			if (def.isSqlTableName())
			{
				tableDef = def.asSqlTableName();
			}
			else if (def.isSqlQuery())
			{
				tableDef = "(" + def.asSqlQuery() + ")";
			}
			else
			{
				throw ocean.common.Err.errM(def);
			}
			return tableDef;
		}

		/// <summary>
		/// A user-defined relationship on the link takes precedence: its equality conditions name
		/// attributes, so they are rewritten to SQL columns of the relationship's from and to
		/// entities and wrapped in a new RelSQLMapping. Otherwise the link's relationship name is
		/// looked up in the SQL mapping's relationship map, and the tryGet result is returned as it
		/// is.
		/// </summary>
		public virtual elmevio.odl.intf.types.erschema.RelSQLMapping getRelSql(elmevio.odl.intf.types.query.RelLink link)
		{
			elmevio.odl.intf.types.erschema.RelSQLMapping relSql;
			elmevio.odl.intf.types.erschema.UserDefRel userDefRel;
			if (link.tryGetUserDefRel() != null)
			{
				userDefRel = link.tryGetUserDefRel();
				relSql = elmevio.odl.intf.types.erschema.RelSQLMapping.create(this.getColumns(userDefRel.getEqConds(), userDefRel.getRel().getEntFrom(), userDefRel.getRel().getEntTo()));
			}
			else
			{
				if (oddl.getMapping().isXml())
				{
					throw ocean.common.Err.err("Should by SQL here");
				}
				if (oddl.getMapping().isSql())
				{
					relSql = oddl.getMapping().asSql().getRels().tryGet(link.getRelRef().getRelName());
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			return relSql;
		}

		/// <summary>
		/// Walks the conditions by index. col1 is resolved as an attribute key of entFrom and col2
		/// as one of entTo, each through that entity's SQL attribute map, and condition i is
		/// replaced by the resulting pair of column names. For example, a condition (custId, id)
		/// whose attributes map to CUST_ID and ID becomes (CUST_ID, ID).
		/// </summary>
		private elmevio.odl.intf.types.erschema.EqConds getColumns(elmevio.odl.intf.types.erschema.EqConds eqConds, elmevio.odl.intf.types.erschema.EntityRef entFrom, elmevio.odl.intf.types.erschema.EntityRef entTo)
		{
			int i;
			for (i = 0; i < eqConds.size(); i++)
			{
				string attrFrom = eqConds.get(i).getCol1();
				string attrTo = eqConds.get(i).getCol2();
				elmevio.odl.intf.types.erschema.SQLMapping sqlMapping = ODDL.getAsSql(oddl.getMapping());
				elmevio.odl.intf.types.erschema.EntitySQLMapping entitySQLMappingFrom = sqlMapping.getEntities().tryGet(entFrom.getEntityName());
				int fromFound;
				if (entitySQLMappingFrom != null)
				{
					fromFound = 1;
				}
				else
				{
					fromFound = 0;
				}
				ocean.common.Err.ensure(fromFound != 0);
				elmevio.odl.intf.types.erschema.AttrSQLMapping attrSQLMapping = entitySQLMappingFrom.getAttrs().tryGet(attrFrom);
				ocean.common.Err.errN(attrSQLMapping);
				string colFrom = attrSQLMapping.getSqlColumn();
				elmevio.odl.intf.types.erschema.EntitySQLMapping entitySQLMappingTo = sqlMapping.getEntities().tryGet(entTo.getEntityName());
				int toFound;
				if (entitySQLMappingTo != null)
				{
					toFound = 1;
				}
				else
				{
					toFound = 0;
				}
				ocean.common.Err.ensure(toFound != 0);
				attrSQLMapping = entitySQLMappingTo.getAttrs().tryGet(attrTo);
				ocean.common.Err.errN(attrSQLMapping);
				string colTo = attrSQLMapping.getSqlColumn();
				// The result of put is assigned back to eqConds, so later iterations and the final
				// return see the rewritten conditions.
				eqConds = eqConds.put(i, elmevio.odl.intf.types.erschema.EqCond.create(colFrom, colTo));
			}
			return eqConds;
		}

		/// <summary>
		/// Unwraps a SQL mapping. An XML mapping throws through Err.err with no argument, and any
		/// other kind throws through Err.errM with the mapping.
		/// </summary>
		private static elmevio.odl.intf.types.erschema.SQLMapping getAsSql(elmevio.odl.intf.types.erschema.Mapping mapping)
		{
			elmevio.odl.intf.types.erschema.SQLMapping sqlMapping;
			if (mapping.isSql())
			{
				sqlMapping = mapping.asSql();
			}
			else
			{
				if (mapping.isXml())
				{
					throw ocean.common.Err.err();
				}
				throw ocean.common.Err.errM(mapping);
			}
			return sqlMapping;
		}

		public virtual elmevio.odl.intf.types.query.EntityType getTarget(elmevio.odl.intf.types.query.RelLink link)
		{
			elmevio.odl.intf.types.erschema.ERSchema er = oddl.getEr();
			elmevio.odl.intf.types.query.EntityType entityType = ODDL.getTargetEntity(er, link);
			return entityType;
		}

		/// <summary>
		/// Finds the link's relationship among the ER relationships through RelLinkHelper. A
		/// forward link targets entTo and a backward link targets entFrom, and the link's iterate
		/// flag is carried into the resulting EntityType. It is static so callers holding only an
		/// ERSchema can use it; getTarget passes in the wrapped schema's ER.
		/// </summary>
		public static elmevio.odl.intf.types.query.EntityType getTargetEntity(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.RelLink link)
		{
			elmevio.odl.intf.types.erschema.Relationship relationship = elmevio.odl.helpers.RelLinkHelper.tryGetRelationship(link, er.getRels());
			ocean.common.Err.errN(relationship);
			elmevio.odl.intf.types.erschema.EntityRef entRef = !link.getForward() ? relationship.getEntFrom() : relationship.getEntTo();
			elmevio.odl.intf.types.query.EntityType entityType = elmevio.odl.intf.types.query.EntityType.create(elmevio.odl.intf.types.query.EntityRefOption.createEntity(entRef), link.getIterate());
			return entityType;
		}

		public virtual elmevio.odl.intf.types.erschema.ERSchema getER()
		{
			elmevio.odl.intf.types.erschema.ERSchema er = oddl.getEr();
			return er;
		}

		/// <summary>
		/// Returns true only when the quantity on the target side (qtyTo for a forward link,
		/// qtyFrom for a backward one) is one or one-or-none, is not many, and the link does not
		/// iterate. For example, a forward link with qtyTo one-or-none and iterate false gives
		/// true; the same link with iterate true gives false.
		/// </summary>
		public virtual bool isSingular(elmevio.odl.intf.types.query.RelLink link)
		{
			elmevio.odl.intf.types.erschema.ERSchema er = oddl.getEr();
			elmevio.odl.intf.types.erschema.Relationship relationship = elmevio.odl.helpers.RelLinkHelper.tryGetRelationship(link, er.getRels());
			elmevio.odl.intf.types.erschema.RelQty qty = !link.getForward() ? relationship.getQtyFrom() : relationship.getQtyTo();
			int i;
			if (!qty.isOne() && !qty.isOneOrNone() || (qty.isMany() || link.getIterate()))
			{
				i = 0;
			}
			else
			{
				i = 1;
			}
			bool result = i != 0;
			return result;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override string ToString()
		{
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	}
}
