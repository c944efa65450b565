/*
 * Builds a .ufn schema value and a configuration value and writes each to an XML string with
 * ValmeTix.writeXML, under its schema and root name. It reads the string back into a new
 * constructor with readXMLString and compares the result with the original through eq. The
 * constructor collects what the reader delivers, and dispose hands back the built value. So the
 * check fails as soon as the value read differs from the one written.
 */
using elmevio.fileformat;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.query;
using elmevio.fileformat.types.ufn;
using schema.valmetix;
using Xunit;
using Conf = elmevio.fileformat.types.config;

namespace FileFormat.Tests
{
	/// <summary>
	/// File-format values written as XML by ValmeTix and read back through their constructors, as
	/// the .ufn and .conf files are.
	/// </summary>
	public class FileFormatTests
	{
		/// <summary>
		/// A .ufn file: its root is resolved by name in the shared ElmevioGrs schema, whose
		/// expression-format typedefs (those of the report document) also describe the ufn ones.
		/// </summary>
		[Fact]
		public void UfnFileRoundTripsThroughXml()
		{
			// The same EntityRef serves the entity name and the attribute name, so both refer to
			// one entity.
			EntityRef ent = EntityRef.create("Klient");
			// A default field names the attribute nazwa along a path of one link through the
			// relation adres.
			DefaultFields fields = DefaultFields.EMPTY.add(DefaultField.create(null, AttrRef.create("nazwa"),
				ScalarLinkPath.createSimple(LinkPath.EMPTY.add(RelLink.create(RelRef.create("adres"), true, null, false))), null));
			// A nested number format value carries a variant inside the attribute record through
			// the write and the read.
			ExprFormat number = ExprFormat.createNumber(BaseNumberFormat.create(",", 2, GroupFormat.createGroup(3),
				NumberFormat.createEuropean()));
			// The arrays left EMPTY and the null arguments show that empty lists and absent values
			// also survive the round trip. The user-defined entity adds a record with a typed
			// column and a query variant.
			UFSchemaCompact ufs = UFSchemaCompact.create(
				UFEntityArray.EMPTY.add(UFEntityName.create(ent, "Client", null, fields)),
				UFAttrArray.EMPTY.add(UFAttrName.create(ent, AttrRef.create("saldo"), "Balance", number, BreakSymbolFormat.createDefault())),
				UFRelArray.EMPTY.add(UFRelName.create(RelRef.create("adres"), "address", null)),
				UFExprs.EMPTY, UFRelDefaultArray.EMPTY, UFUserDefRelArray.EMPTY,
				UFUserDefEntArray.EMPTY.add(UFUserDefEnt.create("q", SPResultDef.create(SPResultColArray.EMPTY.add(SPResultCol.create("id",
					FieldAttrType.create(elmevio.fileformat.types.datatypes.DataType.createInteger(), false), true))),
					EntKind.createUserQuery("select 1"))),
				DatabaseServerOption.createServer(DatabaseServer.create("localhost", "db", "user", null)),
				null, UFUserDefKeysArray.EMPTY, UFFunArray.EMPTY);
			// ElmevioUfn wraps the compact schema as the root value of the file.
			ElmevioUfn ufn = ElmevioUfn.create(ufs);

			// The root name given here must match the one passed to readXMLString below, because
			// the schema looks up the root type by this name.
			string xml = ValmeTix.writeXML(ufn, ElmevioUfn.SCHEMA, "ElmevioUfn");
			// The output begins directly with the root element, with nothing written in front of
			// it.
			Assert.StartsWith("<ElmevioUfn", xml);

			ElmevioUfn.Constr constr = ElmevioUfn.constructor();
			// The reader fills the untyped view of the constructor, and dispose then returns the
			// typed value for eq.
			ValmeTix.readXMLString(xml, ElmevioUfn.SCHEMA, "ElmevioUfn", constr.asUntyped());
			Assert.True(ufn.eq(constr.dispose()));
		}

		/// <summary>
		/// A .conf file, in its own schema: doubles, ints, flags and a variant with a record payload.
		/// </summary>
		[Fact]
		public void ConfigurationRoundTripsThroughXml()
		{
			// One path history is used twice in the configuration: once inside ExportPaths and
			// again as a separate entry.
			Conf.FSPathHistory paths = Conf.FSPathHistory.EMPTY.add(Conf.FSPath.create("/tmp/a.grs"));
			// The flags are set in mixed true and false patterns, so a dropped or swapped flag
			// changes the value read back.
			Conf.CustomOptions custom = Conf.CustomOptions.create(true, Conf.AddUFNames.createAsk(), false, true, false,
				Conf.ShowUFNames.create(true, Conf.SeparateUFN.createBoth(), false, true, false, true), true, false,
				Conf.ShowParams.createFolder(), Conf.ShowUserDefRel.create(true, false), false, true, true);
			// The configuration mixes a row limit of 50, an offline XML data source, a zoom of
			// 1.25, the language text "pl" and an RGB colour of 255, 128, 0. That covers doubles,
			// ints, strings and variants with record payloads.
			Conf.Configuration conf = Conf.Configuration.create(Conf.ExportPaths.create(paths, Conf.FSPathHistory.EMPTY),
				Conf.GrsHistory.EMPTY.add(Conf.GrsWithLimit.create(Conf.FSPath.create("r.grs"), Conf.DataLimit.createRowLimit(50))),
				paths,
				Conf.ServerHistory.EMPTY.add(Conf.ServerWithState.create(Conf.DatabaseServerOption.createXml(
					Conf.XMLFile.create("data.xml", "data.xsd")), Conf.ServerState.createOffline())),
				Conf.VisualFlags.create(true, false, true, false, Conf.Zoom.createNormal(1.25), true),
				Conf.ToolbarFlags.create(true, true, false, false, true, true, false, false, true, true),
				"pl", Conf.UFSCompConfig.create(false, Conf.UFSCompOptions.create(Conf.UFSWorkingMode.createCustom(custom))),
				Conf.ConfigMode.createReadWrite(), Conf.RGBColors.EMPTY.add(Conf.RGBColor.create(255, 128, 0)));

			string xml = ValmeTix.writeXML(conf, Conf.Configuration.SCHEMA, "Configuration");
			Conf.Configuration.Constr constr = Conf.Configuration.constructor();
			// The same pattern as the ufn test: read into the constructor's untyped view, then
			// dispose and compare.
			ValmeTix.readXMLString(xml, Conf.Configuration.SCHEMA, "Configuration", constr.asUntyped());
			Assert.True(conf.eq(constr.dispose()));
		}
	}
}
