/*
 * Represents one token of a laid-out text line, positioned at the line's absolute origin plus the
 * token's stored offset. The token is a leaf of the region tree with no children. Caret placement
 * and text x positions are handed to LTokenUtils along with this object. tryGetParElemNode maps
 * the token back to a paragraph element node by reading the paragraph position held in its pointer
 * and looking that position up in the paragraph node of the line's text region.
 */
using System;
using ocean.common;
using elmevio.sybelia.ldom.intf;
using LDOM = elmevio.sybelia.ldom.intf.LDOM;
using RDOM = elmevio.sybelia.rdom.intf.RDOM;
using selAndPtrs = elmevio.reportschema.selAndPtrs;
using base_ = elmevio.reportschema.@base;
using sybelia_doc = elmevio.sybelia.sybelia_doc;
using common = elmevio.sybelia.common;

namespace elmevio.sybelia.ldom.impl
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+LTokenObj;")]
	public class LTokenObjImpl : LDOM.LTokenObj
	{
		private readonly TextLineRegionImpl parent;
		private readonly sybelia_doc.LToken token;
		private readonly long px;
		private readonly long py;
		private readonly int ix;
		
		public LTokenObjImpl(TextLineRegionImpl parent, sybelia_doc.LToken token, int ix)
		{
			this.parent = parent;
			this.token = token;
			// The line's origin is read once; for example, a line at (50, 300) and a token offset
			// of (12, 0) place the token at (62, 300).
			sybelia_doc.Rect pR = parent.getRect();
			this.px = pR.getX();
			this.py = pR.getY();
			this.ix = ix;
		}
		
		public sybelia_doc.LToken getToken()
		{
			sybelia_doc.LToken r = this.token;
			return r;
		}

		public int getIx()
		{
			int r = ix;
			return r;
		}

		public sybelia_doc.Rect getRect()
		{
			long x = getX();
			long y = getY();
			long w = token.getW();
			long h = token.getH();
			sybelia_doc.Rect r = sybelia_doc.Rect.create(x, y, w, h);
			return r;
		}

		private long getY()
		{
			long r = py + token.getY();
			return r;
		}

		private long getX()
		{
			long r = token.getX() + px;
			return r;
		}

		public Region tryGetChild(int ix)
		{
			// Tokens are leaves, so every index gives null and size returns 0.
			Region r= null;
			return r;
		}

		public int size()
		{
			int r = 0;
			return r;
		}

		public LDOM.RegionVariant asVariant()
		{
			LDOM.RegionVariant r = new RegionVariantImpl(this);
			return r;
		}

		public Region tryGetParent()
		{
			Region r = parent;
			return r;
		}

		public LDOM.LPageObj getPage()
		{
			LDOM.LPageObj r = parent.getPage();
			return r;
		}

		public LDOM.TextLineRegion getParent()
		{
			LDOM.TextLineRegion r = parent;
			return r;
		}

		public selAndPtrs.RSCaretElemPtr locateCaret(long x, common.TextMetrics tm)
		{
			selAndPtrs.RSCaretElemPtr r = LTokenUtils.locateCaret(this, x, tm);
			return r;
		}

		public long getTextX(int pos, common.TextMetrics tm)
		{
			long r = LTokenUtils.getTextX(this, pos, tm);
			return r;
		}

		public RDOM.ParElemNode tryGetParElemNode()
		{
			sybelia_doc.TokenPtr ptr = token.getPtr();
			int POS = getParPos(ptr);
			RDOM.ParElemNode r;
			// -1 marks tokens that have no paragraph element: empty content, paragraph ends and
			// paragraph break symbols.
			if (POS == -1)
			{
				r = null;
			}
			else
			{
				TextRegion pr = parent.getParent();
				// Only paragraph text regions have element nodes; tokens in a chart region give
				// null.
				if (pr.isPar())
				{
					r = parent.getParent().asPar().getNode().getElem(POS);
				}
				else if (pr.isChart())
				{
					r = null;
				}
				else
				{
					// Any other kind of text region is treated as an error.
					throw Err.errM(pr);
				}
			}
			return r;
		}
		
		private static int getParPos(sybelia_doc.TokenPtr ptr)
		{
			int r;
			// Each pointer kind that refers to paragraph content carries its own position; the
			// kinds with no element give -1, and an unknown kind throws.
			if(ptr.isBr())
			{
				r = ptr.asBr().getParPos();
			}
			else if(ptr.isPagebr())
			{
				r = ptr.asPagebr().getParPos();
			}
			else if(ptr.isText())
			{
				r = ptr.asText().getParPos();
			}
			else if(ptr.isAnchor())
			{
				r = ptr.asAnchor().getParPos();
			}
			else if(ptr.isImage())
			{
				r = ptr.asImage().getParPos();
			}
			else if (ptr.isHTab())
			{
				r = ptr.asHTab().getParPos();
			}
			else if (ptr.isEmptyContent())
			{
				r = -1;
			}
			else if (ptr.isParEnd())
			{
				r = -1;
			}
			else if (ptr.isParBrSym())
			{
				r = -1;
			}
			else
			{
				throw Err.errM(ptr);
			}
			return r;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
