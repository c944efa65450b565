/*
 * Maps values between the config package's types and the matching types of the app-argument, logic
 * and ufn interface layers. Each converter tests the source's variants in turn, builds the
 * target's same-named variant, and throws Err.errM for any variant it doesn't test. Nested
 * payloads are converted by private convert overloads chosen by parameter type, so the public
 * DatabaseServerOption converter reaches down through an Oracle server to its descriptor.
 * ConfigMode has a converter in each direction, and convertFromArgs repeats the mapping done by
 * convert from the app-argument type.
 */
using ocean.common;
using elmevio.config;
namespace elmevio.ui.appLogic.helpers
{
	
	public class ConfigHelper
	{
		
		public const int MAX_PATH_SIZE = 40;
		
		public static elmevio.config.ConfigMode convertFromArgs(elmevio.ui.appLogic.appargs.types.ConfigMode cm)
		{
			elmevio.config.ConfigMode configMode;
			if (cm.isReadOnly())
			{
				configMode = elmevio.config.ConfigMode.createReadOnly();
			}
			else if (cm.isReadWrite())
			{
				configMode = elmevio.config.ConfigMode.createReadWrite();
			}
			else
			{
				throw Err.errM(cm);
			}
			return configMode;
		}
		
		/// <summary>
		/// Only Normal carries a value, passed on from asNormal. PageWidth and AllPage map to
		/// argument-less variants.
		/// </summary>
		public static elmevio.config.Zoom convertToConf(elmevio.logic.intf.appliers.Zoom z)
		{
			elmevio.config.Zoom zoom1;
			if (z.isNormal())
			{
				zoom1 = elmevio.config.Zoom.createNormal(z.asNormal());
			}
			else if (z.isPageWidth())
			{
				zoom1 = elmevio.config.Zoom.createPageWidth();
			}
			else if (z.isAllPage())
			{
				zoom1 = elmevio.config.Zoom.createAllPage();
			}
			else
			{
				throw Err.errM(z);
			}
			return zoom1;
		}
		
		/// <summary>
		/// The config path is rewrapped: getPath's value becomes a new logic-layer FSPath inside a
		/// Path option. None stays None.
		/// </summary>
		public static elmevio.logic.intf.appliers.FSPathOption convert(elmevio.config.FSPathOption s)
		{
			elmevio.logic.intf.appliers.FSPathOption fSPathOption;
			if (s.isNone())
			{
				fSPathOption = elmevio.logic.intf.appliers.FSPathOption.createNone();
			}
			else if (s.isPath())
			{
				fSPathOption = elmevio.logic.intf.appliers.FSPathOption.createPath(elmevio.logic.intf.appliers.FSPath.create(s.asPath().getPath()));
			}
			else
			{
				throw Err.errM(s);
			}
			return fSPathOption;
		}
		
		/// <summary>
		/// The config server is built from address, database and user alone.
		/// </summary>
		private static elmevio.config.DatabaseServer convert(elmevio.ufn.intf.types.DatabaseServer s)
		{
			elmevio.config.DatabaseServer tmpDatabaseServer = elmevio.config.DatabaseServer.create(s.getAddress(), s.getDatabase(), s.getUser());
			return tmpDatabaseServer;
		}
		
		private static XMLFile convert(elmevio.ufn.intf.types.XMLFile s)
		{
			XMLFile tmpXMLFile = XMLFile.create(s.getUri(), s.getXsd());
			return tmpXMLFile;
		}
		
		/// <summary>
		/// The descriptor is converted by the overload below and then combined with the user.
		/// </summary>
		private static OracleDatabaseServer convert(elmevio.ufn.intf.types.OracleDatabaseServer s)
		{
			OracleDatabaseServer tmpOracleDatabaseServer = OracleDatabaseServer.create(convert(s.getDescriptor()), s.getUser());
			return tmpOracleDatabaseServer;
		}
		
		/// <summary>
		/// JdbcThin carries address and database, and DotnetOleDb carries provider and datasource.
		/// Each becomes the config variant of the same name.
		/// </summary>
		private static OracleDatabaseServerDescriptor convert(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor s)
		{
			OracleDatabaseServerDescriptor oracleDatabaseServerDescriptor;
			if (s.isJdbcThin())
			{
				elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor jdbcThinDatabaseServerDescriptor = s.asJdbcThin();
				oracleDatabaseServerDescriptor = OracleDatabaseServerDescriptor.createJdbcThin(OracleJdbcThinDatabaseServerDescriptor.create(jdbcThinDatabaseServerDescriptor.getAddress(), jdbcThinDatabaseServerDescriptor.getDatabase()));
			}
			else if (s.isDotnetOleDb())
			{
				elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor dotnetOleDbDatabaseServerDescriptor = s.asDotnetOleDb();
				oracleDatabaseServerDescriptor = OracleDatabaseServerDescriptor.createDotnetOleDb(OracleDotnetOleDbDatabaseServerDescriptor.create(dotnetOleDbDatabaseServerDescriptor.getProvider(), dotnetOleDbDatabaseServerDescriptor.getDatasource()));
			}
			else
			{
				throw Err.errM(s);
			}
			return oracleDatabaseServerDescriptor;
		}
		
		/// <summary>
		/// Dispatches on four variants. None maps directly, and Server, Xml and Oracle each hand
		/// their payload to the private convert overload for that payload's type.
		/// </summary>
		public static elmevio.config.DatabaseServerOption convert(elmevio.ufn.intf.types.DatabaseServerOption s)
		{
			elmevio.config.DatabaseServerOption databaseServerOption;
			if (s.isNone())
			{
				databaseServerOption = elmevio.config.DatabaseServerOption.createNone();
			}
			else if (s.isServer())
			{
				databaseServerOption = elmevio.config.DatabaseServerOption.createServer(convert(s.asServer()));
			}
			else if (s.isXml())
			{
				databaseServerOption = elmevio.config.DatabaseServerOption.createXml(convert(s.asXml()));
			}
			else if (s.isOracle())
			{
				databaseServerOption = elmevio.config.DatabaseServerOption.createOracle(convert(s.asOracle()));
			}
			else
			{
				throw Err.errM(s);
			}
			return databaseServerOption;
		}
		
		/// <summary>
		/// Gives the same result as convertFromArgs for every input.
		/// </summary>
		public static elmevio.config.ConfigMode convert(elmevio.ui.appLogic.appargs.types.ConfigMode cm)
		{
			elmevio.config.ConfigMode configMode;
			if (cm.isReadOnly())
			{
				configMode = elmevio.config.ConfigMode.createReadOnly();
			}
			else if (cm.isReadWrite())
			{
				configMode = elmevio.config.ConfigMode.createReadWrite();
			}
			else
			{
				throw Err.errM(cm);
			}
			return configMode;
		}
		
		/// <summary>
		/// The inverse of the converter above: config ConfigMode back to the app-argument type.
		/// </summary>
		public static elmevio.ui.appLogic.appargs.types.ConfigMode convert(elmevio.config.ConfigMode cm)
		{
			elmevio.ui.appLogic.appargs.types.ConfigMode configMode;
			if (cm.isReadOnly())
			{
				configMode = elmevio.ui.appLogic.appargs.types.ConfigMode.createReadOnly();
			}
			else if (cm.isReadWrite())
			{
				configMode = elmevio.ui.appLogic.appargs.types.ConfigMode.createReadWrite();
			}
			else
			{
				throw Err.errM(cm);
			}
			return configMode;
		}
		
		private static elmevio.logic.intf.types.RGBColor convert(elmevio.config.RGBColor c)
		{
			elmevio.logic.intf.types.RGBColor rGBColor1 = elmevio.logic.intf.types.RGBColor.create(c.getR(), c.getG(), c.getB());
			return rGBColor1;
		}
		
		/// <summary>
		/// Converts each color through the private overload in index order. An empty config list
		/// gives the logic type's EMPTY.
		/// </summary>
		public static elmevio.logic.intf.types.RGBColors convert(elmevio.config.RGBColors c)
		{
			elmevio.logic.intf.types.RGBColors RGBColors1 = elmevio.logic.intf.types.RGBColors.EMPTY;
			for (int i = 0; i < c.size(); i++)
			{
				RGBColors1 = RGBColors1.add(convert(c.get(i)));
			}
			elmevio.logic.intf.types.RGBColors tmpRGBColors = RGBColors1;
			return tmpRGBColors;
		}
	}
}
