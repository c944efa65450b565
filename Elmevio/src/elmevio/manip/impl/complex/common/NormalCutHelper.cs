/*
 * Tells where a selection pointer sits in a paragraph: at its left edge, at its end, or inside it.
 * Pointers on grid rows, iterations, page breaks, table rows or charts never count as paragraph
 * cuts. Unknown pointer kinds raise a schema error. The RSSelPtr overloads check that the
 * pointed-to content element really is a paragraph before testing the position.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.complex.common
{	
	public class NormalCutHelper
	{
		public static bool isLeftParCut (RSSelPtr begin, RSContent content)
		{
			RSSelElemPtr type = begin.getElemPtr ();
			if (type.isGridRow () || type.isIter () || type.isPageBr () || type.isTableRow () || type.isChart ()) {
				return false;
			}
			else if (type.isPar ()) {
				RSContentElem parIn = content.getElems ().get (begin.getPos ());
				ManipErrors.checkData (parIn.isPar ());
				return isLeftParCut (type.asPar (), parIn.asPar ());
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		
		public static bool isLeftParCut (RSSelParPtr ptr, RSPar par)
		{
			if (ptr.isOtherElem ()) {
				// An element pointer is at the left edge only at element 0.
				return (ptr.asOtherElem () == 0 ? true : false);
			}
			else if (ptr.isTextElem ()) {
				RSSelTextPtr text = ptr.asTextElem ();
				// A text pointer is at the left edge only at element 0, character 0.
				return (text.getParElemPos () == 0 && text.getCharPos () == 0 ? true : false);
			}
			else if (ptr.isParEnd ()) {
				// A paragraph-end pointer is also the left edge when the paragraph has no
				// elements.
				return (par.getElems ().size () == 0 ? true : false);
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		
		/// <summary>
		/// True when the pointer lands inside a paragraph, on an element or in text. A
		/// paragraph-end pointer or a pointer on any other element kind gives false.
		/// </summary>
		public static bool isCutPar (RSSelElemPtr elemPtr)
		{		
			RSSelParPtr parPtr;
			if (elemPtr.isPar ()) {
				parPtr = elemPtr.asPar ();
				if (parPtr.isOtherElem () || parPtr.isTextElem ()) {
					return true;
				}
				else if (parPtr.isParEnd ()) {
					return false;
				}
				else {
					throw ManipErrors.inconsistentSchema ();
				}
			}
			else if (elemPtr.isGridRow () || elemPtr.isIter () || elemPtr.isPageBr () || elemPtr.isTableRow () || elemPtr.isChart ()) {
				return false;
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		
		public static bool isRightParCut (RSSelParPtr ptr, RSPar par)
		{
			// Only a paragraph-end pointer reaches the right edge.
			if (ptr.isParEnd ()) {
				return true;
			}
			else if (ptr.isOtherElem ()) {
				return false;
			}
			else if (ptr.isTextElem ()) {
				return false;
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		
		public static bool isLeftAtBeginPar (RSSelPtr begin, RSContent content)
		{
			RSSelElemPtr type = begin.getElemPtr ();
			if (type.isGridRow () || type.isIter () || type.isPageBr () || type.isTableRow () || type.isChart ()) {
				return false;
			}
			else if (type.isPar ()) {
				RSContentElem parIn = content.getElems ().get (begin.getPos ());
				ManipErrors.checkData (parIn.isPar ());
				return isLeftAtBeginPar (type.asPar (), parIn.asPar ());
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
		
		/// <summary>
		/// Same as isLeftParCut, except that a paragraph-end pointer never counts, even in an empty
		/// paragraph.
		/// </summary>
		private static bool isLeftAtBeginPar (RSSelParPtr ptr, RSPar par)
		{
			if (ptr.isParEnd ()) {
				return false;
			}
			else if (ptr.isOtherElem ()) {
				return (ptr.asOtherElem () == 0 ? true : false);
			}
			else if (ptr.isTextElem ()) {
				RSSelTextPtr text = ptr.asTextElem ();
				return (text.getCharPos () == 0 && text.getParElemPos () == 0 ? true : false);
			}
			else {
				throw ManipErrors.inconsistentSchema ();
			}
		}
	}
}
