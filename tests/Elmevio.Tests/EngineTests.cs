using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.engine;
using elmevio.logic.intf.appliers;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using Sql = elmevio.odl_sql.sql.types;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.sybelia.data.expr.number_to_words.impl;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.helpers;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.mgrs.helpers;
using elmevio.ui.appLogic.models;
using elmevio.ui.host.dotnet.fileop;
using elmevio.ui.host.dotnet.intf.helpers;
using elmevio.ui.lang;
using ocean.models;
using CompFSPath = elmevio.ui.compLib.types.FSPath;

namespace Elmevio.Tests
{
	/// <summary>
	/// ElmeVioEngineImpl as BrateTec and COM hosts drive it: properties, then an operation that
	/// ends with Quit. The report is a new one listing an entity with an entity parameter, as the
	/// SDK's designer opens it (openNewGrsWithEntity), stored as the designer's Save stores it.
	/// </summary>
	public class EngineTests : IDisposable
	{
		private const string XSD =
			"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Sklep\"><xs:complexType><xs:sequence>" +
			"<xs:element name=\"Towar\" minOccurs=\"0\" maxOccurs=\"unbounded\"><xs:complexType>" +
			"<xs:attribute name=\"id\" type=\"xs:int\" use=\"required\"/><xs:attribute name=\"nazwa\" type=\"xs:string\" use=\"required\"/>" +
			"</xs:complexType></xs:element></xs:sequence></xs:complexType>" +
			"<xs:key name=\"TowarKey\"><xs:selector xpath=\"Towar\"/><xs:field xpath=\"@id\"/></xs:key></xs:element></xs:schema>";

		private const string XML = "<Sklep><Towar id=\"1\" nazwa=\"Jabłka\"/><Towar id=\"2\" nazwa=\"Gruszki\"/></Sklep>";

		private readonly string dir = Path.Combine(Path.GetTempPath(), "elmevio-engine-" + Guid.NewGuid());
		private readonly string dataSource;
		private readonly string grs;

		public EngineTests()
		{
			Directory.CreateDirectory(dir);
			File.WriteAllText(Path.Combine(dir, "ds.xsd"), XSD);
			File.WriteAllText(Path.Combine(dir, "ds.xml"), XML);
			dataSource = "xml::uri=" + Path.Combine(dir, "ds.xml") + ";xsd=" + Path.Combine(dir, "ds.xsd") + ";";
			grs = Path.Combine(dir, "towar.grs");
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// A report with a grid of Towar's names and the entity parameter "Towar", written to grs.
		/// </summary>
		private void writeReport()
		{
			Server server = DBConnection.createXMLDataSource(Path.Combine(dir, "ds.xml"), Path.Combine(dir, "ds.xsd")).getServer();
			ODDLDataSource ds = Helpers.createDataSource(server);
			APIAppProxy proxy = new APIAppProxy(server, Helpers.createFontMS(), null, ds);
			Dictionary dict = new Dictionary(new SimpleModel(new Lang("en")).getModel());
			proxy.getMM().openNewGrsWithEntity(EntityWithAttrs.create("Towar", elmevio.logic.intf.appliers.StringArray.EMPTY.add("nazwa"), "Towar"),
				RSQueryArgs.EMPTY, SimpleDataDictHelper.getSimpleDataDict(dict));
			// As the designer's File › Save prepares it (FileOperations.tryPrepareGrs).
			DocumentOption docOpt = proxy.getAppDoc().getDocument().getDocument();
			ReportSchema rs = proxy.getLogic().getLogicOption().asLogic().getRs();
			ElmevioGrs report = ElmevioGrs.create(rs, TreeData.EMPTY, null, null,
				OddlExtractor.extractSupportODDL(ds.tryRetrieveODDL(), ODDLHelper.getHierarchySupport(docOpt), rs),
				docOpt.tryGetDocument().getQueryArgs(), null, DatabaseServerOption.createNone(), null);
			ds.close();
			Assert.True(new FileOperationsHandlerImpl(new ErrorFuncImpl()).saveGrs(CompFSPath.create(grs), report));
		}

		private ElmeVioEngineImpl engineOnReport(string outFile)
		{
			writeReport();
			ElmeVioEngineImpl engine = new ElmeVioEngineImpl();
			engine.DataSource = dataSource;
			engine.ReportFilePath = grs;
			engine.ExportOutFilePath = outFile;
			engine.Language = "en";
			Assert.Equal(0, engine.GetValueParametersCount());
			Assert.Equal(1, engine.GetEntityParametersCount());
			Assert.Equal("Towar", engine.GetEntityParameterName(0));
			Assert.Equal(1, engine.GetEntityParameterKeysCount(0));
			Assert.Equal("id", engine.GetEntityParameterKeyName(0, 0));
			engine.SetEntityParameterKeyValue(0, 0, "2");
			Assert.Equal("2", engine.GetEntityParameterKeyValue(0, 0));
			return engine;
		}

		/// <summary>
		/// ExportToPDF renders in the background and raises Quit once the file is written; the
		/// entity parameter set through the engine picks the one product.
		/// </summary>
		[Fact]
		public void ExportToPdfShowsTheChosenRecord()
		{
			string pdf = Path.Combine(dir, "out.pdf");
			ElmeVioEngineImpl engine = engineOnReport(pdf);
			ManualResetEvent quit = new ManualResetEvent(false);
			engine.Quit += delegate { quit.Set(); };

			engine.ExportToPDF();

			Assert.True(quit.WaitOne(60000));
			// Quit's handlers run before InProgress is cleared, on the export's thread.
			Assert.True(DesignerApp.settled(() => !engine.InProgress));
			ProcessStartInfo info = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -");
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.StandardOutputEncoding = System.Text.Encoding.UTF8;
			string text;
			using (Process p = Process.Start(info))
			{
				text = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
			}
			Assert.Contains("Gruszki", text);
			Assert.DoesNotContain("Jabłka", text);
		}

		[Fact]
		public void ExportToXlsWritesTheChosenRecord()
		{
			string xls = Path.Combine(dir, "out.xls");
			ElmeVioEngineImpl engine = engineOnReport(xls);
			int quits = 0;
			engine.Quit += delegate { quits++; };

			engine.ExportToXLS();

			Assert.Equal(1, quits);
			NPOI.SS.UserModel.ISheet sheet;
			using (FileStream s = File.OpenRead(xls))
			{
				sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheetAt(0);
			}
			string cells = "";
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				NPOI.SS.UserModel.IRow row = sheet.GetRow(r);
				if (row == null) continue;
				foreach (NPOI.SS.UserModel.ICell c in row.Cells)
					cells += c.ToString() + "|";
			}
			Assert.Contains("Gruszki", cells);
			Assert.DoesNotContain("Jabłka", cells);
		}

		/// <summary>
		/// LEFT over the XML data source with a count longer than the text gives the whole text.
		/// </summary>
		[Fact]
		public void LeftLongerThanTheTextGivesTheWholeText()
		{
			ODDLDataSource ds = Helpers.createDataSource(DBConnection.createXMLDataSource(Path.Combine(dir, "ds.xml"), Path.Combine(dir, "ds.xsd")).getServer());
			ValueExpr left = ValueExpr.mkBinaryExpr(ValueExpr.createConstVal(TypedValue.create("Gruszki", DataType.createString())),
				ValueExpr.createConstVal(TypedValue.create("10", DataType.createInteger())), BinaryExprKind.createStrPrefix());
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY,
				RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("v", QueryVarExpr.createValueExpr(left))), QueryIters.EMPTY));

			LimitedTreeData data = ds.tryFetchData(ds.tryRetrieveODDL(), query, RSQueryArgs.EMPTY, DataLimit.createFetchAll());

			ds.close();
			Assert.Equal("Gruszki", data.getData().tryGet("v").asScalar());
		}

		/// <summary>
		/// French words for seventy-five and ninety-nine take the teen after "soixante" and
		/// "quatre-vingt".
		/// </summary>
		[Fact]
		public void FrenchWordsAfterSixtyAndEightyTakeTheTeens()
		{
			French french = new French();

			Assert.Equal("soixante quinze", french.tryConvert(75));
			Assert.Equal("quatre-vingt dix-neuf", french.tryConvert(99));
		}

		/// <summary>
		/// A hierarchy path over an outer entity cuts the SQL planner's environment at it
		/// (VExprProcessor.useHier); the query environment is cut with the core stack, so the
		/// outer entity is then local 0 in both.
		/// </summary>
		[Fact]
		public void CuttingThePlannerEnvironmentCutsItsQueryEnvironmentToo()
		{
			elmevio.odl_sql.engine.planner.common.Env env = elmevio.odl_sql.engine.planner.common.Env.create(
				elmevio.odl.intf.types.erschema.ERSchema.create(elmevio.odl.intf.types.erschema.EntityDefs.EMPTY, elmevio.odl.intf.types.erschema.RelationshipDefs.EMPTY, elmevio.odl.intf.types.erschema.FunctionDefs.EMPTY),
				elmevio.odl_sql.engine.planner.types.CEnv.create(QueryEnv.create(EnvStack.EMPTY, RSQueryParams.EMPTY, RSQueryValueParams.EMPTY),
					elmevio.odl_sql.engine.planner.types.CEnvStack.EMPTY, elmevio.odl_sql.engine.planner.types.CEnvParams.EMPTY));
			env = env.pushEntity(EntityType.create(EntityRefOption.createEntity(elmevio.odl.intf.types.erschema.EntityRef.create("Klient")), true), 0, "t1")
				.pushEntity(EntityType.create(EntityRefOption.createEntity(elmevio.odl.intf.types.erschema.EntityRef.create("Faktura")), true), 0, "t2");

			elmevio.odl_sql.engine.planner.common.Env cut = env.cut(EnvRef.create(EnvRefKind.mkLocal(1, 0), elmevio.odl.intf.types.erschema.EntityRef.create("Klient")));

			Assert.Equal(1, cut.getStackDepth());
			Assert.Equal("Klient", cut.resolveEntity(EnvRef.create(EnvRefKind.mkLocal(0, 0), elmevio.odl.intf.types.erschema.EntityRef.create("Klient")))
				.getEntity().asEntity().getEntityName());
		}

		/// <summary>
		/// A server whose stored procedures "a" and "b" return one column v with the given values;
		/// the virtual driver joins their rows itself, so nothing else reaches the server.
		/// </summary>
		private class ProcServer : elmevio.odl_sql.sql.connection.SQLDriver
		{
			private readonly string[] a, b;

			public ProcServer(string[] a, string[] b)
			{
				this.a = a;
				this.b = b;
			}

			public SetServerResult setServer(Server server) { throw new NotSupportedException(); }
			public Server getServer() { throw new NotSupportedException(); }
			public Sql.SQLQueryResult executeQuery(Sql.SelectStmt stmt, Sql.NamedParams @params) { throw new NotSupportedException(stmt.ToString()); }
			public Sql.SQLMultiQueryResult executeQueries(string[] sql) { throw new NotSupportedException(); }
			public Sql.SQLMetadataQueryResult getQueryMetadata(string query) { throw new NotSupportedException(); }
			public bool hierarchySupport() { return false; }
			public void close() { }

			public Sql.SQLProcQueryResult executeProc(Sql.ProcExecStmt stmt)
			{
				Sql.SqlRowset rows = Sql.SqlRowset.EMPTY;
				foreach (string v in stmt.getProc().getProcname() == "a" ? a : b)
					rows = rows.add(Sql.SqlRow.EMPTY.add(Sql.SqlScalar.create(v, false)));
				return Sql.SQLProcQueryResult.createData(Sql.SqlRowsetWithMetaArray.EMPTY.add(Sql.SqlRowsetWithMetadata.create(Sql.ColsMetadata.EMPTY, rows)));
			}
		}

		/// <summary>
		/// SELECT a.v, b.v FROM a() a {kind} JOIN b() b ON a.v = b.v run as SqlODLEngine runs it,
		/// through the virtual driver; each result row as "a.v,b.v".
		/// </summary>
		private static string[] joinProcs(Sql.JoinKind kind, string[] a, string[] b)
		{
			Sql.SQLFunctKind proc = Sql.SQLFunctKind.createProc(Sql.RetColOrder.EMPTY.add("v"));
			Sql.SelectStmt stmt = Sql.SelectStmt.create(Sql.QueryExpr.createSelect(Sql.QuerySpec.create(Sql.MultiKind.createAll(), null,
				Sql.SelectList.EMPTY.add(Sql.SelectItem.createColumn(Sql.ColumnItem.createExpr(Sql.SqlExpr.mkColumn("v", "a"))))
					.add(Sql.SelectItem.createColumn(Sql.ColumnItem.createExpr(Sql.SqlExpr.mkColumn("v", "b")))),
				Sql.FromClause.EMPTY.add(Sql.TableSource.mkJoinedTable(
					Sql.TableSource.mkTable(Sql.TableExpr.mkUserFunction("a", Sql.TypedSqlExprs.EMPTY, proc), "a"),
					Sql.TableSource.mkTable(Sql.TableExpr.mkUserFunction("b", Sql.TypedSqlExprs.EMPTY, proc), "b"),
					Sql.Predicate.mkComparision(Sql.SqlExpr.mkColumn("v", "a"), Sql.SqlExpr.mkColumn("v", "b"), Sql.CmpKind.createEq()), kind)),
				null, null, null)), null);

			Sql.SQLQueryResult res = elmevio.odl_sql.engine.impl.virtualdriver.VirtualDBDriver.create(new ProcServer(a, b))
				.executeQuery(stmt, Sql.NamedParams.EMPTY);

			Sql.SqlRowset rows = res.asData();
			string[] lines = new string[rows.size()];
			for (int i = 0; i < rows.size(); i++)
				lines[i] = rows.get(i).get(0).tryGetValue() + "," + rows.get(i).get(1).tryGetValue();
			return lines;
		}

		/// <summary>
		/// A left outer join of two stored procedures, which the server cannot join itself, keeps
		/// the left row with no match.
		/// </summary>
		[Fact]
		public void ALeftOuterJoinOfTwoStoredProceduresKeepsTheUnmatchedLeftRow()
		{
			Assert.Equal(new[] { "1,null", "2,2" }, joinProcs(Sql.JoinKind.createLeftOuter(), new[] { "1", "2" }, new[] { "2", "3" }));
		}

		/// <summary>
		/// A right outer join fetches the right procedure once and pads each right row that no
		/// left row matched once; a right row that some left row matched is not padded.
		/// </summary>
		[Fact]
		public void ARightOuterJoinOfTwoStoredProceduresPadsEachUnmatchedRightRowOnce()
		{
			Assert.Equal(new[] { "2,2", "null,3" }, joinProcs(Sql.JoinKind.createRightOuter(), new[] { "1", "2" }, new[] { "2", "3" }));
		}

		/// <summary>
		/// The XML engine stores an entity X between A and B as the relationship X and splits it
		/// into A to X and X to B; a plain for-expression over X is rewritten as well.
		/// </summary>
		[Fact]
		public void APlainForExpressionOverACompressedRelationshipIsUncompressed()
		{
			elmevio.odl.intf.types.erschema.ERSchema er = elmevio.odl.intf.types.erschema.ERSchema.create(elmevio.odl.intf.types.erschema.EntityDefs.EMPTY,
				elmevio.odl.intf.types.erschema.RelationshipDefs.EMPTY.put("X", elmevio.odl.intf.types.erschema.Relationship.create(elmevio.odl.intf.types.erschema.EntityRef.create("A"),
					elmevio.odl.intf.types.erschema.EntityRef.create("B"), elmevio.odl.intf.types.erschema.RelQty.createOne(), elmevio.odl.intf.types.erschema.RelQty.createMany())),
				elmevio.odl.intf.types.erschema.FunctionDefs.EMPTY);
			ForExpr iter = ForExpr.createForEntity(ForEntity.create(
				DomainExpr.mkLink(EnvRef.create(EnvRefKind.mkLocal(0, 0), elmevio.odl.intf.types.erschema.EntityRef.create("A")),
					LinkPath.EMPTY.add(RelLink.create(elmevio.odl.intf.types.erschema.RelRef.create("X"), true, null, true))),
				ValueExprWithText.create("", ValueExpr.createConstVal(TypedValue.create("1", DataType.createBoolean())))));
			RSQuery query = RSQuery.create(RSQueryParams.EMPTY, RSQueryValueParams.EMPTY,
				RSQueryNode.create(QueryVars.EMPTY.add(QueryVar.create("v", QueryVarExpr.createValueExpr(ValueExpr.createForExpr(iter)))), QueryIters.EMPTY));

			RSQuery res = elmevio.odl_xml.engine.RSQueryUncompressor.uncompressRSQuery(er, elmevio.odl.intf.types.erschema.EntitiesAsRels.EMPTY.add("X"), query);

			LinkPath path = res.getRoot().getVars().get(0).getExpr().asValueExpr().asForExpr().asForEntity().getDomain().asLink().getLinkPath();
			Assert.Equal(2, path.size());
			Assert.Equal(elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName("A", "X"), path.get(0).getRelRef().getRelName());
			Assert.Equal(elmevio.odl_xml.helpers.XMLSchemaHelper.getRelName("X", "B"), path.get(1).getRelRef().getRelName());
		}

		/// <summary>
		/// An element of a simple type that may repeat is a record of its own; its text is read.
		/// </summary>
		[Fact]
		public void ARepeatedSimpleElementOfTheXmlDataIsRead()
		{
			File.WriteAllText(Path.Combine(dir, "kolory.xsd"),
				"<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"><xs:element name=\"Towar\"><xs:complexType><xs:sequence>" +
				"<xs:element name=\"Kolor\" type=\"xs:string\" maxOccurs=\"unbounded\"/></xs:sequence></xs:complexType></xs:element></xs:schema>");
			File.WriteAllText(Path.Combine(dir, "kolory.xml"), "<Towar><Kolor>zielony</Kolor><Kolor>czerwony</Kolor></Towar>");
			elmevio.ui.host.dotnet.xml.DotnetXMLReader reader = new elmevio.ui.host.dotnet.xml.DotnetXMLReader();
			Assert.True(reader.trySetUri(Path.Combine(dir, "kolory.xml"), Path.Combine(dir, "kolory.xsd")));

			TreeData data = reader.tryComputeTreeData();

			Assert.NotNull(data);
			Assert.Contains("czerwony", data.ToString());
		}

		/// <summary>
		/// Switching an XML source that has read a file to external XML for which the reader has
		/// no data yet is refused, as a file with no data is.
		/// </summary>
		[Fact]
		public void SwitchingToExternalXmlWithNoDataAfterAFileIsRefused()
		{
			elmevio.ui.host.dotnet.xml.DotnetXMLReader reader = new elmevio.ui.host.dotnet.xml.DotnetXMLReader();
			ODDLDataSource ds = new elmevio.odl_xml.ClientSideDataSource(reader);
			Assert.True(ds.setServer(Server.createXml(XMLServer.create(Path.Combine(dir, "ds.xml"), Path.Combine(dir, "ds.xsd")))).isOk());
			Assert.True(reader.trySetData(null, (elmevio.odl.intf.types.erschema.XMLSchema) null));

			Assert.False(ds.setServer(Server.createExternalXml()).isOk());
		}

		/// <summary>
		/// A data source the engine cannot parse (no ";" after pwd) is refused with Quit, and the
		/// password is masked in the message.
		/// </summary>
		[Fact]
		public void AnIncorrectDataSourceQuitsAndMasksThePassword()
		{
			ElmeVioEngineImpl engine = new ElmeVioEngineImpl();
			int quits = 0;
			engine.Quit += delegate { quits++; };
			engine.DataSource = "mssql::server=db;database=d;uid=u;pwd=secret";
			engine.ReportFilePath = grs;
			engine.ExportOutFilePath = Path.Combine(dir, "x.pdf");

			Exception e = Assert.Throws<Exception>(() => engine.ExportToPDF());

			Assert.StartsWith("Incorrect DataSource: ", e.Message);
			Assert.Contains("pwd=***", e.Message);
			Assert.DoesNotContain("secret", e.Message);
			Assert.Equal(1, quits);
			Assert.False(engine.InProgress);
		}

		/// <summary>
		/// Without a licence key (and without the strong-named designer) editing is not offered.
		/// </summary>
		[Fact]
		public void EditIsNotEnabledWhenUnregistered()
		{
			Assert.False(new ElmeVioEngineImpl().EditEnabled);
		}
	}
}
