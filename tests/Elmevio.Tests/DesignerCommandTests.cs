using System.IO;
using Xunit;
using com.dalnerix.elmevio.api.v1sdk.dotnet;
using elmevio.designer.helpers;
using elmevio.designer.types;
using elmevio.odl.intf.types.query;
using schema.valmetix;

namespace Elmevio.Tests
{
	/// <summary>
	/// ElmeVioDesigner -designer: the command the engine's Edit writes to the child's stdin, read
	/// back by the child's CommandReader.
	/// </summary>
	public class DesignerCommandTests
	{
		[Fact]
		public void TheEnginesCommandIsReadBackWhole()
		{
			Parameters pars = new Parameters();
			pars.addParameter("Klient", "7");
			pars.addParameter("Towary", new string[] { "1", "2" });
			DesignerCommand sent = DesignerCommand.create("xml::uri=/tmp/ds.xml;xsd=/tmp/ds.xsd;", "/tmp/r.grs", "/tmp/r.ufn",
				RSQueryArgs.EMPTY, "en").setParams(pars.getRSQueryArgs());
			// As ElmeVioEngineImpl.writeCommand writes it before closing the child's stdin.
			string xml = ValmeTix.writeXML(sent, DesignerCommand.SCHEMA, "DesignerCommand");

			DesignerCommand read = CommandReader.read(new StringReader(xml));

			Assert.Equal("xml::uri=/tmp/ds.xml;xsd=/tmp/ds.xsd;", read.getDataSource());
			Assert.Equal("/tmp/r.grs", read.getReportFilePath());
			Assert.Equal("/tmp/r.ufn", read.getUfnFilePath());
			Assert.Equal("en", read.getLanguage());
			Assert.Equal(2, read.getParams().size());
			Assert.Equal(sent, read);
		}
	}
}
