/*
 * Wraps an XMLScan so callers can match whitespace, start tags, end tags and end of input,
 * throwing ValmeTixException with the offending token on mismatch. next and nextPacket advance the
 * scanner and store the token in cur, which peek returns. cur is null until one of them has been
 * called, so the eat methods need one first.
 */
using schema.valmetix.xmlscan.intf;
using schema.valmetix.common;

namespace schema.valmetix.reader
{
	public class ReaderScan
	{
		private readonly XMLScan xml;

		private readonly bool debugOn;

		private XMLToken cur;

		public ReaderScan(XMLScan xml, bool debug)
		{
			this.xml = xml;
			debugOn = debug;
		}

		public virtual XMLToken next()
		{
			XMLToken xMLToken = xml.next();
			// Only next logs the token; nextPacket advances without debug output.
			debug("scan: " + xMLToken.info());
			XMLToken xMLToken2;
			cur = (xMLToken2 = xMLToken);
			XMLToken result = xMLToken2;
			return result;
		}

		public virtual XMLToken nextPacket()
		{
			XMLToken xMLToken;
			XMLToken result = xMLToken = (cur = xml.nextPacket());
			return result;
		}

		public virtual XMLToken peek()
		{
			XMLToken result = cur;
			return result;
		}

		/// <summary>
		/// It always throws, so the declared return value is never produced; the message shows the
		/// token from the underlying scanner's peek, not cur.
		/// </summary>
		public virtual java.lang.RuntimeException syntax(string msg)
		{
			throw new ValmeTixException("syntax: " + msg + " at token " + xml.peek().info());
		}

		public virtual void warn(string msg)
		{
			java.lang.System.err.println("warning: " + msg);
		}

		public virtual void debug(string @string)
		{
			if (debugOn)
			{
				java.lang.System.err.println(@string);
			}
		}

		public virtual void eatEof()
		{
			eatWhitespace();
			XMLToken xMLToken = peek();
			if (!xMLToken.isEof())
			{
				syntax("expected eof");
			}
		}

		public virtual void eatEndTag(string name)
		{
			eatWhitespace();
			XMLToken xMLToken = peek();
			if (!xMLToken.isEndTag(name))
			{
				syntax("expected closing tag </" + name + ">");
			}
			next();
		}

		public virtual void eatWhitespace()
		{
			while (peek().isWhitespace())
			{
				next();
			}
		}

		/// <summary>
		/// The matched start tag is captured before next() moves cur past it, so the caller gets
		/// the tag itself back.
		/// </summary>
		public virtual XMLToken eatStartTag(string name)
		{
			eatWhitespace();
			XMLToken xMLToken = peek();
			if (!xMLToken.isStartTag(name))
			{
				syntax("expected <" + name + "> tag");
			}
			next();
			XMLToken result = xMLToken;
			return result;
		}
	}
}
