/*
 * Loads an XML document and its XSD into System.Xml DOMs, either from byte arrays or from
 * locations. It then derives the program's XML schema from the XSD DOM and turns the XML DOM into
 * tree data through that schema. Each trySet method replaces the inputs and runs the load steps in
 * order (XML DOM, XSD DOM, schema), stopping with false at the first step that fails after logging
 * it. tryComputeTreeData relies on the DOM and schema left by an earlier trySet call.
 */
using System.Xml;
using System.IO;
using ocean.common;
using java.io;

using elmevio.odl_xml.xml;

namespace elmevio.ui.host.dotnet.xml {
	public class DotnetXMLReader : XMLReader {
		private static readonly string SCHEMA_NAMESPACE =
			"http://www.w3.org/2001/XMLSchema-instance";

		private string uri, xsd;
		private XmlDocument xmlDOM, xsdDOM;
		private byte[] xmlDataOrNull;
		private byte[] xsdDataOrNull;
		private elmevio.odl.intf.types.erschema.XMLSchema xmlSchema;

		public DotnetXMLReader() {
			uri = "";
			xsd = "";
			xmlSchema = null;
			xmlDataOrNull = null;
			xsdDataOrNull = null;
		}

		private bool loadXmlDOM() {
			try {
				xmlDOM = new System.Xml.XmlDocument();
				// A null resolver keeps the load from fetching external resources that the
				// document references.
				xmlDOM.XmlResolver = null;
				// Bytes take precedence, and the uri field is read only when no bytes are set.
				if (xmlDataOrNull != null)
					xmlDOM.Load(new MemoryStream(xmlDataOrNull));
				else
					xmlDOM.Load(uri);
			} catch (System.Exception e) {
				Err.info(e);
				return false;
			}
			return true;
		}

		private bool loadXsdDOM() {
			// An empty xsd location fails the load unless xsd bytes are set.
			if (xsdDataOrNull == null && xsd.Equals(""))
				return false;

			try {
				xsdDOM = new System.Xml.XmlDocument();
				xsdDOM.XmlResolver = null;
				if (xsdDataOrNull != null)
					xsdDOM.Load(new MemoryStream(xsdDataOrNull));
				else
					xsdDOM.Load(xsd);
			} catch (System.Exception e) {
				Err.info(e);
				return false;
			}
			return true;
		}

		private string extractXsdUri() {
			XmlElement elem = xmlDOM.DocumentElement;
			return elem.Attributes.GetNamedItem(
					"noNamespaceSchemaLocation",
					SCHEMA_NAMESPACE).InnerText;
		}

		/// <summary>
		/// If the analyzer throws, xmlSchema keeps its previous value.
		/// </summary>
		private bool computeXMLSchema() {
			try {
				xmlSchema = XSDAnalyzer.tryDOMToXSDSchema(xsdDOM);
			} catch (System.Exception e) {
				Err.info(e);
				return false;
			}
			return true;
		}

		public elmevio.odl.intf.types.erschema.XMLSchema tryGetXMLSchema() {
			return xmlSchema;
		}

		/// <summary>
		/// Returns null when no schema is set. A schema whose mapping is SQL, or neither SQL nor
		/// XML, throws through Err.
		/// </summary>
		public elmevio.odl.intf.types.datatypes.TreeData tryComputeTreeData() {
			if (xmlSchema == null)
				return null;

			elmevio.odl.intf.types.erschema.ODDLSchema oddlSchema =
				elmevio.odl_xml.metadata.ERSchemaComputer.tryODDLSchemaFromXMLSchema(xmlSchema);

			elmevio.odl.intf.types.erschema.Mapping mapping = oddlSchema.getMapping();

			if (mapping.isSql())
				throw Err.err();

			elmevio.odl.intf.types.erschema.XMLMapping xmlMapping;
			elmevio.odl.intf.types.erschema.ChangedEntities changedAttributeNames;
			elmevio.odl.intf.types.erschema.EntitiesXMLMapping entities;

			if (mapping.isXml()) {
				xmlMapping = mapping.asXml();
				changedAttributeNames = xmlMapping.getChangedAttributeNames();
				entities = xmlMapping.getEntities();
			} else
				throw Err.errM(mapping);

			return TreeDataComputer.tryTreeDataFromDOM(
				xmlDOM,
				xmlSchema,
				changedAttributeNames, entities);
		}

		/// <summary>
		/// BlockCopy copies the raw bits, so negative values map into 128–255; for example, -1
		/// becomes 255.
		/// </summary>
		public byte[] toByte(sbyte[] sbytes) {
			byte[] Bytes = new byte[sbytes.Length];
			System.Buffer.BlockCopy(sbytes, 0, Bytes, 0, Bytes.Length);
			return Bytes;
		}

		/// <summary>
		/// A null xmlDataOrNull makes loadXmlDOM read from the uri field, which stays empty unless
		/// trySetUri has set it.
		/// </summary>
		public bool trySetData(
			sbyte[] xmlDataOrNull,    /*nullable*/
			sbyte[] xsdData) {
			if (xmlDataOrNull != null)
				this.xmlDataOrNull = toByte(xmlDataOrNull);
			else
				this.xmlDataOrNull = null;
			this.xsdDataOrNull = toByte(xsdData);

			if (!loadXmlDOM())
				return false;
			if (!loadXsdDOM())
				return false;
			if (!computeXMLSchema())
				return false;

			return true;
		}

		/// <summary>
		/// Loads the XML DOM from the given bytes; with no bytes, tryComputeTreeData uses whatever DOM
		/// a previous load left.
		/// </summary>
		public bool trySetData(
			sbyte[] xmlDataOrNull,    /*nullable*/
			elmevio.odl.intf.types.erschema.XMLSchema xmlSchema) {
			if (xmlDataOrNull != null)
				this.xmlDataOrNull = toByte(xmlDataOrNull);
			else
				this.xmlDataOrNull = null;
			// The XSD DOM is not reloaded here; the given schema replaces any computed one and is
			// what tryComputeTreeData uses.
			this.xsdDataOrNull = null;
			this.xmlSchema = xmlSchema;
			if (this.xmlDataOrNull != null && !loadXmlDOM())
				return false;

			return true;
		}

		/// <summary>
		/// Clearing both byte fields makes each loader read from the given locations.
		/// </summary>
		public bool trySetUri(string uri, string xsd) {
			this.uri = uri;
			this.xsd = xsd;
			this.xmlDataOrNull = null;
			this.xsdDataOrNull = null;

			if (!loadXmlDOM())
				return false;
			if (!loadXsdDOM())
				return false;
			if (!computeXMLSchema())
				return false;

			return true;
		}
	}
}
