/*
 * Rebuilds an ER schema and its SQL or XML mapping from saved-file types into the ODL interface
 * types. The public tryMap entries return null for a null input and otherwise start the map
 * overloads. Record types are recreated through create, and variants through isX/asX checks that
 * throw Err.errM on an unknown case. Keyed collections are rebuilt by putting non-null entries
 * into EMPTY. Relationships, functions, conditions and the compact form go to
 * MapperErschemaFromFFHelper, attribute types to MapperOdlFromFF, and the XML schema to
 * MapperXmlFromFF.
 */
using ocean.common;
using elmevio.odl.intf.types.erschema;

namespace elmevio.fileformat.mapper.helpers {
	public class MapperErschemaFromFF {
    
    /// <summary>
    /// A null input returns null instead of being mapped, so callers get null back for an absent
    /// schema.
    /// </summary>
    public static ODDLSchema tryMap(elmevio.fileformat.types.erschema.ODDLSchema pOrNull) {
			if (pOrNull == null) {
				return null;
			}
			else {
				return map(pOrNull);
			}
    }
    
		static ODDLSchema map(elmevio.fileformat.types.erschema.ODDLSchema e) {
      return ODDLSchema.create(map(e.getEr()), map(e.getMapping()) );
    }
		
    /// <summary>
    /// A mapping must be either SQL or XML; any other variant throws through Err.errM instead of
    /// producing an empty mapping.
    /// </summary>
    static Mapping map(elmevio.fileformat.types.erschema.Mapping e) {
      if (e.isSql()) {
        return Mapping.createSql(map(e.asSql() ));
      }
      else if (e.isXml()) {
        return Mapping.createXml(map(e.asXml() ));
      }
      else {
        throw Err.errM(e);
      }
    }
    
    /// <summary>
    /// When tryGetEntities returns null, EntitiesXMLMapping.EMPTY is used so that map(entities)
    /// never receives null. The XML schema stays optional and goes through MapperXmlFromFF.tryMap.
    /// </summary>
    static XMLMapping map(elmevio.fileformat.types.erschema.XMLMapping e) {
      var entities= e.tryGetEntities();
      if (entities == null) {
        entities = elmevio.fileformat.types.erschema.EntitiesXMLMapping.EMPTY;
      }
      return XMLMapping.create(map(e.getEntitiesAsRels()), map(e.getChangedAttributeNames()), map(entities), MapperXmlFromFF.tryMap(e.tryGetXmlSchema()) );
    }
    
    /// <summary>
    /// Null entries are skipped. Here put takes only the mapped entry, unlike the key/value maps
    /// below.
    /// </summary>
    static EntitiesXMLMapping map(elmevio.fileformat.types.erschema.EntitiesXMLMapping ents) {
      var result= EntitiesXMLMapping.EMPTY;
        foreach ( var v in ents.getAll())
            if ( v != null ) {
          result= result.put(map(v));
        }
      return (result);
    }
    
    static EntityXMLMapping map(elmevio.fileformat.types.erschema.EntityXMLMapping entry) {
      return EntityXMLMapping.create(entry.getEntityName(), map(entry.getPkCols()) );
    }
    
    /// <summary>
    /// Items are added unconverted in index order; only the collection type changes.
    /// </summary>
    static EntitiesAsRels map(elmevio.fileformat.types.erschema.EntitiesAsRels r) {
      var result= EntitiesAsRels.EMPTY;
      for (var i= 0; (i < r.size());i= (i + 1)) {
        result= result.add(r.get(i));
      }
      return (result);
    }
		
    /// <summary>
    /// Entities and relationships use local overloads, while the function part is delegated to
    /// MapperErschemaFromFFHelper.
    /// </summary>
    static SQLMapping map(elmevio.fileformat.types.erschema.SQLMapping e) {
      return SQLMapping.create(map(e.getEntities()), map(e.getRels()), MapperErschemaFromFFHelper.map(e.getFunctions()) );
    }
    
    static ERSchema map(elmevio.fileformat.types.erschema.ERSchema e) {
      return ERSchema.create(map(e.getEntities()), map(e.getRels()), map(e.getFunctions()) );
    }
		
    /// <summary>
    /// Each keyed map follows the same pattern: start from EMPTY, skip null entries, keep each key,
    /// map its value and keep the collection put returns. For example, entries {a→x, null, b→y}
    /// become {a→map(x), b→map(y)}.
    /// </summary>
    static RelsSQLMapping map(elmevio.fileformat.types.erschema.RelsSQLMapping e) {
      var result= RelsSQLMapping.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }
    
    /// <summary>
    /// Values are copied as-is here; only null entries are filtered out and no value is converted.
    /// </summary>
    static ChangedAttributes map(elmevio.fileformat.types.erschema.ChangedAttributes e) {
      var result= ChangedAttributes.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, v.value);
        }
      return (result);
    }
    
    static ChangedEntities map(elmevio.fileformat.types.erschema.ChangedEntities e) {
      var result= ChangedEntities.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }

    static EntitiesSQLMapping map(elmevio.fileformat.types.erschema.EntitiesSQLMapping e) {
      var result= EntitiesSQLMapping.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }
    
    static EntityDefs map(elmevio.fileformat.types.erschema.EntityDefs e) {
      var result= EntityDefs.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }
    
    /// <summary>
    /// Relationship definitions, like function definitions below, are converted by
    /// MapperErschemaFromFFHelper instead of a local overload.
    /// </summary>
    static RelationshipDefs map(elmevio.fileformat.types.erschema.RelationshipDefs e) {
      var result= RelationshipDefs.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, MapperErschemaFromFFHelper.map(v.value));
        }
      return (result);
    }
    
    static FunctionDefs map(elmevio.fileformat.types.erschema.FunctionDefs e) {
      var result= FunctionDefs.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, MapperErschemaFromFFHelper.map(v.value));
        }
      return (result);
    }
		
    static RecAttrType map(elmevio.fileformat.types.erschema.RecAttrType e) {
      var result= RecAttrType.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }
    
    static AttrsSQLMapping map(elmevio.fileformat.types.erschema.AttrsSQLMapping e) {
      var result= AttrsSQLMapping.EMPTY;
        foreach ( var v in e.getAll())
            if ( v != null ) {
          result= result.put(v.key, map(v.value));
        }
      return (result);
    }
    
    /// <summary>
    /// The join conditions are converted entirely by MapperErschemaFromFFHelper.
    /// </summary>
    static RelSQLMapping map(elmevio.fileformat.types.erschema.RelSQLMapping e) {
      return RelSQLMapping.create(MapperErschemaFromFFHelper.map(e.getConds()) );
    }
    
    /// <summary>
    /// The ordinal position is passed through unchanged from tryGetOrdinalPos with no default
    /// applied.
    /// </summary>
    static AttrSQLMapping map(elmevio.fileformat.types.erschema.AttrSQLMapping e) {
      return AttrSQLMapping.create(e.getSqlColumn(), e.getSqlType(), e.tryGetOrdinalPos() );
    }
    
		/// <summary>
		/// A null tryGetSqlTableQuery means a plain table name read from getSqlTable. Any non-null
		/// value becomes an SQL query definition, and getSqlTable is then not read. Every entity is
		/// created with status Ok.
		/// </summary>
		static EntitySQLMapping map(elmevio.fileformat.types.erschema.EntitySQLMapping e) {
			string tableQuery= e.tryGetSqlTableQuery();
      return EntitySQLMapping.create(tableQuery == null ? SQLTableDef.createSqlTableName(e.getSqlTable()) : SQLTableDef.createSqlQuery(tableQuery), map(e.getAttrs()), map(e.getPkCols()), e.getUserDefCols(), SQLEntityStatus.createOk() );
    }
    
    static Entity map(elmevio.fileformat.types.erschema.Entity e) {
      return Entity.create(map(e.getAttr()), e.getIsReturnEntity() );
    }
    
    public static SPResultDef map(elmevio.fileformat.types.erschema.SPResultDef s) {
      return SPResultDef.create(map(s.getCols()) );
    }
    
    /// <summary>
    /// Columns keep their index order, and each one goes through its own overload.
    /// </summary>
    public static PKColumns map(elmevio.fileformat.types.erschema.PKColumns r) {
      var result= PKColumns.EMPTY;
      for (var i= 0; (i < r.size());i= (i + 1)) {
        result= result.add(map(r.get(i)));
      }
      return (result);
    }
    
    /// <summary>
    /// The column's ER type is converted by MapperOdlFromFF, while the SQL column name and SQL type
    /// are copied.
    /// </summary>
    static PKColumn map(elmevio.fileformat.types.erschema.PKColumn s) {
      return PKColumn.create(s.getSqlColumn(), MapperOdlFromFF.map(s.getErType()), s.getSqlType() );
    }
    
    static SPResultColArray map(elmevio.fileformat.types.erschema.SPResultColArray r) {
      var result= SPResultColArray.EMPTY;
      for (var i= 0; (i < r.size());i= (i + 1)) {
        result= result.add(map(r.get(i)));
      }
      return (result);
    }
    
    /// <summary>
    /// The name and the key-column flag are copied; the column type goes through a local map
    /// overload.
    /// </summary>
    static SPResultCol map(elmevio.fileformat.types.erschema.SPResultCol s) {
      return SPResultCol.create(s.getName(), map(s.getType()), s.getIsKeyCol() );
    }
		
    /// <summary>
    /// The wrapped type is converted by MapperOdlFromFF, and the optional flag is copied as-is.
    /// </summary>
    static FieldAttrType map(elmevio.fileformat.types.erschema.FieldAttrType f) {
      return FieldAttrType.create(MapperOdlFromFF.map(f.getType()), f.getOptional() );
    }
    
    /// <summary>
    /// References carry only a name or key, which is copied unchanged.
    /// </summary>
    public static EntityRef map(elmevio.fileformat.types.erschema.EntityRef e) {
      return EntityRef.create(e.getEntityName() );
    }
    
    public static RelRef map(elmevio.fileformat.types.erschema.RelRef r) {
      return RelRef.create(r.getRelName() );
    }
    
		public static AttrRef map(elmevio.fileformat.types.erschema.AttrRef a) {
      return AttrRef.create(a.getKey() );
    }

    /// <summary>
    /// Returns null for a null input; otherwise map converts both the relationship and its equality
    /// conditions through MapperErschemaFromFFHelper.
    /// </summary>
    public static UserDefRel tryMap(elmevio.fileformat.types.erschema.UserDefRel pOrNull) {
			if (pOrNull == null) {
				return null;
			}
			else {
				return map(pOrNull);
			}
    }

    public static UserDefRel map(elmevio.fileformat.types.erschema.UserDefRel u) {
      return UserDefRel.create(MapperErschemaFromFFHelper.map(u.getRel()), MapperErschemaFromFFHelper.map(u.getEqConds()) );
    }

    /// <summary>
    /// Unlike the other tryMap entries, a present compact schema is converted wholly by
    /// MapperErschemaFromFFHelper instead of a local overload.
    /// </summary>
    public static ODDLCompact tryMap(elmevio.fileformat.types.erschema.ODDLCompact pOrNull) {
			if (pOrNull == null) {
				return null;
			}
			else {
				return MapperErschemaFromFFHelper.map(pOrNull);
			}
    }
    
    /// <summary>
    /// The getFn value is copied into the new reference unchanged.
    /// </summary>
    public static FunctionRef map(elmevio.fileformat.types.erschema.FunctionRef f) {
      return FunctionRef.create(f.getFn() );
    }
	}
}
