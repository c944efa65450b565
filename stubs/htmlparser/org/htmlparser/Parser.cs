// Stand-in for HTMLParser: org.htmlparser.Parser, written from the project's callers; the parsing is handed on to HtmlAgilityPack.
using System.Text;
using HtmlAgilityPack;
using org.htmlparser.util;

namespace org.htmlparser
{
	public class Parser
	{
		private readonly byte[] bytes;

		private Parser(byte[] bytes) { this.bytes = bytes; }

		/// <summary>A parser over the bytes of an HTML page; nothing is read until elements().</summary>
		public static Parser createParser(sbyte[] bytes)
		{
			if (bytes == null) throw new java.lang.NullPointerException();
			byte[] copy = new byte[bytes.Length];
			global::System.Buffer.BlockCopy(bytes, 0, copy, 0, bytes.Length);
			return new Parser(copy);
		}

		/// <summary>
		/// The top-level nodes of the page, each tag holding its children. The text is read in the
		/// encoding of its byte-order mark, else of its meta charset, else in the platform's default
		/// encoding, as the runtime reads bytes.
		/// </summary>
		public virtual NodeIterator elements()
		{
			try
			{
				HtmlDocument doc = new HtmlDocument();
				Encoding encoding = doc.DetectEncodingHtml(Encoding.GetEncoding("ISO-8859-1").GetString(bytes));
				if (encoding == null) encoding = Encoding.Default;
				doc.Load(new global::System.IO.MemoryStream(bytes), encoding, true);
				return NodeList.of(doc.DocumentNode).elements();
			}
			catch (global::System.Exception e)
			{
				throw new ParserException(e.Message);
			}
		}
	}
}
