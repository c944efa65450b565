/*
 * Resolves the RSContent that a ReportElemPtr refers to. Main content is read from the schema
 * directly. For a header or footer, getHF first picks the first-page, normal or last-page
 * HeaderFooter set from the schema's headers, and then takes its header or its footer part. Any
 * kind that matches none of these cases throws.
 */
using System;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using ocean.common;

namespace elmevio.sybelia.common
{
	public class ContentHelper : System.Object
	{
		public static elmevio.reportschema.document.RSContent getContent(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.ReportElemPtr kind)
		{
			elmevio.reportschema.document.RSContent content;
			if (kind.isMainContent())
			{
				content = rs.getContent();
			}
			else if (kind.isFooter())
			{
				// Footers and headers are both looked up through rs.getHeaders(). The
				// HeaderOrFooter value created here decides which half is returned at the end.
				content = getHF(rs.getHeaders(), kind.asFooter(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createFooter());
			}
			else if (kind.isHeader())
			{
				content = getHF(rs.getHeaders(), kind.asHeader(), elmevio.reportschema.selAndPtrs.HeaderOrFooter.createHeader());
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return content;
		}
		
		private static elmevio.reportschema.document.RSContent getHF(elmevio.reportschema.document.RSReportHeaders headers, elmevio.reportschema.selAndPtrs.HeadersPtr hk, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind)
		{
			elmevio.reportschema.document.RSContent content;
			if (hk.isFirstPage())
			{
				elmevio.reportschema.document.HeaderFooter hfFirst = headers.tryGetFirst();
				// The set from tryGetFirst goes through errN before it is read; the last-page
				// branch below does the same.
				ocean.common.Err.errN(hfFirst);
				content = getHF(hfFirst, kind);
			}
			else if (hk.isNormal())
			{
				content = getHF(headers.getNormal(), kind);
			}
			else if (hk.isLastPage())
			{
				elmevio.reportschema.document.HeaderFooter hfLast = headers.tryGetLast();
				ocean.common.Err.errN(hfLast);
				content = getHF(hfLast, kind);
			}
			else
			{
				throw ocean.common.Err.errM(hk);
			}
			return content;
		}
		
		private static elmevio.reportschema.document.RSContent getHF(elmevio.reportschema.document.HeaderFooter hf, elmevio.reportschema.selAndPtrs.HeaderOrFooter kind)
		{
			elmevio.reportschema.document.RSContent content;
			if (kind.isHeader())
			{
				content = hf.getHeader();
			}
			else if (kind.isFooter())
			{
				content = hf.getFooter();
			}
			else
			{
				// Neither header nor footer: SybeliaErr.err throws a SybeliaException here.
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return content;
		}
	}
}
