/*
 * Converts ER schema values from elmevio.odl.intf.types.erschema back into their fileformat
 * counterparts. Inputs that may be null go through tryMap overloads, which return null for null
 * and otherwise delegate to a map method. Nested compact and definition types are handed to
 * MapperErschemaToFFHelper and the XML schema to MapperXmlToFF, while this class rebuilds the SQL
 * mapping tree itself. Keyed collections are rebuilt from EMPTY with put, skipping null entries. A
 * tagged choice is resolved by testing its cases and throwing the Err.errM error for an unknown
 * one.
 */
using elmevio.fileformat.types.erschema;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers
{
    /** Mapper from ERSchema types to their fileformat counterparts. **/
    public class MapperErschemaToFF
    {
        /// <summary>
        /// A null schema maps to null; otherwise MapperErschemaToFFHelper does the conversion. The
        /// ODDLSchema overload below follows the same rule.
        /// </summary>
        public static ODDLCompact tryMap(elmevio.odl.intf.types.erschema.ODDLCompact pOrNull)
        {
            ODDLCompact ret;
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = MapperErschemaToFFHelper.map(pOrNull);
            }
            return ret;
        }
        public static ODDLSchema tryMap(elmevio.odl.intf.types.erschema.ODDLSchema pOrNull)
        {
            ODDLSchema ret;
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = MapperErschemaToFFHelper.map(pOrNull);
            }
            return ret;
        }

        /// <summary>
        /// Only the result columns are carried over, converted by MapperErschemaToFFHelper.
        /// </summary>
        public static SPResultDef map(elmevio.odl.intf.types.erschema.SPResultDef s)
        {
            SPResultDef ret =
                SPResultDef.create(MapperErschemaToFFHelper.map(s.getCols()));
            return ret;
        }
        /// <summary>
        /// References are rebuilt from their name alone, with no lookup of the named entity. The
        /// relationship, attribute and function references below work the same way.
        /// </summary>
        public static EntityRef map(elmevio.odl.intf.types.erschema.EntityRef e)
        {
            EntityRef ret = EntityRef.create(e.getEntityName());
            return ret;
        }

        public static RelRef map(elmevio.odl.intf.types.erschema.RelRef r)
        {
            RelRef ret = RelRef.create(r.getRelName());
            return ret;
        }
        public static AttrRef tryMap(elmevio.odl.intf.types.erschema.AttrRef pOrNull)
        {
            AttrRef ret;
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = map(pOrNull);
            }
            return ret;
        }
        public static AttrRef map(elmevio.odl.intf.types.erschema.AttrRef a)
        {
            AttrRef ret = AttrRef.create(a.getKey());
            return ret;
        }


        public static UserDefRel tryMap(elmevio.odl.intf.types.erschema.UserDefRel pOrNull)
        {
            UserDefRel ret;
            if (pOrNull == null)
            {
                ret = null;
            }
            else
            {
                ret = map(pOrNull);
            }
            return ret;
        }
        /// <summary>
        /// Both the relationship reference and its equality conditions go to
        /// MapperErschemaToFFHelper. This overload expects a non-null value, and tryMap above
        /// covers null.
        /// </summary>
        public static UserDefRel map(elmevio.odl.intf.types.erschema.UserDefRel u)
        {
            UserDefRel ret =
                UserDefRel.create(MapperErschemaToFFHelper.map(u.getRel()), MapperErschemaToFFHelper.map(u.getEqConds()));
            return ret;
        }
        public static FunctionRef map(elmevio.odl.intf.types.erschema.FunctionRef f)
        {
            FunctionRef ret = FunctionRef.create(f.getFn());
            return ret;
        }

        public static XMLMapping map(elmevio.odl.intf.types.erschema.XMLMapping e)
        {
            // The XML schema is optional and goes through MapperXmlToFF.tryMap. The other three
            // parts are converted by MapperErschemaToFFHelper and passed to create in this order.
            XMLMapping ret =
                XMLMapping.create(MapperErschemaToFFHelper.map(e.getEntitiesAsRels()),
                                  MapperErschemaToFFHelper.map(e.getChangedAttributeNames()),
                                  MapperErschemaToFFHelper.map(e.getEntities()),
                                  MapperXmlToFF.tryMap(e.tryGetXmlSchema()));
            return ret;
        }
        public static FunctionMapping map(elmevio.odl.intf.types.erschema.FunctionMapping e)
        {
            FunctionMapping ret = FunctionMapping.EMPTY;
            // Null entries are skipped, and each value is converted by MapperErschemaToFFHelper
            // under its original key.
            foreach(elmevio.odl.intf.types.erschema.FunctionMapping.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, MapperErschemaToFFHelper.map(ee.value));
            }
            return ret;
        }
        public static SQLMapping map(elmevio.odl.intf.types.erschema.SQLMapping e)
        {
            // Entities, relationships and functions each use the keyed overloads of this class.
            // For functions, that is the public FunctionMapping overload above.
            SQLMapping ret =
                SQLMapping.create(map(e.getEntities()), map(e.getRels()), map(e.getFunctions()));
            return ret;
        }
        static RelsSQLMapping map(elmevio.odl.intf.types.erschema.RelsSQLMapping e)
        {
            RelsSQLMapping ret = RelsSQLMapping.EMPTY;
            // Relationship entries are rebuilt under their original keys, and null entries are
            // dropped.
            foreach(elmevio.odl.intf.types.erschema.RelsSQLMapping.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static EntitiesSQLMapping map(elmevio.odl.intf.types.erschema.EntitiesSQLMapping e)
        {
            EntitiesSQLMapping ret = EntitiesSQLMapping.EMPTY;
            foreach(elmevio.odl.intf.types.erschema.EntitiesSQLMapping.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static AttrsSQLMapping map(elmevio.odl.intf.types.erschema.AttrsSQLMapping e)
        {
            AttrsSQLMapping ret = AttrsSQLMapping.EMPTY;
            foreach(elmevio.odl.intf.types.erschema.AttrsSQLMapping.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, map(ee.value));
            }
            return ret;
        }
        static RelSQLMapping map(elmevio.odl.intf.types.erschema.RelSQLMapping e)
        {
            RelSQLMapping ret =
                RelSQLMapping.create(MapperErschemaToFFHelper.map(e.getConds()));
            return ret;
        }
        static AttrSQLMapping map(elmevio.odl.intf.types.erschema.AttrSQLMapping e)
        {
            // The column name, SQL type and optional ordinal position are passed through
            // unchanged.
            AttrSQLMapping ret =
                AttrSQLMapping.create(e.getSqlColumn(), e.getSqlType(), e.tryGetOrdinalPos());
            return ret;
        }
        static EntitySQLMapping map(elmevio.odl.intf.types.erschema.EntitySQLMapping e)
        {
            // The source holds either a table name or a query, while the target stores both
            // fields. A table-name source gives that name and null query text. A query source
            // gives an empty table name plus the query text. Any other form throws.
            elmevio.odl.intf.types.erschema.SQLTableDef td = e.getSqlTable();
            string sqlTable;
            string queryText;
            if (td.isSqlTableName())
            {
                sqlTable = td.asSqlTableName();
                queryText = null;
            }
            else if (td.isSqlQuery())
            {
                sqlTable = "";
                queryText = td.asSqlQuery();
            }
            else
            {
                throw Err.errM(td);
            }
		
            // Attributes use the local overload and primary key columns use
            // MapperErschemaToFFHelper. The user-defined columns are passed through as they are.
            EntitySQLMapping ret =
                EntitySQLMapping.create(sqlTable, map(e.getAttrs()),
                                        MapperErschemaToFFHelper.map(e.getPkCols()), queryText, e.getUserDefCols());
            return ret;
        }
        public static EntityDefs map(elmevio.odl.intf.types.erschema.EntityDefs e)
        {
            EntityDefs ret = EntityDefs.EMPTY;
            // Definitions keep their keys, values go through MapperErschemaToFFHelper, and null
            // entries are left out. The relationship and function definitions below follow the
            // same rule.
            foreach(elmevio.odl.intf.types.erschema.EntityDefs.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, MapperErschemaToFFHelper.map(ee.value));
            }
            return ret;
        }
        public static RelationshipDefs map(elmevio.odl.intf.types.erschema.RelationshipDefs e)
        {
            RelationshipDefs ret = RelationshipDefs.EMPTY;
            foreach(elmevio.odl.intf.types.erschema.RelationshipDefs.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, MapperErschemaToFFHelper.map(ee.value));
            }
            return ret;
        }
        public static FunctionDefs map(elmevio.odl.intf.types.erschema.FunctionDefs e)
        {
            FunctionDefs ret = FunctionDefs.EMPTY;
            foreach(elmevio.odl.intf.types.erschema.FunctionDefs.Entry ee in e.getAll())
            {
                if (ee != null)
                    ret = ret.put(ee.key, MapperErschemaToFFHelper.map(ee.value));
            }
            return ret;
        }
    }
}
