namespace elmevio.manip.impl.data;

using System;
using Integer = java.lang.Integer;
using GridRowHelper = elmevio.manip.impl.helpers.GridRowHelper;
using ContentHelper = elmevio.manip.impl.helpers.ContentHelper;
using ManipErrors = elmevio.manip.impl.err.ManipErrors;
using Color = elmevio.reportschema.@base.Color;
using LengthHelper = elmevio.reportschema.@base.LengthHelper;
using LineStyle = elmevio.reportschema.@base.LineStyle;
using RSBorderLine = elmevio.reportschema.@base.RSBorderLine;
using RSBorderLines = elmevio.reportschema.document.RSBorderLines;
using RSCell = elmevio.reportschema.document.RSCell;
using RSIterRow = elmevio.reportschema.document.RSIterRow;
using RSSelElemPtr = elmevio.reportschema.document.RSSelElemPtr;
using RSSelParPtr = elmevio.reportschema.document.RSSelParPtr;
using RSSelTextPtr = elmevio.reportschema.document.RSSelTextPtr;
using RSTableCell = elmevio.reportschema.document.RSTableCell;
using RSTableCells = elmevio.reportschema.document.RSTableCells;
using RSTableSelPtr = elmevio.reportschema.document.RSTableSelPtr;
using RSVAlign = elmevio.reportschema.document.RSVAlign;
using RSGridSel = elmevio.reportschema.selAndPtrs.RSGridSel;
using RSNormalSel = elmevio.reportschema.selAndPtrs.RSNormalSel;
using RSTableSel = elmevio.reportschema.selAndPtrs.RSTableSel;

/// <summary>
/// Stateless helpers that put selections into begin-before-end order and build default table
/// pieces.
/// </summary>
public class SelManipHelpers {
	
	/// <summary>
	/// From constructor
	/// @roseuid
	/// 8D2FD97400BC </summary>
	public SelManipHelpers() {
	}
	
	/// <summary>
	/// Normalizes table selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401F7 </returns>
	public static RSTableSel normalizeTableSel(RSTableSel sel) {
        // Rows and columns are ordered independently, so the begin becomes the top-left corner and
        // the end the bottom-right one. For example, begin (5,1) with end (2,4) gives begin (2,1)
        // and end (5,4).
        RSTableSel result = sel.setBegin(RSTableSelPtr.create(Math.Min(sel.getBegin().getRow(), sel.getEnd().getRow()), Math.Min(sel.getBegin().getCol(), sel.getEnd().getCol())));
        // The bounds are read from the original sel, not from result, because result already holds
        // the new begin.
        result = result.setEnd(RSTableSelPtr.create(Math.Max(sel.getBegin().getRow(), sel.getEnd().getRow()), Math.Max(sel.getBegin().getCol(), sel.getEnd().getCol())));
		return result;
	}
	
	/// <summary>
	/// Normalizes grid selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401E3 </returns>
	public static RSGridSel normalizeGridSel(RSGridSel sel) {
		RSGridSel result = sel;
		// Columns are compared first; rows are compared through GridRowHelper only when the
		// columns are equal, so this ordering goes by column, not by row.
		if (sel.getBegin().getCol() > sel.getEnd().getCol() || (sel.getBegin().getCol() == sel.getEnd().getCol() && GridRowHelper.isAfter(sel.getBegin().getRow(), sel.getEnd().getRow()))) {
			result = result.setBegin(sel.getEnd());
			result = result.setEnd(sel.getBegin());
		}
		return result;
	}
	
	/// <summary>
	/// Normalizes normal (text) selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401CF </returns>
	public static RSNormalSel normalizeNormalSel(RSNormalSel sel, RSSelTextPtr bt, RSSelParPtr pePtr) {
        // A paragraph end sorts after every element, so when it is the end pointer the order is
        // already correct.
        if (pePtr.isParEnd())
            return sel;
        else if (pePtr.isTextElem())
        {
            RSSelTextPtr te = pePtr.asTextElem();
            // Ordered by element position and then by character position; equal pointers are not
            // swapped.
            if (bt.getParElemPos() > te.getParElemPos() || (bt.getParElemPos() == te.getParElemPos() && bt.getCharPos() > te.getCharPos()))
            {
                return exchangePtrsInNormalSel(sel);
            }
        }
        else if (pePtr.isOtherElem())
        {
            int be = pePtr.asOtherElem();
            // A non-text element has no character offset, so only the element positions are
            // compared.
            if (bt.getParElemPos() > be)
            {
                return exchangePtrsInNormalSel(sel);
            }
        }
        else throw ManipErrors.inconsistentSchema();
		return sel;
	}
	
	/// <summary>
	/// Normalizes normal (text) selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401C2 </returns>
	public static RSNormalSel normalizeNormalSel(RSNormalSel sel, int bo, RSSelParPtr pePtr) {
        if (pePtr.isParEnd())
            return sel;
        else if (pePtr.isTextElem())
		{
			RSSelTextPtr te = pePtr.asTextElem();
			// The begin pointer has no character offset, so a text end at the same element
			// position is not swapped.
			if (bo > te.getParElemPos())
            {
                return exchangePtrsInNormalSel(sel);
            }
		}
        else if (pePtr.isOtherElem())
        {
            int be = pePtr.asOtherElem();
            if (bo > be)
            {
                return exchangePtrsInNormalSel(sel);
            }
        }
		else throw ManipErrors.inconsistentSchema();
		return sel;
	}
	
	/// <summary>
	/// Normalizes normal (text) selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401B5 </returns>
	public static RSNormalSel normalizeNormalSel(RSNormalSel sel, RSSelParPtr pbPtr, RSSelParPtr pePtr) {
        // The end check comes first, so when both pointers are paragraph ends the selection is
        // left as it is.
        if (isParEnd(pePtr))
            return sel;
        else if (pbPtr.isParEnd())
            return exchangePtrsInNormalSel(sel);
        else if (pbPtr.isTextElem())
        {
            RSSelTextPtr te = pbPtr.asTextElem();
            return normalizeNormalSel(sel, te, pePtr);
        }
        else if (pbPtr.isOtherElem())
        {
            int oe = pbPtr.asOtherElem();
            return normalizeNormalSel(sel, oe, pePtr);
        }
        else throw ManipErrors.inconsistentSchema();
	}
	
	/// <summary>
	/// Normalizes normal (text) selection
	/// </summary>
	/// <param name="sel">  the selection to be normalized
	///  </param>
	///  <returns> the normalized selection
	/// @roseuid
	/// 8D2FD97401A3 </returns>
	public static RSNormalSel normalizeNormalSel(RSNormalSel sel) {
        // Pointers are ordered by top-level position first; element pointers are compared only
        // when both positions are equal.
        if (sel.getBegin().getPos() < sel.getEnd().getPos())
            return sel;
        else if (sel.getBegin().getPos() > sel.getEnd().getPos())
            return exchangePtrsInNormalSel(sel);
        else
        {
            RSSelElemPtr be = sel.getBegin().getElemPtr();
            RSSelElemPtr ee = sel.getEnd().getElemPtr();
            if (be.isPar())
            {
                RSSelParPtr pep = tryAsPar(ee);
                // The end pointer is a different kind of element, so there is no order to compare
                // and the selection is kept.
                if (pep == null) return sel;

                RSSelParPtr pbp = be.asPar();
                return normalizeNormalSel(sel, pbp, pep);
            }
            else if (be.isTableRow())
            {
                Integer ter = tryAsTableRow(ee);
                if (ter != null && be.asTableRow() > ter.intValue())
                {
                    return exchangePtrsInNormalSel(sel);
                }
            }
            else if (be.isGridRow())
            {
                RSIterRow ger = tryAsGridRow(ee);
                if (ger != null && GridRowHelper.isAfter(be.asGridRow(), ger))
                {
                    return exchangePtrsInNormalSel(sel);
                }
            }
            else if (be.isIter()) { }
            else if (be.isPageBr()) { }
            else if (be.isChart()) { }
            else throw ManipErrors.inconsistentSchema();

            return sel;
        }
	}
	
	/// <summary>
	/// Tells whether the pointer points to the paragraph end
	/// </summary>
	/// <param name="ptr">  the pointer
	///  </param>
	///  <returns> <i>true</i> if the pointer is a paragraph end
	/// @roseuid
	/// 8D2FD9740191 </returns>
	private static bool isParEnd(RSSelParPtr ptr) {
		// Validates the pointer kind as well: an unknown kind throws instead of returning false.
		if (ptr.isParEnd())
			return true;
		
		else if (ptr.isTextElem()) { }
		
		else if (ptr.isOtherElem()) { }
		
		else throw ManipErrors.inconsistentSchema();
		
		return false;
	}
	
	/// <summary>
	/// Tries to cast the pointer to paragraph
	/// </summary>
	/// <param name="elem">  the pointer
	///  </param>
	///  <returns> the stored <code>RSSelParPtr</code>
	/// @roseuid
	/// 8D2FD974017F </returns>
	private static RSSelParPtr tryAsPar(RSSelElemPtr elem) {
		if (elem.isPar())
			return elem.asPar();		
		
		else if (elem.isTableRow()) { }
		
		else if (elem.isGridRow()) { }
		
		else if (elem.isIter()) { }
		
		else if (elem.isPageBr()) { }
		
		else if (elem.isChart()) { }
		
		else throw ManipErrors.inconsistentSchema();
		return null;
	}
	
	/// <summary>
	/// Tries to cast to integer object reference
	/// @roseuid
	/// 8D2FD974016D </summary>
	private static Integer tryAsTableRow(RSSelElemPtr elem) {
		if (elem.isPar()) { }
		
		else if (elem.isTableRow())
			return new Integer(elem.asTableRow());
		
		else if (elem.isGridRow()) { }
		
		else if (elem.isIter()) { }
		
		else if (elem.isPageBr()) { }
		
		else if (elem.isChart()) { }
		
		else throw ManipErrors.inconsistentSchema();
		
		return null;
	}
	
	/// <summary>
	/// Tries to cast to grid row
	/// @roseuid
	/// 8D2FD974015B </summary>
	private static RSIterRow tryAsGridRow(RSSelElemPtr elem) {
		if (elem.isPar()) { }
		
		else if (elem.isTableRow()) { }
		
		else if (elem.isGridRow())
			return elem.asGridRow();
		
		else if (elem.isIter()) { }
		
		else if (elem.isPageBr()) { }
		
		else if (elem.isChart()) { }
		
		else throw ManipErrors.inconsistentSchema();
		
		return null;
	}
	
	/// <summary>
	/// Exchanges RSSelTextPtrs
	/// </summary>
	/// <param name="sel">  the selection to be exchanged
	///  </param>
	///  <returns> the changed selection
	/// @roseuid
	/// 8D2FD97400A3 </returns>
	private static RSNormalSel exchangePtrsInNormalSel(RSNormalSel sel) {
        // Both values are read from the original sel, so the swap cannot end up with the same
        // pointer at both ends.
        RSNormalSel result = sel.setBegin(sel.getEnd());
        result = result.setEnd(sel.getBegin());
		return result;
	}
	
	/// <summary>
	/// Create a new instance of <code>RSTableCells</code> containig a variable number of
	/// empty but height-aligned instances of <code>RSCell</code>
	/// </summary>
	/// <param name="col">  the count of empty cells in a new instance
	///  </param>
	///  <returns> the new <code>RSTableCells</code>
	/// @roseuid
	/// 8D2FD9740094 </returns>
	public static RSTableCells createEmptyTableCells(int col) {
		RSTableCells result = new RSTableCells();
		// A count of zero or below gives an empty collection; every cell spans one row and one
		// column.
		for (int i = 0; i < col; i++) {
			result = result.add(RSTableCell.create((short)1, (short)1, createEmptyCell()));  
		}
		return result;
	}
	
	/// <summary>
	/// Create a new instance of <code>RSCell</code>
	/// </summary>
	///  <returns>the new <code>RSCell</code>
	/// @roseuid
	/// 8D2FD974008A </returns>
	public static RSCell createEmptyCell() {
		// Each call builds a new cell: top aligned, filled with white, with empty content.
		RSCell result = RSCell.create(RSVAlign.createTop(), Color.createColor("#ffffff"), ContentHelper.createEmpty());
		return result;
	}
	
	/// <summary>
	/// Create a new instance of <code>RSBorderLines</code> containig a variable number of empty instances of <code>RSBorderLine</code>
	/// </summary>
	/// <param name="col">  the count of empty RSBorderLine objects in a new instance
	///  </param>
	///  <returns> the new <code>RSBorderLines</code>
	/// @roseuid
	/// 8D2FD9740080 </returns>
	public static RSBorderLines createEmptyBorderLines(int col) {
		RSBorderLines  result = new RSBorderLines();
		for (int i = 0; i < col; i++)
			result = result.add(createEmptyBorderLine());
		return result;
	}
	
	/// <summary>
	/// Create a new instance of <code>RSBorderLine</code>
	/// </summary>
	///  <returns>the new <code>RSBorderLine</code>
	/// @roseuid
	/// 8D2FD9740076 </returns>
	public static RSBorderLine createEmptyBorderLine() {
		// A border line with no style and zero width; the white color has no visible effect while
		// the style is none.
		RSBorderLine result = RSBorderLine.create(LineStyle.createNone(), LengthHelper.createZero(),  Color.createColor("#ffffff"));
				 
		return result;
	}
	
}
