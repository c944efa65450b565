/*
 * Creates XML scanners over a file path or an in-memory string. Each one wraps an XmlTextReader in
 * a DotNetXmlScan, which turns reader nodes into tokens.
 */
using System;
using System.Xml;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.valmetix.xmlscan.intf;
using schema.valmetix.xmlscan.types;


namespace schema.valmetix.xmlscan.impl
{
public class DotNetXMLScanFactory : XMLScan.Factory
{
  public virtual XMLScan scanFile(String filename)
  {
    XmlTextReader xml = new XmlTextReader(filename);
    // A null resolver stops the reader from fetching external resources such as a DTD.
    xml.XmlResolver = null;
    XMLScan scan = new DotNetXmlScan(xml);
    return scan;
  }

  public virtual XMLScan scanString(String str)
  {
    XmlTextReader xml = new XmlTextReader(
                                      new System.IO.StringReader(str));
    xml.XmlResolver = null;
    XMLScan scan = new DotNetXmlScan(xml);
    return scan;
  }
}

}
