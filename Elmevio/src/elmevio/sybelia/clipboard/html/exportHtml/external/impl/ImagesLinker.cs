/*
 * Encodes an image position pointer into a compact name ending in the image extension and decodes
 * such a name back. The layout is the report part sign, then each content edge as the edge sign
 * followed by its position and typed edge body, then the element position, then the paragraph
 * position, then the extension. Every integer is written in decimal and closed by the separator
 * character. For example, main content with one table edge at position 2 (row 1, column 3),
 * element 0 and paragraph 5 gives ME2xT1x3x0x5x.png. encode checks its own output by decoding it,
 * and decode failures thrown as URIDecodeException are turned into null by tryDecode.
 */
using System.Text;
using elmevio.sybelia.common;
using elmevio.sybelia.clipboard.html.exportHtml.external.types;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.clipboard.html.exportHtml.external.impl
{
	//friends: ImageAccumulator, URIGenerator
	public class ImagesLinker
	{
		private const bool VALIDATE = true;

		//decode friend URIGenerator
		public static ImagePtr tryDecode(string hash /* result of encode */)
		{
			try
			{
				hash = remSuffix(hash, Keywords.IMAGE_EXTENSION);

				SimpleTokenizer stream = new SimpleTokenizer(hash);

				return decodeImagePtr(stream);
			}
			catch (URIDecodeException)
			{
				return null;
			}
		}

		/// <summary>
		/// Strips a required suffix: for example, "ab.png" gives "ab". A string shorter than the
		/// suffix, or one that ends differently, throws URIDecodeException.
		/// </summary>
		private static string remSuffix(string hash, string suffix)
		{
			int hashLen = hash.Length;
			int suffixLen = suffix.Length;

			if (hashLen < suffixLen) throw new URIDecodeException();

			string endStr = hash.Substring(hashLen - suffixLen, suffixLen);
			if (!endStr.Equals(suffix)) throw new URIDecodeException();

			string res = hash.Substring(0, hashLen - suffixLen);
			return res;
		}

		/// <summary>
		/// Performs a round-trip check: the produced string must decode to a pointer equal to the
		/// input, and a failure is reported through SybeliaErr before anything is returned.
		/// </summary>
		public static string encode(ImagePtr ptr)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(encode(ptr.getContElemPtr()));
			sb.Append(encode(ptr.getParPos()));
			sb.Append(Keywords.IMAGE_EXTENSION);

			string str = sb.ToString();

			//validation
			ImagePtr back = tryDecode(str);
			SybeliaErr.errN(back);
			SybeliaErr.ensure(back.eq(ptr));

			return str;
		}

		private static ImagePtr decodeImagePtr(SimpleTokenizer stream)
		{
			RSContentElemPtr contElemPtr = decodeElemPtr(stream);

			int paraPos = stream.readInt();

			ImagePtr ptr = ImagePtr.create(contElemPtr, paraPos);
			return ptr;
		}

		private static string encode(RSContentElemPtr contElemPtr)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(encode(contElemPtr.getContent()));

			sb.Append(encode(contElemPtr.getPos()));

			string created = sb.ToString();
			return created;
		}

		private static RSContentElemPtr decodeElemPtr(SimpleTokenizer stream)
		{
			RSReportContPtr repContPtr = decodeReportContPtr(stream);

			int pos = stream.readInt();

			RSContentElemPtr ptr = RSContentElemPtr.create(repContPtr, pos);

			return ptr;
		}

		private static string encode(RSReportContPtr repContPtr)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(encode(repContPtr.getKind()));
			sb.Append(encode(repContPtr.getPtr()));

			string str = sb.ToString();
			return str;
		}

		private static RSReportContPtr decodeReportContPtr(SimpleTokenizer stream)
		{
			stream.readToken(Keywords.MAIN_CONTENT_SIGN);

			RSReportContPtr ptr = RSReportContPtr.create(ReportElemPtr.createMainContent(), decodeContentPtr(stream));

			return ptr;
		}

		/// <summary>
		/// Writes every edge with a leading edge sign, and an empty pointer writes nothing.
		/// </summary>
		private static string encode(RSContentPtr ptr)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < ptr.size(); i++)
			{
				RSContentEdge e = ptr.get(i);
				sb.Append(Keywords.CONTENT_EDGE_SIGN);
				sb.Append(encode(e));
			}
			string str = sb.ToString();
			return str;
		}

		private static RSContentPtr decodeContentPtr(SimpleTokenizer stream)
		{
			RSContentPtr ptr = RSContentPtr.EMPTY;

			// The loop stops at the first character that is not the edge sign, which is the
			// leading digit of the element position that follows.
			while (stream.tryReadToken(Keywords.CONTENT_EDGE_SIGN))
			{
				RSContentEdge edge = decodeContentEdge(stream);

				ptr = ptr.add(edge);
			}

			return ptr;
		}

		private static string encode(RSContentEdge edge)
		{
			StringBuilder build = new StringBuilder();
			build.Append(encode(edge.getPos()));
			build.Append(encode(edge.getElemEdge())); //call to inner class

			string str = build.ToString();
			return str;
		}

		private static RSContentEdge decodeContentEdge(SimpleTokenizer stream)
		{
			int pos = stream.readInt();

			RSContentElemEdge elemEdge = decodeElemEdge(stream);

			RSContentEdge edge = RSContentEdge.create(pos, elemEdge);

			return edge;
		}

		/// <summary>
		/// Writes the kind sign followed by the body of that kind. A kind other than table, grid or
		/// iteration throws.
		/// </summary>
		private static string encode(RSContentElemEdge elemEdge)
		{
			if (elemEdge.isTable())
			{
				string br = new StringBuilder().Append(Keywords.TABLE_EDGE).Append(encode(elemEdge.asTable())).ToString();
				return br;
			}

			if (elemEdge.isGrid())
			{
				string br = new StringBuilder().Append(Keywords.GRID_EDGE).Append(encode(elemEdge.asGrid())).ToString();
				return br;
			}

			if (elemEdge.isIter())
			{
				string br = new StringBuilder().Append(Keywords.ITER_EDGE).Append(encode(elemEdge.asIter())).ToString();
				return br;
			}

			throw SybeliaErr.err();
		}

		private static RSContentElemEdge decodeElemEdge(SimpleTokenizer stream)
		{
			RSContentElemEdge created;

			if (stream.tryReadToken(Keywords.TABLE_EDGE)) created = RSContentElemEdge.createTable(decodeTableEdge(stream));

			else if (stream.tryReadToken(Keywords.GRID_EDGE)) created = RSContentElemEdge.createGrid(decodeGridEdge(stream));

			else if (stream.tryReadToken(Keywords.ITER_EDGE)) created = RSContentElemEdge.createIter(decodeIterEdge(stream));

			else throw new URIDecodeException();

			return created;
		}

		/// <summary>
		/// Writes a detail, header or footer sign followed by its integer. Page header and page
		/// footer edges cannot be encoded and throw.
		/// </summary>
		private static string encode(RSIterEdge edge)
		{
			if (edge.isDetail())
			{
				string br = new StringBuilder().Append(Keywords.DETAIL_ITEREDGE_SIGN).Append(encode(edge.asDetail())).ToString();
				return br;
			}

			if (edge.isHeader())
			{
				string br = new StringBuilder().Append(Keywords.HEADER_ITEREDGE_SIGN).Append(encode(edge.asHeader())).ToString();
				return br;
			}

			if (edge.isFooter())
			{
				string br = new StringBuilder().Append(Keywords.FOOTER_ITEREDGE_SIGN).Append(encode(edge.asFooter())).ToString();
				return br;
			}

			if (edge.isPageHeader() || edge.isPageFooter()) throw SybeliaErr.err();

			throw SybeliaErr.err();
		}

		private static RSIterEdge decodeIterEdge(SimpleTokenizer stream)
		{
			RSIterEdge created;

			if (stream.tryReadToken(Keywords.DETAIL_ITEREDGE_SIGN)) created = RSIterEdge.createDetail(stream.readInt());

			else if (stream.tryReadToken(Keywords.HEADER_ITEREDGE_SIGN)) created = RSIterEdge.createHeader(stream.readInt());

			else if (stream.tryReadToken(Keywords.FOOTER_ITEREDGE_SIGN)) created = RSIterEdge.createFooter(stream.readInt());

			else throw new URIDecodeException();

			return created;
		}

		/// <summary>
		/// Writes the column, then the row as an iteration edge: column 2 with detail 4 gives
		/// 2xD4x. decodeGridEdge reads them in the same order.
		/// </summary>
		private static string encode(RSGridEdge gridEdge)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(encode(gridEdge.getCol()));
			sb.Append(encode(gridEdge.getRow()));

			string str = sb.ToString();
			return str;
		}

		private static RSGridEdge decodeGridEdge(SimpleTokenizer stream)
		{
			int col = stream.readInt();
			RSIterEdge row = decodeIterEdge(stream);

			RSGridEdge created = RSGridEdge.create(col, row);
			return created;
		}

		/// <summary>
		/// Writes the row before the column, and decodeTableEdge reads them in that same order.
		/// </summary>
		private static string encode(RSTableEdge edge)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(encode(edge.getRow()));
			sb.Append(encode(edge.getCol()));
			string ret = sb.ToString();
			return ret;
		}

		private static RSTableEdge decodeTableEdge(SimpleTokenizer stream)
		{
			int row = stream.readInt();
			int col = stream.readInt();

			RSTableEdge created = RSTableEdge.create(row, col);
			return created;
		}

		/// <summary>
		/// Only the main content part has a sign. Header, footer and any other part throw.
		/// </summary>
		private static char encode(ReportElemPtr kind)
		{
			if (kind.isMainContent())
			{
				return Keywords.MAIN_CONTENT_SIGN;
			}

			if ((kind.isFooter()) || (kind.isHeader())) throw SybeliaErr.err();

			throw SybeliaErr.err();
		}

		/// <summary>
		/// Writes the integer in decimal followed by the separator, so 12 becomes "12x".
		/// </summary>
		private static string encode(int parPos)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(parPos);
			sb.Append(Keywords.INT_SEPARATOR);

			string str = sb.ToString();
			return str;
		}
	}
}
