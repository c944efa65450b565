/*
 * Static factories that build caret pointers layer by layer from the selAndPtrs types and keep no
 * state. A paragraph position is built from the inside out: a character offset and Side become an
 * RSParTextPtr, which is wrapped as an RSParElemPtr, placed at a paragraph index by RSCaretElemPar
 * and marked inside by RSCaretParPtr. That result becomes an RSCaretElemPtr, and mkPtr pairs it
 * with a content position to give an RSCaretPtr. The overloads that take a bool before map true to
 * a left Side and false to a right Side, then call the Side versions. mkCaret joins a
 * report-content prefix and such a suffix into a full RSCaret.
 */
using System;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.sybelia.common
{
	public class CaretBuilder : System.Object
	{
		public static elmevio.reportschema.selAndPtrs.RSCaret mkCaret(elmevio.reportschema.selAndPtrs.RSReportContPtr prefix, elmevio.reportschema.selAndPtrs.RSCaretPtr suffix)
		{
			elmevio.reportschema.selAndPtrs.RSCaret caret = elmevio.reportschema.selAndPtrs.RSCaret.create(prefix, suffix);
			return caret;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkEmptyContent(bool beginSel)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretPtr.createEmptyContent(beginSel);
			return ptr;
		}
		
		/// <summary>
		/// The int overloads of mkBeforeElem, mkAfterElem and mkParEnd add only a content position
		/// to their no-argument forms, through mkPtr.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkBeforeElem(int contentPos)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkBeforeElem());
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkBeforeElem()
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr.createBeforeElem();
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkAfterElem(int contentPos)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkAfterElem());
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkAfterElem()
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr.createAfterElem();
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkParEnd(int contentPos)
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr elem = mkParEnd();
			
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, elem);
			return ptr;
		}
		
		/// <summary>
		/// The paragraph-end pointer is wrapped as an element pointer here. mkCaretEnd returns the
		/// same createParEnd value unwrapped, for callers that need the RSCaretParPtr level.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkParEnd()
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr = mkElemPtr(elmevio.reportschema.selAndPtrs.RSCaretParPtr.createParEnd());
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretParPtr mkCaretEnd()
		{
			elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretParPtr.createParEnd();
			return ptr;
		}
		
		/// <summary>
		/// Example: mkParText(2, 0, 5, side) points at content element 2, paragraph 0, character
		/// offset 5, on the given side of that character.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkParText(int contentPos, int parPos, int charPos, elmevio.reportschema.selAndPtrs.Side side)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkParText(parPos, charPos, side));
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkParText(int parPos, int charPos, elmevio.reportschema.selAndPtrs.Side side)
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr elem = mkElemPtr(mkCaretPtr(parPos, charPos, side));
			return elem;
		}
		
		/// <summary>
		/// The wrapping order is fixed because each factory takes the value built by the step
		/// before it. The character offset and side go in first, and the paragraph index is added
		/// third.
		/// </summary>
		private static elmevio.reportschema.selAndPtrs.RSCaretParPtr mkCaretPtr(int parPos, int charPos, elmevio.reportschema.selAndPtrs.Side side)
		{
			elmevio.reportschema.selAndPtrs.RSParTextPtr parTextPtr = elmevio.reportschema.selAndPtrs.RSParTextPtr.create(charPos, side);
			elmevio.reportschema.selAndPtrs.RSParElemPtr ptr = elmevio.reportschema.selAndPtrs.RSParElemPtr.createTextPos(parTextPtr);
			elmevio.reportschema.selAndPtrs.RSCaretElemPar caret = elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, ptr);
			elmevio.reportschema.selAndPtrs.RSCaretParPtr parPtr = elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(caret);
			return parPtr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkParText(int contentPos, int parPos, int charPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkParText(parPos, charPos, before));
			return ptr;
		}
		
		/// <summary>
		/// Public bool counterpart of the private Side version. It returns the paragraph-level
		/// pointer without the RSCaretElemPtr wrapper that mkParText adds.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretParPtr mkCaretPtr(int parPos, int charPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.Side side = (before)?elmevio.reportschema.selAndPtrs.Side.createLeft():elmevio.reportschema.selAndPtrs.Side.createRight();
			return mkCaretPtr(parPos, charPos, side);
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkParText(int parPos, int charPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.Side side = (before)?elmevio.reportschema.selAndPtrs.Side.createLeft():elmevio.reportschema.selAndPtrs.Side.createRight();
			return mkParText(parPos, charPos, side);
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkParOther(int contentPos, int parPos, elmevio.reportschema.selAndPtrs.Side side)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkParOther(parPos, side));
			return ptr;
		}
		
		/// <summary>
		/// Builds the same chain as mkParText, but uses RSParElemPtr.createOther(side) where
		/// mkParText uses a character position, so no character offset is involved.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkParOther(int parPos, elmevio.reportschema.selAndPtrs.Side side)
		{
			elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, elmevio.reportschema.selAndPtrs.RSParElemPtr.createOther(side)));
			
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr elem = mkElemPtr(ptr);
			return elem;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretPtr mkParOther(int contentPos, int parPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr ptr = mkPtr(contentPos, mkParOther(parPos, before));
			return ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkParOther(int parPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr elem = mkParOther(parPos, (before)?elmevio.reportschema.selAndPtrs.Side.createLeft():elmevio.reportschema.selAndPtrs.Side.createRight());
			return elem;
		}
		
		/// <summary>
		/// Builds the same value as the inner step of mkParOther(int, bool), but returns it as an
		/// RSCaretParPtr without the element wrapper.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaretParPtr mkCaretPtrOther(int parPos, bool before)
		{
			elmevio.reportschema.selAndPtrs.Side side = (before)?elmevio.reportschema.selAndPtrs.Side.createLeft():elmevio.reportschema.selAndPtrs.Side.createRight();
			elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr = elmevio.reportschema.selAndPtrs.RSCaretParPtr.createInside(elmevio.reportschema.selAndPtrs.RSCaretElemPar.create(parPos, elmevio.reportschema.selAndPtrs.RSParElemPtr.createOther(side)));
			return ptr;
		}
		
		/// <summary>
		/// Every overload that takes a contentPos goes through here, so this is the one place where
		/// an element pointer gets its content position.
		/// </summary>
		private static elmevio.reportschema.selAndPtrs.RSCaretPtr mkPtr(int contentPos, elmevio.reportschema.selAndPtrs.RSCaretElemPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSCaretPtr p = elmevio.reportschema.selAndPtrs.RSCaretPtr.createInside(elmevio.reportschema.selAndPtrs.RSCaretInsidePtr.create(contentPos, ptr));
			return p;
		}
		
		private static elmevio.reportschema.selAndPtrs.RSCaretElemPtr mkElemPtr(elmevio.reportschema.selAndPtrs.RSCaretParPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSCaretElemPtr caretElem = elmevio.reportschema.selAndPtrs.RSCaretElemPtr.createPar(ptr);
			return caretElem;
		}
		
		/// <summary>
		/// mkPtr followed by mkCaret: the prefix locates the content and the suffix is contentPos
		/// plus elemPtr.
		/// </summary>
		public static elmevio.reportschema.selAndPtrs.RSCaret mkCaret(elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, int contentPos, elmevio.reportschema.selAndPtrs.RSCaretElemPtr elemPtr)
		{
			elmevio.reportschema.selAndPtrs.RSCaret caret = mkCaret(ptr, mkPtr(contentPos, elemPtr));
			return caret;
		}
	}
}
