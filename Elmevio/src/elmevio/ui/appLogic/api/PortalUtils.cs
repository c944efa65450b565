/*
 * Renders a repository report as an HTML page, and turns the repository's server setting into the
 * data layer's server type. The public tryGenerateHtml makes a PortalFunc from the font measurer
 * and passes it to the private overload. That overload resolves the link to a report and looks it
 * up by path. It then gets an ODDL schema, fetches the data and converts it to HTML, returning
 * null as soon as any step fails. getServer maps each DatabaseServerOption variant through the
 * convertServer overloads.
 */
namespace elmevio.ui.appLogic.api
{
	using System;
	using elmevio.renderschema;
	using elmevio.reportschema.repository;
	using elmevio.logic.intf;
	using elmevio.logic.factory;
	using elmevio.odl.intf.types.erschema;
	using elmevio.reportschema;
	using ocean.common;
	using elmevio.odl.intf;
	using elmevio.odl.helpers;
	using elmevio.ui.appLogic.helpers;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.query;
	using elmevio.odl.intf.types.server;
	using elmevio.ufn.intf.types;
	using elmevio.reportschema.document;
	using elmevio.ui.appLogic.api.impl;
	using elmevio.ui.lang;

	public class PortalUtils
	{
		private const String HOMEPAGE_REPORT_NAME = "index";

		private static HTMLPage tryGenerateHtml(PortalFunc intf, ReportRepositoryFile repository, LinkParams linkParams, LinkGeneratorIntf linkGen, ODDLDataSource dataSource, Dictionary dict)
		{
			LinkedReposedReport linkParsed = tryFindReportLink(linkParams, repository, linkGen, intf);
			HTMLPage result;
			if (linkParsed == null)
			{
				info("Invalid parameters " + linkParams);
				result = null;
			}
			else
			{
				elmevio.reportschema.repository.ReposedReport reposedRep = intf.tryFindReport(repository, linkParsed.getPath());
				if (reposedRep == null)
				{
					info("Report not found in repository " + linkParsed.getPath());
					result = null;
				}
				else
				{
					// A schema stored with the report takes precedence, and the data source is
					// asked only when the report has none.
					ODDLSchema oddl = reposedRep.tryGetOddlSchema();
					if (oddl == null)
					{
						oddl = dataSource.tryRetrieveODDL();
					}
					if (oddl == null) 
					{
						info("Cannot connect with data source" + dataSource.getServer());
						result = null;
					}
					else
					{
						RSQueryArgs args = linkParsed.getArgs();				
						ReportSchema schema = reposedRep.getRpt();
						// The schema is wrapped together with entities built from its mapping by
						// PrimaryKeyHelper. The repository's privileges, which may be null, are
						// passed along with the query arguments.
						TreeData curData = DataHelper.tryFetchData(AppODDLSchema.create(oddl, PrimaryKeyHelper.createEntsWithoutPK(oddl.getMapping())), dataSource, schema, args, tryGetPrivilages(repository));				
	
						result = intf.convertToHtml(schema, curData, linkParsed, linkGen, SimpleDataDictHelper.getSimpleDataDict(dict));
					}
				}
			}
			return result;
		}

		/// <summary>
		/// The message is discarded, so the reasons logged by callers go nowhere.
		/// </summary>
		private static void info(String _string)
		{
		}

		private static SchemaPrivileges tryGetPrivilages(ReportRepositoryFile repository)
		{
			SchemaPrivileges privileges = repository.getUfn().tryGetPrivileges();
			return privileges;
		}
		
		private static LinkedReposedReport tryFindReportLink(LinkParams linkParams, ReportRepositoryFile repository, LinkGeneratorIntf linkGen, PortalFunc intf)
		{
			// When the link parameters cannot be decoded, the report named index is used instead,
			// so a bad or missing link shows that page. The result is null only if that report is
			// also missing.
			LinkedReposedReport linkParsed = linkGen.tryDecodeLinkParams(linkParams);
			LinkedReposedReport result;
			if (linkParsed == null)
			{
				result = intf.tryFindReport(repository, HOMEPAGE_REPORT_NAME);
			}
			else
			{
				result = linkParsed;
			}
			return result;
		}
		
		public static HTMLPage tryGenerateHtml(ReportRepositoryFile repository, LinkParams linkParams, LinkGeneratorIntf linkGen, ODDLDataSource dataSource, FontMS fms, Dictionary dict)
		{
			PortalFunc intf = LogicFactory.createPortalFunc(fms);

			HTMLPage result0 = tryGenerateHtml(intf, repository, linkParams, linkGen, dataSource, dict);			
			
			// Both branches return result0 unchanged, which is null when any step of the private
			// overload failed.
			HTMLPage result;
			if (result0 == null)
			{
				result = null;
			}
			else
			{
				result = result0;
			}			
			return result;
		}
		
		public static elmevio.odl.intf.types.server.Server getServer(ReportRepositoryFile rep)
		{
			// A missing server setting is replaced by the None option, so convertServer always
			// receives a non-null value.
			DatabaseServerOption ufnServer = rep.getUfn().tryGetServer();
			if (ufnServer == null)
			{
				ufnServer = DatabaseServerOption.createNone();
			}
			elmevio.odl.intf.types.server.Server server = convertServer(ufnServer);
			return server;
		}

		private static elmevio.odl.intf.types.server.Server convertServer(DatabaseServerOption server)
		{
			elmevio.odl.intf.types.server.Server result;
			// The None option maps to an SQL server whose address, database, user and password are
			// all empty.
			if (server.isNone())
			{
				result = elmevio.odl.intf.types.server.Server.mkSql("", "", "", "");
			}
			else 
			if (server.isServer())
			{
				result = convertServer(server.asServer());
			}
			else 
			if (server.isXml())
			{
				result = convertServer(server.asXml());
			}
			else 
			if (server.isOracle())
			{
				result = convertServer(server.asOracle());
			}
			else
			{
				// An option that matches none of the known kinds raises an error instead of
				// returning null.
				throw ocean.common.Err.errM(server);
			}
			return result;
		}
		
		private static elmevio.odl.intf.types.server.Server convertServer(OracleDatabaseServer server)
		{
			// A missing password becomes an empty string, so mkOracle always receives a non-null
			// value, as mkSql does below.
			String password = server.tryGetPassword();
			if (password == null)
			{
				password = "";
			}
			elmevio.odl.intf.types.server.Server result = elmevio.odl.intf.types.server.Server.mkOracle(convert(server.getDescriptor()), server.getUser(), password);
			return result;
		}
		
		private static elmevio.odl.intf.types.server.OracleServerDescriptor convert(OracleDatabaseServerDescriptor desc)
		{
			elmevio.odl.intf.types.server.OracleServerDescriptor result;
			// A JDBC thin descriptor keeps its address and database, and an OLE DB descriptor
			// keeps its provider and data source. Any other kind throws.
			if (desc.isJdbcThin())
			{
				OracleJdbcThinDatabaseServerDescriptor d = desc.asJdbcThin();
				result = elmevio.odl.intf.types.server.OracleServerDescriptor.mkJdbcThin(d.getAddress(), d.getDatabase());
			}
			else 
			if (desc.isDotnetOleDb())
			{
				OracleDotnetOleDbDatabaseServerDescriptor d = desc.asDotnetOleDb();
				result = elmevio.odl.intf.types.server.OracleServerDescriptor.mkOleDb(d.getProvider(), d.getDatasource());
			}
			else
			{
				throw ocean.common.Err.errM(desc);
			}
			return result;
		}
		
		private static elmevio.odl.intf.types.server.Server convertServer(XMLFile file)
		{
			// An XML source passes its URI and XSD through unchanged.
			elmevio.odl.intf.types.server.Server result = elmevio.odl.intf.types.server.Server.mkXml(file.getUri(), file.getXsd());
			return result;
		}
		
		private static elmevio.odl.intf.types.server.Server convertServer(DatabaseServer server)
		{
			String password = server.tryGetPassword();
			if (password == null)
			{
				password = "";
			}
			elmevio.odl.intf.types.server.Server result = elmevio.odl.intf.types.server.Server.mkSql(server.getAddress(), server.getDatabase(), server.getUser(), password);
			return result;
		}		
	}
}
