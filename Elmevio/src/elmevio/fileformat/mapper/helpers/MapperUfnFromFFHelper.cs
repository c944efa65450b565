/*
 * Converts user-defined entities, relations, expressions and database-server settings from their
 * file-format types to the interface types. Array conversions walk the source by index and add
 * each converted element in turn, so order is kept and an empty source gives EMPTY. Nested schema,
 * query, type and format parts are handed to MapperErschemaFromFF, MapperRSQueryFromFF,
 * MapperOdlFromFF and MapperUfnFromFF. Database-server descriptors are rebuilt field by field, and
 * the Oracle descriptor is dispatched on its variant.
 */
#pragma warning disable 1591

#region Using directives

using elmevio.ufn.intf.types;

using ocean.common;

#endregion

namespace elmevio.fileformat.mapper.helpers
{
	public class MapperUfnFromFFHelper
	{
		public static UFUserDefEntArray map(elmevio.fileformat.types.ufn.UFUserDefEntArray r)
		{
			UFUserDefEntArray result = UFUserDefEntArray.EMPTY;
			for (int i = 0; i < r.size(); i++)
			{
				// add's return value replaces result each time, so the next element is added to
				// the returned array.
				result = result.add(map(r.get(i)));
			}
			return result;
		}

		private static UFUserDefEnt map(elmevio.fileformat.types.ufn.UFUserDefEnt u)
		{
			// The name is copied. The entity goes to the schema mapper and the entity kind to
			// MapperUfnFromFF.
			UFUserDefEnt result = UFUserDefEnt.create(u.getName(), MapperErschemaFromFF.map(u.getEnt()), MapperUfnFromFF.map(u.getEntKind()));
			return result;
		}

		public static UFUserDefRelArray map(elmevio.fileformat.types.ufn.UFUserDefRelArray r)
		{
			UFUserDefRelArray result = UFUserDefRelArray.EMPTY;
			for (int i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}

		private static UFUserDefRel map(elmevio.fileformat.types.ufn.UFUserDefRel u)
		{
			string nameBkw = u.tryGetNameBkw();
			// When no backward name is stored, the forward name is used for both directions. For
			// example, a relation named "owns" with no backward name is created with "owns" for
			// both names.
			nameBkw = nameBkw == null ? u.getName() : nameBkw;
			UFUserDefRel result = UFUserDefRel.create(u.getIdent(), u.getName(), nameBkw, MapperErschemaFromFF.map(u.getRel()));
			return result;
		}

		public static UFExprs map(elmevio.fileformat.types.ufn.UFExprs r)
		{
			UFExprs result = UFExprs.EMPTY;
			for (int i = 0; i < r.size(); i++)
			{
				result = result.add(map(r.get(i)));
			}
			return result;
		}

		private static elmevio.ufn.intf.types.UFExpr map(elmevio.fileformat.types.ufn.UFExpr u)
		{
			// Entity, attribute, expression and type each go to their own mapper. The format is
			// optional, and it is passed together with the break symbol to MapperUfnFromFF.tryMap.
			UFExpr result = UFExpr.create(MapperErschemaFromFF.map(u.getEntity()), MapperErschemaFromFF.map(u.getAttr()), MapperRSQueryFromFF.map(u.getExpr()), MapperOdlFromFF.map(u.getType()), MapperUfnFromFF.tryMap(u.tryGetFormat(), u.getBreakSymbol()));
			return result;
		}

		public static DatabaseServerOption tryMap(elmevio.fileformat.types.ufn.DatabaseServerOption pOrNull)
		{
			DatabaseServerOption result;
			// A null input gives null rather than an error, so callers can pass an optional server
			// setting straight through.
			if (pOrNull == null)
			{
				result = null;
			}
			else
			{
				result = MapperUfnFromFF.map(pOrNull);
			}
			return result;
		}

		public static DatabaseServer map(elmevio.fileformat.types.ufn.DatabaseServer u)
		{
			// The password comes from tryGetPassword and is passed on as returned, including when
			// it is null.
			DatabaseServer result = DatabaseServer.create(u.getAddress(), u.getDatabase(), u.getUser(), u.tryGetPassword());
			return result;
		}

		public static OracleDatabaseServer map(elmevio.fileformat.types.ufn.OracleDatabaseServer u)
		{
			OracleDatabaseServer result = OracleDatabaseServer.create(map(u.getDescriptor()), u.getUser(), u.tryGetPassword());
			return result;
		}

		public static XMLFile map(elmevio.fileformat.types.ufn.XMLFile u)
		{
			XMLFile result = XMLFile.create(u.getUri(), u.getXsd());
			return result;
		}

		private static OracleDatabaseServerDescriptor map(elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor o)
		{
			OracleDatabaseServerDescriptor result;
			// JDBC-thin is tested before OLE DB. Any other descriptor variant throws.
			if (o.isJdbcThin())
			{
				result = OracleDatabaseServerDescriptor.createJdbcThin(map(o.asJdbcThin()));
			}
			else if (o.isDotnetOleDb())
			{
				result = OracleDatabaseServerDescriptor.createDotnetOleDb(map(o.asDotnetOleDb()));
			}
			else
			{
				throw Err.errM(o);
			}
			return result;
		}

		private static OracleJdbcThinDatabaseServerDescriptor map(elmevio.fileformat.types.ufn.OracleJdbcThinDatabaseServerDescriptor o)
		{
			OracleJdbcThinDatabaseServerDescriptor result = OracleJdbcThinDatabaseServerDescriptor.create(o.getAddress(), o.getDatabase());
			return result;
		}

		private static OracleDotnetOleDbDatabaseServerDescriptor map(elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor o)
		{
			OracleDotnetOleDbDatabaseServerDescriptor result = OracleDotnetOleDbDatabaseServerDescriptor.create(o.getProvider(), o.getDatasource());
			return result;
		}
	} // class MapperUfnFromFFHelper
} // namespace elmevio.fileformat.mapper.helpers
