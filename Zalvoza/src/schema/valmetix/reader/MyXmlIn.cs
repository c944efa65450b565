/*
 * Reads an XML document element by element from a single ReaderScan wrapped around an XMLScan.
 * create consumes the main element's start tag and returns that element as an XmlElem. Each
 * XmlElem consumes its start tag when built and its end tag in close. Its XmlBody reads attributes
 * from the start tag, and text, base64 data or child elements from the scanner. Every element and
 * body moves the same scanner forward, so calls must follow document order.
 */
namespace schema.valmetix.reader
{
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class MyXmlIn
	{
		private readonly schema.valmetix.reader.ReaderScan  @in;
		private readonly schema.valmetix.reader.MyXmlIn.XmlElem  elem;
		public static  schema.valmetix.reader.MyXmlIn.XmlElem create(schema.valmetix.xmlscan.intf.XMLScan  @in, string mainElemName)
		{
			MyXmlIn reader;
			reader =  new MyXmlIn(@in, mainElemName);
			schema.valmetix.reader.MyXmlIn.XmlElem tmp;
			tmp = reader.getElem();
			return tmp;
		}
		private  MyXmlIn(schema.valmetix.xmlscan.intf.XMLScan  scan, string mainElem)
		{
			// The scanner is advanced once before the main start tag is consumed; every XmlElem
			// and XmlBody of this reader then shares it through owner.
			this.@in =  new ReaderScan(scan, false);
			this.@in.next();
			this.elem =  new XmlElem(this, mainElem);
		}
		private  schema.valmetix.reader.MyXmlIn.XmlElem getElem()
		{
			schema.valmetix.reader.MyXmlIn.XmlElem tmp;
			tmp = this.elem;
			return tmp;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
		private static  void  doReadBase64(schema.valmetix.reader.ReaderScan  xml, java.io.OutputStream  @out)
		{
			schema.valmetix.common.Base64.PushDecoder  decoder;
			decoder =  new schema.valmetix.common.Base64.PushDecoder(@out);
			decoder.write(xml.peek().getChars());
			decoder.close();
			xml.next();
			return ;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override  string ToString()
		{
			string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return s;
		}
		[com.ms.vjsharp.cor.JavaFlags(33)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class XmlElem
		{
			private readonly string name;
			private readonly schema.valmetix.reader.MyXmlIn.XmlBody body;
			private MyXmlIn  owner;
			[com.ms.vjsharp.cor.JavaFlags(2)]
			public  XmlElem(MyXmlIn  owner, string name)
			{
				this.owner = owner;
				com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				schema.valmetix.xmlscan.intf.XMLToken  token;
				// Keeps the start token so that the body can read its attributes after the scanner
				// has moved on.
				token = owner.@in.eatStartTag(name);
				this.name = name;
				this.body =  new MyXmlIn.XmlBody(owner, token);
			}
			public virtual  schema.valmetix.reader.MyXmlIn.XmlBody getBody()
			{
				schema.valmetix.reader.MyXmlIn.XmlBody tmp;
				tmp = this.body;
				return tmp;
			}
			public virtual  void  close()
			{
				// Call this only after all of the body's content, including each child's close,
				// has been read, because the scanner is shared and reads in order.
				owner.@in.eatEndTag(name);
				return ;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual  object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override  string ToString()
			{
				string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return s;
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(33)]
		[com.ms.vjsharp.cor.InnerAttribute]
		public class XmlBody
		{
			private readonly schema.valmetix.xmlscan.intf.XMLToken  startToken;
			private MyXmlIn  owner;
			public  XmlBody(MyXmlIn  owner, schema.valmetix.xmlscan.intf.XMLToken  startToken)
			{
				this.owner = owner;
				com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				this.startToken = startToken;
			}
			public virtual  string readAttr(string name)
			{
				string val;
				val = this.startToken.tryGetAttr(name);
				if (val == null)
					throw new schema.valmetix.common.ValmeTixException();
				string tmp;
				tmp = val;
				return tmp;
			}
			public virtual  string tryReadAttr(string name)
			{
				string tmp;
				tmp = this.startToken.tryGetAttr(name);
				return tmp;
			}
			public virtual  string readText()
			{
				// An element with no text reads as "" and consumes nothing; this is the case when
				// the next token is its end tag or a child's start tag. Otherwise the next token
				// must be character data, which is consumed and returned; any other token throws.
				string tmp;
				if (owner.@in.peek().isEndTag())
				{
					tmp = "";
				}
				else if (owner.@in.peek().isStartTag())
				{
					tmp = "";
				}
				else
				{
					if (!owner.@in.peek().isChars())
						throw new schema.valmetix.common.ValmeTixException();
					string text;
					text = owner.@in.peek().getChars();
					owner.@in.next();
					tmp = text;
				}
				return tmp;
			}
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/io/IOException;")]
			public virtual  void  readBase64(java.io.OutputStream  @out)
			{
				schema.valmetix.reader.MyXmlIn.doReadBase64(owner.@in, @out);
				return ;
			}
			public virtual  schema.valmetix.reader.MyXmlIn.XmlElem tryReadElem(string name)
			{
				// Whitespace is skipped first. When the next start tag has another name, null is
				// returned and the scanner stays just past that whitespace.
				owner.@in.eatWhitespace();
				schema.valmetix.reader.MyXmlIn.XmlElem tmp;
				if (owner.@in.peek().isStartTag(name))
					tmp = this.readElem(name);
				else
					tmp = null;
				return tmp;
			}
			public virtual  schema.valmetix.reader.MyXmlIn.XmlElem readElem(string name)
			{
				schema.valmetix.reader.MyXmlIn.XmlElem tmp;
				tmp =  new MyXmlIn.XmlElem(owner, name);
				return tmp;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227076)]
			[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual  object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[com.ms.vjsharp.cor.JavaFlags(4227073)]
			public override  string ToString()
			{
				string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return s;
			}
		}
	}
}
