/*
 * Finds the image that a report selection points at, reads its size, and rewrites its scale. Each
 * public entry point resolves the selection into a ManipImagePtr, which holds a content element
 * pointer plus a position inside a paragraph. The tryGetImagePtr overloads walk down through caret
 * or normal selection, content element and paragraph element, checking at each level. Where the
 * selection is not on a single image they return null, and where a kind is unknown they throw
 * inconsistentSchema. tryGetImageSize and setImageScale then use the pointer to reach the same
 * image again through ReportManip.getContent.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

namespace elmevio.manip.impl
{
	[JavaInterfaces("1;elmevio/manip/intf/ImageManip;")]
	public class ImageManipImpl : elmevio.manip.intf.ImageManip
	{
		/// <summary>
		/// Returns null whenever the selection does not resolve to exactly one image, for example a
		/// caret at a paragraph end or a selection spanning two content elements.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipImageSize tryGetImageSize(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr = this.tryGetImagePtr(report, sel);
			elmevio.manip.intf.types.ManipImageSize imageSize = ((imagePtr != null) ? this.tryGetImageSize(report, imagePtr) : null);
			return imageSize;
		}
		
		private elmevio.manip.intf.types.ManipImageSize tryGetImageSize(elmevio.reportschema.document.ReportSchema report, elmevio.manip.impl.types.ManipImagePtr imagePtr)
		{
			elmevio.reportschema.@base.RSImage image = this.tryGetRSImage(report, imagePtr);
			// Width and height are taken from the image, and the scale is built from its
			// horizontal and vertical sizes, so the caller gets the stored dimensions together
			// with their current scale.
			elmevio.manip.intf.types.ManipImageSize imageSize = ((image != null) ? elmevio.manip.intf.types.ManipImageSize.create(image.getWidth(), image.getHeigth(), elmevio.manip.intf.types.ManipImageScale.create(image.getHorizontalSize(), image.getVerticalSize())) : null);
			return imageSize;
		}

		/// <summary>
		/// Caret and normal selections are resolved further. Grid, table and iteration selections
		/// can never denote a single image and give null, and any other selection kind is treated
		/// as a broken schema.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (sel.isCaret())
			{
				imagePtr = this.tryGetImagePtr(report, sel.asCaret());
			}
			else if (sel.isNormal())
			{
				imagePtr = this.tryGetImagePtr(report, sel.asNormal());
			}
			else if (sel.isGrid() || sel.isTable() || sel.isIter())
			{
				imagePtr = null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		/// <summary>
		/// Follows an existing pointer back to the image. Text, expression, break, tab, nbsp and
		/// anchor elements give null, as do non-paragraph content elements; any kind outside these
		/// lists throws.
		/// </summary>
		private elmevio.reportschema.@base.RSImage tryGetRSImage(elmevio.reportschema.document.ReportSchema report, elmevio.manip.impl.types.ManipImagePtr imagePtr)
		{
			elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = imagePtr.getContElemPtr();
			elmevio.reportschema.selAndPtrs.RSReportContPtr contPtr = contElemPtr.getContent();
			int contPos = contElemPtr.getPos();
			elmevio.reportschema.document.RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, contPtr);
			elmevio.reportschema.document.RSContentElem elem = cont.getElems().get(contPos);
			elmevio.reportschema.@base.RSImage result;
			if (elem.isPar())
			{
				elmevio.reportschema.document.RSPar par = elem.asPar();
				int parElemPos = imagePtr.getParPos();
				elmevio.reportschema.document.RSParElem pelem = par.getElems().get(parElemPos);
				elmevio.reportschema.document.RSParElemKind kind = pelem.getKind();
				if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor())
				{
					result = null;
				}
				else if (kind.isImage())
				{
					elmevio.reportschema.@base.RSImage image = kind.asImage();
					result = image;
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				result = null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// The caret prefix names the content and the suffix locates the position inside it. A
		/// suffix in empty content gives null, because there is no element to inspect.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSCaret caret)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr prefix = caret.getPrefix();
			elmevio.reportschema.selAndPtrs.RSCaretPtr sufix = caret.getSufix();
			elmevio.reportschema.selAndPtrs.RSCaretInsidePtr sufixInside = this.tryGetInsidePtr(sufix);
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (sufixInside == null)
			{
				imagePtr = null;
			}
			else
			{
				elmevio.reportschema.document.RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, prefix);
				int contPos = sufixInside.getPos();
				// Builds the content element pointer from the prefix and the suffix position, so
				// that the resulting ManipImagePtr can later reach the same element through
				// ReportManip.getContent.
				elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(prefix, contPos);
				elmevio.reportschema.document.RSContentElem contElem = cont.getElems().get(contPos);
				imagePtr = this.tryGetImagePtr(contElemPtr, sufixInside.getElemPtr(), contElem);
			}
			return imagePtr;
		}

		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr, elmevio.reportschema.document.RSContentElem elem)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (elem.isPar())
			{
				// For a caret before or after the paragraph element, tryGetRSCaretParPtr yields
				// null, and that value goes through ManipErrors.errN before it is used.
				elmevio.reportschema.selAndPtrs.RSCaretParPtr parElemPtr = this.tryGetRSCaretParPtr(ptr);
				elmevio.manip.impl.err.ManipErrors.errN(parElemPtr);
				imagePtr = this.tryGetImagePtr(contElemPtr, parElemPtr, elem.asPar());
			}
			else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				imagePtr = null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		/// <summary>
		/// A caret at the paragraph end has no element under it and gives null. Only a caret inside
		/// the paragraph is checked against the element at its position.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr, elmevio.reportschema.document.RSPar par)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (ptr.isParEnd())
			{
				imagePtr = null;
			}
			else if (ptr.isInside())
			{
				imagePtr = this.tryGetImagePtr(contElemPtr, ptr.asInside(), par);
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		/// <summary>
		/// A caret on an image element produces a pointer made of the content element and that
		/// element's paragraph position; any other known element gives null.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, elmevio.reportschema.selAndPtrs.RSCaretElemPar elemParPtr, elmevio.reportschema.document.RSPar par)
		{
			int parElemPos = elemParPtr.getParPos();
			elmevio.reportschema.document.RSParElem elem = par.getElems().get(parElemPos);
			elmevio.reportschema.document.RSParElemKind kind = elem.getKind();
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor())
			{
				imagePtr = null;
			}
			else if (kind.isImage())
			{
				imagePtr = elmevio.manip.impl.types.ManipImagePtr.create(contElemPtr, parElemPos);
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		private elmevio.reportschema.selAndPtrs.RSCaretParPtr tryGetRSCaretParPtr(elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSCaretParPtr result;
			if (ptr.isBeforeElem() || ptr.isAfterElem())
			{
				result = null;
			}
			else if (ptr.isPar())
			{
				result = ptr.asPar();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}
		
		/// <summary>
		/// Empty content gives null, while an inside pointer is unwrapped; every other caret
		/// pointer kind throws.
		/// </summary>
		private elmevio.reportschema.selAndPtrs.RSCaretInsidePtr tryGetInsidePtr(elmevio.reportschema.selAndPtrs.RSCaretPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSCaretInsidePtr result;
			if (ptr.isEmptyContent())
			{
				result = null;
			}
			else if (ptr.isInside())
			{
				result = ptr.asInside();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Both ends must lie in the same content element. For example, begin at position 3 and end
		/// at position 4 span two elements, so the result is null without the content being read.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSNormalSel normalSel)
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr context = normalSel.getContext();
			elmevio.reportschema.document.RSSelPtr begin = normalSel.getBegin();
			elmevio.reportschema.document.RSSelPtr end = normalSel.getEnd();
			int pos = begin.getPos();
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (pos != end.getPos())
			{
				imagePtr = null;
			}
			else
			{
				elmevio.reportschema.document.RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(report, context);
				elmevio.reportschema.document.RSContentElem elem = cont.getElems().get(pos);
				elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = elmevio.reportschema.selAndPtrs.RSContentElemPtr.create(context, pos);
				imagePtr = this.tryGetImagePtr(contElemPtr, begin, end, elem);
			}
			return imagePtr;
		}
		
		/// <summary>
		/// For a paragraph, both the begin and end paragraph pointers are resolved and passed
		/// through ManipErrors.errN before they are compared.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end, elmevio.reportschema.document.RSContentElem elem)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (elem.isPar())
			{
				elmevio.reportschema.document.RSPar par = elem.asPar();
				elmevio.reportschema.document.RSSelParPtr parBeginElemPtr = this.tryGetRSSelParPtr(begin.getElemPtr());
				elmevio.manip.impl.err.ManipErrors.errN(parBeginElemPtr);
				elmevio.reportschema.document.RSSelParPtr parEndElemPtr = this.tryGetRSSelParPtr(end.getElemPtr());
				elmevio.manip.impl.err.ManipErrors.errN(parEndElemPtr);
				imagePtr = this.tryGetImagePtr(contElemPtr, parBeginElemPtr, parEndElemPtr, par);
			}
			else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				imagePtr = null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		/// <summary>
		/// An image is selected only when both ends are other-element pointers to the same
		/// paragraph position. For example, begin 2 and end 2 with element 2 an image give
		/// ManipImagePtr(contElemPtr, 2). Begin 2 and end 3 give null, as does either end at the
		/// paragraph end or on text.
		/// </summary>
		private elmevio.manip.impl.types.ManipImagePtr tryGetImagePtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr, elmevio.reportschema.document.RSSelParPtr begin, elmevio.reportschema.document.RSSelParPtr end, elmevio.reportschema.document.RSPar par)
		{
			elmevio.manip.impl.types.ManipImagePtr imagePtr;
			if (begin.isParEnd() || begin.isTextElem())
			{
				imagePtr = null;
			}
			else if (begin.isOtherElem())
			{
				if (end.isParEnd() || end.isTextElem())
				{
					imagePtr = null;
				}
				else if (!end.isOtherElem())
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
				else if (begin.asOtherElem() != end.asOtherElem())
				{
					imagePtr = null;
				}
				else
				{
					int parElemPos = begin.asOtherElem();
					elmevio.reportschema.document.RSParElem elem = par.getElems().get(parElemPos);
					elmevio.reportschema.document.RSParElemKind kind = elem.getKind();
					if (kind.isImage())
					{
						imagePtr = elmevio.manip.impl.types.ManipImagePtr.create(contElemPtr, parElemPos);
					}
					else if (kind.isText() || kind.isExpr() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isAnchor())
					{
						imagePtr = null;
					}
					else
					{
						throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
					}
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return imagePtr;
		}
		
		/// <summary>
		/// Paragraph pointers are unwrapped. Table row, grid row, iteration, page break and chart
		/// pointers give null because they cannot lie inside a paragraph, and any other kind
		/// throws.
		/// </summary>
		private elmevio.reportschema.document.RSSelParPtr tryGetRSSelParPtr(elmevio.reportschema.document.RSSelElemPtr ptr)
		{
			elmevio.reportschema.document.RSSelParPtr result;
			if (ptr.isPar())
			{
				result = ptr.asPar();
			}
			else if (ptr.isTableRow() || ptr.isGridRow() || ptr.isIter() || ptr.isPageBr() || ptr.isChart())
			{
				result = null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}


		/// <summary>
		/// Validates the report and selection first, using the overload without breaks. When the
		/// selection is not on an image, it returns an empty result for the unchanged report,
		/// converted against the same breaks and carets.
		/// </summary>
		public virtual elmevio.manip.intf.types.ManipResult setImageScale(elmevio.reportschema.document.ReportSchema rs, elmevio.reportschema.selAndPtrs.RSSel sel, elmevio.reportschema.RSLinePtrs breaks, elmevio.manip.intf.types.RSDualCaretArray carets, elmevio.manip.intf.types.ManipImageScale scale)
		{
			elmevio.manip.impl.validator.Validator.validate(rs, sel);
			elmevio.manip.impl.types.ManipImagePtr imagePtr = this.tryGetImagePtr(rs, sel);
			elmevio.manip.intf.types.ManipResult result;
			if (imagePtr == null)
			{
				result = elmevio.manip.impl.shape.ResultConverter.convert(elmevio.manip.impl.helpers.ResultHelper.createEmpty(rs), breaks, carets);
			}
			else
			{
				result = elmevio.manip.impl.shape.ResultConverter.convert(this.setImageScale(rs, imagePtr, scale), breaks, carets);
			}
			return result;
		}
		
		/// <summary>
		/// Rebuilds the path from the image up to the report. Each set or put returns a value that
		/// is assigned back, so every level must be written back in order, ending with
		/// ReportManip.changeRSContent. Otherwise the new scale would not reach the returned
		/// report.
		/// </summary>
		private elmevio.manip.impl.types.NewManipResult setImageScale(elmevio.reportschema.document.ReportSchema rs, elmevio.manip.impl.types.ManipImagePtr ptr, elmevio.manip.intf.types.ManipImageScale scale)
		{
			elmevio.reportschema.selAndPtrs.RSContentElemPtr contElemPtr = ptr.getContElemPtr();
			elmevio.reportschema.document.RSContent cont = elmevio.manip.impl.structmanip.ReportManip.getContent(rs, contElemPtr.getContent());
			elmevio.reportschema.document.RSContentElems elems = cont.getElems();
			elmevio.reportschema.document.RSContentElem celem = elems.get(contElemPtr.getPos());
			elmevio.manip.impl.types.NewManipResult result;
			if (celem.isPar())
			{
				elmevio.reportschema.document.RSPar par = celem.asPar();
				elmevio.reportschema.document.RSParElems parElems = par.getElems();
				elmevio.reportschema.document.RSParElem pelem = parElems.get(ptr.getParPos());
				elmevio.reportschema.document.RSParElemKind ekind = pelem.getKind();
				if (ekind.isText() || ekind.isExpr() || ekind.isBr() || ekind.isHTab() || ekind.isNbsp() || ekind.isAnchor())
				{
					// An element that is not an image leaves the report untouched and still yields
					// an empty result rather than an error.
					result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(rs);
				}
				else if (ekind.isImage())
				{
					elmevio.reportschema.@base.RSImage image = ekind.asImage();
					image = image.setHorizontalSize(scale.getHorizontalSize());
					image = image.setVerticalSize(scale.getVerticalSize());
					pelem = pelem.setKind(elmevio.reportschema.document.RSParElemKind.createImage(image));
					parElems = parElems.put(ptr.getParPos(), pelem);
					par = par.setElems(parElems);
					elems = elems.put(contElemPtr.getPos(), elmevio.reportschema.document.RSContentElem.createPar(par));
					cont = cont.setElems(elems);
					rs = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(rs, contElemPtr.getContent(), cont);
					// The empty result is created from the updated schema, so the converted result
					// the caller receives reflects the new scale.
					result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(rs);
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (celem.isTable() || celem.isGrid() || celem.isIter() || celem.isPageBr() || celem.isChart())
			{
				// Non-paragraph content elements cannot hold an image, so they also give an
				// unchanged empty result.
				result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(rs);
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			return result;
		}

		public ImageManipImpl()
		{
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// Same pattern as the header class: the value from ObjectImpl.clone is dropped, and
			// the shallow copy comes from base.MemberwiseClone.
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			// The text comes entirely from ObjectImpl.jloToString.
			string result = ObjectImpl.jloToString(this);
			return result;
		}
	}
}
