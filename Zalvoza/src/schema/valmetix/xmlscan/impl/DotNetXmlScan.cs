using zalvoza.ocean.common;
using System;
using System.Xml;
using com.ms.vjsharp.lang;
using java.io;
using java.util;
using schema.valmetix.xmlscan.intf;
using schema.valmetix.xmlscan.types;

namespace schema.valmetix.xmlscan.impl
{
///<summary>
/// This XMLScan implementations uses XmlTextReader from DotNet framework to
/// read XML data. Since the reader reports whitespaces individually (as opposed to
/// scanning them in one block), it implements one-token lookahead.
/// </summary>
public class DotNetXmlScan
: XMLScan
{
  private readonly XmlReader xml;

  /// <summary>
  /// if EndTag follows, it is placed here. Next nextPacket() will return it.
  /// </summary>
  private XMLToken last, endTagToken, nextToken;

  private bool eof;

  public DotNetXmlScan(XmlReader xml)
  {
    this.xml = xml;
  }

  public virtual void close()
  {
    xml.Close();
  }

  /// <summary>
  /// Adjacent text and whitespace packets are merged into one Chars token. The first non-text token
  /// read during the merge is held in nextToken and returned by the following call.
  /// </summary>
  public virtual XMLToken next() 
  {
    if (nextToken != null) {
      XMLToken rv = nextToken;
      nextToken = null;
      return last = rv;
    }

    XMLToken token = nextPacket();
    // A non-text token is returned at once without any lookahead.
    if (!token.isChars())
      return last = token;

    java.lang.StringBuffer data = new java.lang.StringBuffer();
    data.append(token.getChars());
    while((token = nextPacket()).isChars())
      data.append(token.getChars());
    nextToken = token;
    return last = XMLToken.createChars(data.ToString());
  }

  /// <summary>
  /// Returns the most recent token from next or nextPacket without advancing. It is null before the
  /// first read.
  /// </summary>
  public virtual XMLToken peek()
  {
    return last;
  }

  /// <summary>
  /// Similar to XMLScan.next() except that it does not aggregate subsequents
  /// XMLToken.Chars.
  /// </summary>
  public virtual XMLToken nextPacket() 
  {
    // An empty element produced a start tag earlier. Its synthesized end tag is delivered first,
    // before reading on.
    if (endTagToken != null) {
      XMLToken tok = endTagToken;
      endTagToken = null;
      return last = tok;
    }

    if (eof) {
      return last = XMLToken.createEOF();
    }

    // assert: xml node is set in proper state by previous run
    XMLToken token = readToken();
    if (token != null) {
      return last = token;
    }

    // Once the reader is exhausted, every later call returns EOF without reading again.
    eof = true;
    return last = XMLToken.createEOF();
  }

  private XMLToken readToken() 
  {
    // Node types not checked here, such as comments, processing instructions and
    // declarations, are skipped.
    while (xml.Read()) {
        if (xml.NodeType.Equals(System.Xml.XmlNodeType.EndElement)) {
        return XMLToken.createEndTag(xml.Name);
      }
      if (xml.NodeType.Equals(System.Xml.XmlNodeType.Element)) {
        return readStartTag();
      }
      if (xml.NodeType.Equals(System.Xml.XmlNodeType.Text) ||
          xml.NodeType.Equals(System.Xml.XmlNodeType.CDATA) ||
          xml.NodeType.Equals(System.Xml.XmlNodeType.Whitespace) ||
          xml.NodeType.Equals(System.Xml.XmlNodeType.SignificantWhitespace)) {
        return XMLToken.createChars(xml.Value);
      }
    }
    return null;
  }

  private XMLToken readStartTag() 
  {
    java.util.List attrs = new java.util.LinkedList();
    String name = xml.Name;

    // An empty element gives no EndElement node, so the end tag is queued now. The name is
    // captured before moving to attributes changes xml.Name.
    if (xml.IsEmptyElement)
    {
      endTagToken = XMLToken.createEndTag(name);
    }
    while (xml.MoveToNextAttribute()) {
      attrs.add(XMLAttr.create(xml.Name, xml.Value));
    }
    return XMLToken.createStartTag(name, (XMLAttr[])attrs.toArray(new XMLAttr[attrs.size()]));
  }
}

}
