/*
 * Writes nested XML through an XMLOutput while checking call order with small state numbers.
 * create writes the root tag and returns its XmlElem; getBody yields an XmlBody that takes
 * attributes first and then text, base64 data or child elements. Breaking the order fails
 * Err.ensure; for example, attr after text fails because text has moved the body to state 2.
 */
using schema.valmetix.common;
using schema.runtime.datatypes;
using schema.valmetix.xmlout;
using ocean.common;

namespace schema.valmetix.writer
{
	public class MyXmlOut
	{
		public class XmlBody
		{
			/// <summary>
			/// 0 means nothing written yet, 1 means attributes written and 2 means content written;
			/// attr is allowed only in 0 or 1.
			/// </summary>
			private int state;

			private MyXmlOut outer;

			public XmlBody(MyXmlOut outer)
			{
				this.outer = outer;
			    state = 0;
			}

			public virtual void attr(string name, string value)
			{
				outer.ensure(state == 0 || state == 1);
				state = 1;
				outer.@out.attr(name, value);
			}

			public virtual void text(string text)
			{
				outer.ensure(state == 0 || state == 1 || state == 2);
				state = 2;
				outer.@out.text(text);
			}

			public virtual void writeBase64(java.io.InputStream @in)
			{
				outer.ensure(state == 0 || state == 1 || state == 2);
				state = 2;
				outer.@out.writeBase64(@in);
			}

			public virtual XmlElem createElem(string name)
			{
				outer.ensure(state == 0 || state == 1 || state == 2);
				state = 2;
				XmlElem result = new XmlElem(outer, name);
				return result;
			}

			public virtual XmlElemStream createStream(string name)
			{
				outer.ensure(state == 0 || state == 1 || state == 2);
				state = 2;
				XmlElemStream result = new XmlElemStream(outer, name);
				return result;
			}
		}

		public class XmlElem
		{
			private int state;

			private readonly int mark;

			private MyXmlOut outer;

			public XmlElem(MyXmlOut outer, string name)
			{
				this.outer = outer;
				state = 2;
				outer.@out.tag(name);
				// The mark taken right after the tag is compared in close, so an element must be
				// closed when the output's mark is back to this value.
				mark = outer.@out.mark();
			}

			public virtual XmlBody getBody()
			{
				// Only allowed in state 2, which leaves the element in state 0, so a second
				// getBody fails.
				outer.ensure(state == 2);
				state = 0;
				XmlBody result = new XmlBody(outer);
				return result;
			}

			public virtual void close()
			{
				// Allowed after the tag or after getBody; state 3 makes any later close fail.
				outer.ensure(state == 2 || state == 0);
				outer.ensure(mark == outer.@out.mark());
				outer.@out.endTag();
				state = 3;
			}
		}

		/// <summary>
		/// Opens repeated sibling elements under one fixed name, without state checks of its own.
		/// </summary>
		public class XmlElemStream
		{
			private readonly string name;

			private MyXmlOut outer;

			public XmlElemStream(MyXmlOut outer, string name)
			{
				this.outer = outer;
				this.name = name;
			}

			public virtual XmlElem createElem()
			{
				XmlElem result = new XmlElem(outer, name);
				return result;
			}
		}

		/// <summary>
		/// These name the literal states used by XmlBody and XmlElem.
		/// </summary>
		private const int STATE_BODY = 0;

		private const int STATE_ATTRS = 1;

		private const int STATE_ELEM = 2;

		private const int STATE_CLOSE = 3;

		private readonly XMLOutput @out;

		private readonly XmlElem elem;

		public static XmlElem create(XMLOutput @out, string mainElemName)
		{
			MyXmlOut myXmlOut = new MyXmlOut(@out, mainElemName);
			XmlElem @this = myXmlOut.getElem();
			return @this;
		}

		private MyXmlOut(XMLOutput @out, string mainElem)
		{
			this.@out = @out;
			this.elem = new XmlElem(this, mainElem);
		}

		private XmlElem getElem()
		{
			XmlElem result = this.elem;
			return result;
		}

		private void ensure(bool b)
		{
			Err.ensure(b);
		}
	}
}
