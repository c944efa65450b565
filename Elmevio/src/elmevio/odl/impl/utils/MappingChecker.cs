/*
 * Checks the SQL mappings of an ODDL schema against the actual result columns of user-defined
 * queries, and returns a schema whose entity definitions and entity mappings reflect that check.
 * The static check builds a checker, which copies the SQL mapping's entity maps and the ER entity
 * definitions into fields. It then walks each entity mapping backed by a query rather than a table
 * name, and either marks it not checked or asks the data source for the query's column metadata.
 * From those columns it derives attribute mappings, key columns and record types. The updated
 * fields are written back into a new schema, while XML mappings pass through unchanged.
 */
using System;
using System.Data.Common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.misc;
 

using elmevio.odl.intf;
 

using ocean.common;
 

namespace elmevio.odl.impl.utils
{
  public class MappingChecker
  {
    //*****************************************************
    //INTERFACE
    //*****************************************************
      
    public static ODDLSchema check (ODDLDataSource dataSource, ODDLSchema oddlSchema, bool validate)
    {
      MappingChecker checker = new MappingChecker (dataSource, oddlSchema);

      ODDLSchema ret = checker.check (validate);

      return ret;
    }


    //*****************************************************
    //PRIVATE
    //*****************************************************
    private readonly ODDLDataSource dataSource;
    private readonly ODDLSchema oddlSchema;

    /// <summary>
    /// Working copies that checkUserQueries and updateEntitySQLMapping replace entry by entry;
    /// check writes them back into the schema at the end.
    /// </summary>
    private EntityDefs entDefs;
    private SQLMapping sqlMap;
    private EntitiesSQLMapping entMaps;


    //-----------------------------------------------------
    private MappingChecker (ODDLDataSource dataSource, ODDLSchema oddlSchema)
    {
      this.dataSource = dataSource;
      this.oddlSchema = oddlSchema;

      this.entDefs = EntityDefs.EMPTY;

      // Empty placeholders only; check overwrites these before they are read.
      this.sqlMap = SQLMapping.create (EntitiesSQLMapping.EMPTY, 
                                       RelsSQLMapping.EMPTY,
                                       FunctionMapping.EMPTY);

      this.entMaps = EntitiesSQLMapping.EMPTY;
    }


    //-----------------------------------------------------
    private ODDLSchema check (bool validate)
    {
      Mapping mapping = this.oddlSchema.getMapping ();

      ODDLSchema ret;

      // XML schemas have no SQL queries to check, so the schema is returned as given; any other
      // mapping kind throws.
      if (mapping.isSql ()) {
        this.sqlMap = mapping.asSql ();
        this.entMaps = this.sqlMap.getEntities ();
      } 
      else if (mapping.isXml ()) {
        ret = this.oddlSchema;
        return ret;
      }
      else {
        throw Err.errM (mapping);
      }


      // Loaded before checkUserQueries because updateEntitySQLMapping may replace entity
      // definitions in this field.
      this.entDefs = this.oddlSchema.getEr ().getEntities ();


      checkUserQueries (validate);

      // Rebuilds the schema from the updated entities and entity mappings; the rest of the SQL
      // mapping (relations, functions) is carried over from sqlMap.
      ret = this.oddlSchema.setEr (this.oddlSchema.getEr ().setEntities (this.entDefs )).
                            setMapping (Mapping.createSql (this.sqlMap.setEntities (this.entMaps )));

      return ret;
    }


    //-----------------------------------------------------
    private void checkUserQueries (bool validate)
    {
      foreach (EntitiesSQLMapping.Entry en in entMaps.getAll ()) {
        Err.errN(en);
        EntitySQLMapping esm = en.value;

       
        // Entities mapped to a plain table name yield null here and keep their mapping and status
        // as they are.
        String query = tryGetUserQuery (esm.getSqlTable ());
        if (query != null) {
          // Without validation no database call is made; the entry is only flagged as not checked.
          if (!validate) {
            this.entMaps = this.entMaps.put (en.key, esm.setStatus (SQLEntityStatus.createNotChecked ()));
          }
          else {
            SPResultColArray cols = tryRetrieveQueryMetadata (query);
            updateEntitySQLMapping (en.key, esm, cols);
          }
        }
      }
    }


    //-----------------------------------------------------
    private void updateEntitySQLMapping (String key, EntitySQLMapping esm, SPResultColArray colsOrNull)
    {
      // A null column array means the metadata lookup failed for any reason, so the mapping is
      // marked wrong.
      if (colsOrNull == null) {
        this.entMaps = this.entMaps.put (key, esm.setStatus (SQLEntityStatus.createWrong ()));
      }
      else {
        SPResultColArray cols = colsOrNull;
        
        AttrsSQLMapping attrsSQLMap = getAttrsSQLMapping (cols);
        // When the columns produce exactly the declared attribute mapping, only the status changes
        // to ok.
        if (attrsSQLMap.eq (esm.getAttrs ())) {
          this.entMaps = this.entMaps.put (key, esm.setStatus (SQLEntityStatus.createOk ()));
        }
        else {
          // Otherwise the query's columns win: the entity definition is rebuilt from the column
          // types, and the mapping is rebuilt with the derived attributes and key columns, with
          // status set to not checked rather than ok.
          RecAttrType attrs = getRecAttrType (cols);
          Entity ent = Entity.create (attrs, false);
          this.entDefs = this.entDefs.put (key, ent);

          PKColumns pkCols = getPKColumns (cols);

          this.entMaps = this.entMaps.put (key, EntitySQLMapping.create (esm.getSqlTable (),
                                                                         attrsSQLMap, 
                                                                         pkCols,
                                                                         true,
                                                                         SQLEntityStatus.createNotChecked ()));
        }
      }
    }
   

    //-----------------------------------------------------
    private String tryGetUserQuery (SQLTableDef def)
    {
      String ret;

      if (def.isSqlTableName ()) {
        ret = null;
      }
      else if (def.isSqlQuery ()) {
        ret = def.asSqlQuery ();
      }
      else {
        throw Err.errM (def);
      }

      return ret;
    }


    //--------------------------------------------------------------------------
    private SPResultColArray tryRetrieveQueryMetadata (String query)
    {
      QueryMetaRes oddlErrOrResColArray = this.dataSource.tryRetrieveQueryMetadata (this.oddlSchema, query);

      SPResultColArray ret;

      // SQL, connection and query errors, and a null reply, are all reported to the caller as
      // null; only a result yields columns, and an unknown reply kind throws.
      if ( (oddlErrOrResColArray == null)   ||
           (oddlErrOrResColArray.isSqlError ()) 
           ) {
        ret = null;
      }
      else if (oddlErrOrResColArray.isConnError ()) { 
        ret = null;
      }
      //------------------------------------
      else if (oddlErrOrResColArray.isResult ()) { 
        ret = oddlErrOrResColArray.asResult ();
      }
      else if (oddlErrOrResColArray.isQueryErr ()) {
        ret = null;
      }
      else {
        throw Err.errM (oddlErrOrResColArray);
      }

      return ret;
    }

    //==========================================================================
    //STATIC-AREA
    //==========================================================================

    //--------------------------------------------------------------------------
    public static AttrsSQLMapping getAttrsSQLMapping (SPResultColArray retColumns)
    {
      // Maps each column name to its own name, SQL type and zero-based position, e.g. columns ID
      // (integer) and NAME (string) give ID to ("ID", "numeric", 0) and NAME to ("NAME",
      // "varchar", 1).
      AttrsSQLMapping ret = AttrsSQLMapping.EMPTY;

      int k = retColumns.size (); 
      for (int i = 0; i < k; ++i) {
        SPResultCol col = retColumns.get (i);

        ret = ret.put (col.getName (), AttrSQLMapping.create (col.getName (), toSqlType (col.getType ().getType ()), new java.lang.Integer (i)));
      }

      return ret;
    }


    //--------------------------------------------------------------------------
    public static PKColumns getPKColumns (SPResultColArray retColumns)
    {
      PKColumns cols = PKColumns.EMPTY;

      int k = retColumns.size ();
      for (int i = 0; i < k; ++i) {
        SPResultCol col = retColumns.get (i);

        // Only columns flagged as key columns are collected, in result order.
        if (col.getIsKeyCol ()) {
          cols = cols.add (PKColumn.create (col.getName (), col.getType ().getType (), toSqlType (col.getType ().getType ())));
        }
      }

      return cols;
    }


    //--------------------------------------------------------------------------
    public static String toSqlType (DataType type)
    {
      String ret;

      // Integers and decimals both become numeric, booleans and strings both become varchar; an
      // error type or any other type throws.
      if (type.isInteger ()) {
        ret = "numeric";
      }
      else if (type.isBoolean ()) {
        ret = "varchar";
      }
      else if (type.isDecimal ()) {
        ret = "numeric";
      }
      else if (type.isString ()) {
        ret = "varchar";
      }
      else if (type.isDatetime ()) {
        ret = "datetime";
      }
      else if (type.isError ()) {
        throw Err.err ();
      }
      else {
        throw Err.errM (type);
      }

      return ret;
    }

    //--------------------------------------------------------------------------
    public static SQLMapping getSqlMapping (Mapping mapping)
    {
      SQLMapping ret;

      // Returns the SQL mapping; an XML mapping or any other kind throws, so callers must only
      // pass SQL mappings.
      if (mapping.isSql ()) {
        ret = mapping.asSql ();
      }
      else if (mapping.isXml ()) {
        throw Err.err ();
      }
      else {
        throw Err.errM (mapping);
      }
      return ret;
    }


    //--------------------------------------------------------------------------
    public static RecAttrType getRecAttrType (SPResultColArray retColumns)
    {
      RecAttrType ret = RecAttrType.EMPTY;

      int k = retColumns.size ();
      for (int i = 0; i < k; ++i) {
        string name;
        FieldAttrType type;

        SPResultCol col = retColumns.get (i);

        name = col.getName ();
        type = col.getType ();

        // Keys each column's type by its name, giving the record type used to rebuild an entity in
        // updateEntitySQLMapping.
        ret = ret.put (name, type);
      }

      return ret;
    }

 
  }
 
}
