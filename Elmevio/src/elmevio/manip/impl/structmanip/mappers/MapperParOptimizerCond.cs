/*
 * Rewrites a normal conditional selection so it stays valid after a run of adjacent same-font text
 * elements in a paragraph is merged into one. tryMap scans forward from index l + 1 while fonts
 * match and the elements are text. As it goes, it adds up in a SelTextLen the text lengths that
 * lie before each selection end. updateSelection then moves each end: an end inside the run goes
 * to the first run element with the added-up character offset, and an end past the run moves back
 * by the run length minus one. Only ends at content position pos that point into the paragraph are
 * rewritten; other ends keep their original value.
 */
using System;
using System.Runtime.CompilerServices;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.com;

using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.manip.impl.structmanip.intf;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.err;

namespace elmevio.manip.impl.structmanip.mappers
{
	[JavaInterfaces("1;elmevio/manip/impl/structmanip/intf/CondSelMapper;")]
	public class MapperParOptimizerCond : CondSelMapper
	{
		/// <summary>
		/// Paragraph whose element list is scanned; every element index in this class refers to
		/// par.getElems().
		/// </summary>
		private RSPar par;
		/// <summary>
		/// One less than the index where the run starts; tryMap begins the run at l + 1.
		/// </summary>
		private int l;
		/// <summary>
		/// Content position of the paragraph: only ends whose getPos equals it are rewritten, and
		/// rebuilt ends are created at it.
		/// </summary>
		private readonly int pos;
		/// <summary>
		/// Inclusive upper index bound for elements that may join the run.
		/// </summary>
		private int max;
		private readonly RSReportContPtr context;

		public virtual RSCondSel tryMap(RSCondSel selOrNull)
		{
			
			if (selOrNull == null)
			{
				return null;
			}
			int x = l;
			// tryGetSel only ever builds a normal SimpleParSel, so txt is null for any other
			// selection kind and that selection is returned unchanged.
			SimpleParSel sel = tryGetSel(selOrNull);
			SelTextLen txt = tryGetInitialSelTextLen(sel);
			if (txt == null)
			{
				return selOrNull;
			}
			// The run starts at x = l + 1 and i is the first candidate to join it; with no element
			// at or below max after x, nothing can merge.
			x++;
			int i = x + 1;
			if (i >= par.getElems().size() || i > max)
			{
				return selOrNull;
			}
			// Element i joins while its font equals element x's; the loop stops at the first
			// differing font, at an inline break, expression, tab, image, nbsp or anchor, or at a
			// bound, leaving i one past the last element joined.
			for (RSFont currFont = par.getElems().get(x).getFont(); i < par.getElems().size() && i <= max && par.getElems().get(i).getFont().eq(currFont); i++)
			{
				if ((par.getElems().get(x).getKind().isBr() || par.getElems().get(x).getKind().isExpr() || par.getElems().get(x).getKind().isHTab() || par.getElems().get(x).getKind().isImage() || par.getElems().get(x).getKind().isNbsp() || par.getElems().get(x).getKind().isAnchor()))
				{
					break;
				}
				if (!par.getElems().get(x).getKind().isText())
				{
					throw ManipErrors.inconsistentSchema();
				}
				if ((par.getElems().get(i).getKind().isBr() || par.getElems().get(i).getKind().isExpr() || par.getElems().get(i).getKind().isHTab() || par.getElems().get(i).getKind().isImage() || par.getElems().get(i).getKind().isNbsp() || par.getElems().get(i).getKind().isAnchor()))
				{
					break;
				}
				if (!par.getElems().get(i).getKind().isText())
				{
					throw ManipErrors.inconsistentSchema();
				}
				
				
				// Adds the length of element i - 1 to each end that lies after it, so an end
				// inside the run ends up with the summed length of the run elements before it.
				updateSelTextLen(sel, txt, i);
			}
			// Example: x = 3 and a stop at i = 6 merge elements 3 to 5; with lengths 4 and 5 for
			// elements 3 and 4, an end at element 5 char 2 becomes element 3 char 11, and an end
			// at element 7 becomes element 5.
			updateSelection(sel, x, i, txt);
			// Converts the adjusted paragraph pointers back to an RSCondSel, keeping the original
			// end wherever a pointer is null.
			selOrNull = updateSelection(selOrNull, sel);
			return selOrNull;
		}
		
		/// <summary>
		/// Same accumulation as for selection pointers, keyed on the line pointer's paragraph
		/// position.
		/// </summary>
		private int updateTextLen(ParLinePtr ptr, int textLen, int r)
		{
		    
		    if (ptr != null && r - 1 < ptr.getParPos())
		    {
		        textLen += par.getElems().get(r - 1).getKind().asText().Length;
			}
			return textLen;
		}
		
		/// <summary>
		/// Only a caret at a text position accumulates length, since only it carries a character
		/// offset.
		/// </summary>
		private int updateTextLen(RSCaretElemPar carElemPar, int textLen, int r)
		{
		    
		    if (carElemPar != null && carElemPar.getParElemPtr().isTextPos() && r - 1 < carElemPar.getParPos())
		    {
		        textLen += par.getElems().get(r - 1).getKind().asText().Length;
			}
			return textLen;
		}
		
		/// <summary>
		/// Carets before l are left alone; past the last merged element r - 1 they shift left by r
		/// - 1 - l; inside the run they move to l with textLen characters added.
		/// </summary>
		private RSCaretElemPar updateSingleCaretElem(RSCaretElemPar carElemPar, int l, int r, int textLen)
		{
			if (carElemPar != null && carElemPar.getParPos() >= l)
			{
				int x = 0;
				int y = 0;
				if (r - 1 < carElemPar.getParPos())
				{
					x = l - (r - 1);
					y = 0;
				}
				else
				{
					x = l - carElemPar.getParPos();
					y = textLen;
				}
				if ((x != 0 || y != 0))
				{
					carElemPar = updateCaretElem(carElemPar, x, y);
				}
			}
			return carElemPar;
		}
		
		/// <summary>
		/// A merge only moves ends to lower element indexes and later characters, so a positive
		/// parPosOffset or a negative charOffset yields null.
		/// </summary>
		private RSCaretElemPar updateCaretElem(RSCaretElemPar carElemPar, int parPosOffset, int charOffset)
		{
			if (parPosOffset == 0 && charOffset == 0)
			{
				return carElemPar;
			}
			else if (parPosOffset > 0 || charOffset < 0)
			{
				return null;
			}
			RSCaretElemPar carElemPar2 = carElemPar.setParPos(carElemPar.getParPos() + parPosOffset);
			RSParElemPtr ptr = carElemPar2.getParElemPtr();
			// Only a text position has a character offset to shift; other element pointers take
			// just the new paragraph position.
			if (ptr.isTextPos())
			{
				RSParTextPtr txtPtr = ptr.asTextPos();
				if (charOffset > 0)
				{
					txtPtr = txtPtr.setCharPos(txtPtr.getCharPos() + charOffset);
				}
				carElemPar2 = carElemPar2.setParElemPtr(RSParElemPtr.createTextPos(txtPtr));
			}
			return carElemPar2;
		}
		
		/// <summary>
		/// Non-normal selections give null; each end becomes null when it is not a paragraph
		/// pointer into this paragraph.
		/// </summary>
		private SimpleParSel tryGetSel(RSCondSel sel)
		{
			if (sel == null)
			{
				return null;
			}
			SimpleParSel simpleSel = null;
			if (sel.isNormal())
			{
				RSSelPtr begin = sel.asNormal().getBegin();
				RSSelPtr end = sel.asNormal().getEnd();
				simpleSel = new SimpleParSel(tryGetRSSelParPtr(begin), tryGetRSSelParPtr(end));
			}
			return simpleSel;
		}
		
		private RSSelParPtr tryGetRSSelParPtr(RSSelPtr sel)
		{
			// Paragraph-end pointers are excluded, so they survive as the original RSSelPtr.
			if ((sel.getPos() == pos && sel.getElemPtr().isPar() && !sel.getElemPtr().asPar().isParEnd()))
			{
				return sel.getElemPtr().asPar();
			}
			return null;
		}
		
		/// <summary>
		/// Starts the per-end length counters at zero for the selection's kind.
		/// </summary>
		private SelTextLen tryGetInitialSelTextLen(SimpleParSel selOrNull)
		{
			if (selOrNull == null)
			{
				return null;
			}
			else if (selOrNull.isCaret())
			{
				return new SelTextLen(0);
			}
			else if (selOrNull.isNormal())
			{
				return new SelTextLen(0, 0);
			}
			return null;
		}
		
		private void updateSelTextLen(SimpleParSel selOrNull, SelTextLen len, int r)
		{
			if (selOrNull == null)
			{
			}
			else if (selOrNull.isCaret())
			{
				RSCaretElemPar carElemPar = selOrNull.tryGetCar();
				if (carElemPar == null)
				{
					return;
				}
				len.setCarTextLen(updateTextLen(carElemPar, len.getCarTextLen(), r));
			}
			else if (selOrNull.isNormal())
			{
				RSSelParPtr beg = selOrNull.tryGetBeg();
				if (beg != null)
				{
					len.setBegTextLen(updateTextLen(beg, len.getBegTextLen(), r));
				}
				RSSelParPtr end = selOrNull.tryGetEnd();
				if (end != null)
				{
					len.setEndTextLen(updateTextLen(end, len.getEndTextLen(), r));
				}
			}
		}
		
		/// <summary>
		/// r - 1 is the element just joined; its length counts only for a text end lying beyond it.
		/// </summary>
		private int updateTextLen(RSSelParPtr sptr, int textLen, int r)
		{
			
		    if (sptr != null && sptr.isTextElem() && r - 1 < sptr.asTextElem().getParElemPos())
		    {
		        textLen += par.getElems().get(r - 1).getKind().asText().Length;
			}
			return textLen;
		}
		
		private void updateSelection(SimpleParSel selOrNull, int l, int r, SelTextLen len)
		{
			if (selOrNull == null)
			{
			}
			else if (selOrNull.isCaret())
			{
				selOrNull.setCar(updateSingleCaretElem(selOrNull.tryGetCar(), l, r, len.getCarTextLen()));
			}
			else if (selOrNull.isNormal())
			{
				selOrNull.setBeg(updateSingleSelElem(selOrNull.tryGetBeg(), l, r, len.getBegTextLen()));
				selOrNull.setEnd(updateSingleSelElem(selOrNull.tryGetEnd(), l, r, len.getEndTextLen()));
			}
		}
		
		/// <summary>
		/// Paragraph-end pointers stay put; other-element and text pointers move with the run, and
		/// any other kind becomes null.
		/// </summary>
		private RSSelParPtr updateSingleSelElem(RSSelParPtr ptr, int l, int r, int textLen)
		{
			if (ptr == null)
			{
				return null;
			}
			else if (ptr.isParEnd())
			{
				return ptr;
			}
			else if (ptr.isOtherElem())
			{
				return updateOtherSelElem(ptr.asOtherElem(), l, r);
			}
			else if (ptr.isTextElem())
			{
				return updateTextSelElem(ptr.asTextElem(), l, r, textLen);
			}
			return null;
		}
		
		/// <summary>
		/// A non-text end at or after l shifts by l - (r - 1), which is zero or negative; with l =
		/// 3 and r = 6, position 8 becomes 6.
		/// </summary>
		private RSSelParPtr updateOtherSelElem(int pos, int l, int r)
		{
		    int offset;
		    RSSelParPtr newPosPtr;
		    if (pos >= l)
		    {
		        offset = l - (r - 1);
				newPosPtr = RSSelParPtr.createOtherElem(pos + offset);
			}
			else
			{
				newPosPtr = RSSelParPtr.createOtherElem(pos);
			}
			return newPosPtr;
		}
		
		private RSSelParPtr updateTextSelElem(RSSelTextPtr ptr, int l, int r, int textLen)
		{
			if (ptr != null && ptr.getParElemPos() >= l)
			{
				int x = 0;
				int y = 0;
				// An end beyond the last merged element r - 1 only shifts left; an end within l ..
				// r - 1 lands on l with textLen characters added.
				if (r - 1 < ptr.getParElemPos())
				{
					x = l - (r - 1);
					y = 0;
				}
				else
				{
					x = l - ptr.getParElemPos();
					y = textLen;
				}
				if ((x != 0 || y != 0))
				{
					ptr = doUpdateTextSelElem(ptr, x, y);
				}
			}
			RSSelParPtr newPosPtr = RSSelParPtr.createTextElem(ptr);
			return newPosPtr;
		}
		
		/// <summary>
		/// Applies the same offset-sign rule as updateCaretElem to a text selection pointer.
		/// </summary>
		private RSSelTextPtr doUpdateTextSelElem(RSSelTextPtr ptr, int parPosOffset, int charOffset)
		{
			if (parPosOffset == 0 && charOffset == 0)
			{
				return ptr;
			}
			else if (parPosOffset > 0 || charOffset < 0)
			{
				return null;
			}
			int parPos = ptr.getParElemPos() + parPosOffset;
			int charPos = ptr.getCharPos() + charOffset;
			ptr = RSSelTextPtr.create(parPos, charPos);
			return ptr;
		}
		
		private RSCondSel updateSelection(RSCondSel selection, SimpleParSel selOrNull)
		{
			if (selOrNull != null)
			{
				selection = tryGetSelection(selOrNull, selection);
			}
			return selection;
		}
		
		/// <summary>
		/// Only a normal selection is rebuilt; each end takes its adjusted pointer when present,
		/// otherwise the old end.
		/// </summary>
		private RSCondSel tryGetSelection(SimpleParSel sel, RSCondSel old)
		{
			if (sel == null)
			{
				return old;
			}
			else if (sel.isNormal())
			{
				return RSCondSel.createNormal(RSNormalCondSel.create(mkRSSelPtr(sel.tryGetBeg(), old.asNormal().getBegin()), mkRSSelPtr(sel.tryGetEnd(), old.asNormal().getEnd())));
			}
			return null;
		}
		
		/// <summary>
		/// Wraps the paragraph pointer as an element pointer at content position pos.
		/// </summary>
		private RSSelPtr mkRSSelPtr(RSSelParPtr ptr, RSSelPtr old)
		{
			if (ptr == null)
			{
				return old;
			}
			else
			{
				RSSelElemPtr elemPtr = RSSelElemPtr.createPar(ptr);
                RSSelPtr result = RSSelPtr.create(pos, elemPtr);
                
				return result;
			}
		}
		
		public MapperParOptimizerCond(RSReportContPtr context, int pos, RSPar par, int l, int max)
		{
			this.par = par;
			this.l = l;
			this.max = max;
			this.context = context;
			this.pos = pos;
		}
		
		#region java.lang.Object Emulation
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string s = ObjectImpl.jloToString(this);
			return s;
		}
		#endregion

		/// <summary>
		/// Per-end text lengths: carTextLen for a caret (type 1), or begTextLen and endTextLen for
		/// a normal selection (type 2).
		/// </summary>
		[JavaFlags(42)]
		private class SelTextLen
		{
			public SelTextLen(int begTextLen, int endTextLen)
			{
				CARET = 1;
				NORMAL = 2;
				type = 2;
				this.begTextLen = begTextLen;
				this.endTextLen = endTextLen;
				carTextLen = 0;
			}
			
			public SelTextLen(int carTextLen)
			{
				CARET = 1;
				NORMAL = 2;
				type = 1;
				begTextLen = 0;
				endTextLen = 0;
				this.carTextLen = carTextLen;
			}
			
			public virtual int getBegTextLen()
			{
				int x = begTextLen;
				return x;
			}
			
			public virtual int getEndTextLen()
			{
				int x = endTextLen;
				return x;
			}
			
			public virtual int getCarTextLen()
			{
				int x = carTextLen;
				return x;
			}
			
			public virtual void setBegTextLen(int begTextLen)
			{
				this.begTextLen = begTextLen;
			}
			
			public virtual void setEndTextLen(int endTextLen)
			{
				this.endTextLen = endTextLen;
			}
			
			public virtual void setCarTextLen(int carTextLen)
			{
				this.carTextLen = carTextLen;
			}
			
			public virtual bool isCaret()
			{
				bool x = type == 1 ? true : false;
				return x;
			}
			public virtual bool isNormal()
			{
				bool x = type == 2 ? true : false;
				return x;
			}
			#region java.lang.Object Emulation
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s = ObjectImpl.jloToString(this);
				return s;
			}
			#endregion
			
			public readonly int CARET;
			public readonly int NORMAL;

			private int begTextLen;
			private int endTextLen;
			private int carTextLen;
			
			private readonly int type;
		}
		
		/// <summary>
		/// Selection reduced to paragraph pointers: car for a caret (type 1), or beg and end for a
		/// normal selection (type 2); a null end is left for the caller to restore.
		/// </summary>
		[JavaFlags(42)]
		private class SimpleParSel
		{
			public SimpleParSel(RSSelParPtr beg, RSSelParPtr end)
			{
				CARET = 1;
				NORMAL = 2;
				this.beg = beg;
				this.end = end;
				type = 2;
			}
			public SimpleParSel(RSCaretElemPar car)
			{
				CARET = 1;
				NORMAL = 2;
				type = 1;
				this.car = car;
			}
			
			public virtual RSSelParPtr tryGetBeg()
			{
				return beg;
			}
			
			public virtual RSSelParPtr tryGetEnd()
			{
				return end;
			}
			
			public virtual RSCaretElemPar tryGetCar()
			{
				return car;
			}
			
			public virtual void setBeg(RSSelParPtr beg)
			{
				this.beg = beg;
			}
			
			public virtual void setEnd(RSSelParPtr end)
			{
				this.end = end;
			}
			
			public virtual void setCar(RSCaretElemPar car)
			{
				this.car = car;
			}
			
			public virtual bool isCaret()
			{
				bool x = type == 1 ? true : false;
				return x;
			}
			
			public virtual bool isNormal()
			{
				bool x = type == 2 ? true : false;
				return x;
			}

			#region java.lang.Object Emulation
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
			public virtual object MemberwiseClone()
			{
				ObjectImpl.clone(this);
				object o = base.MemberwiseClone();
				return o;
			}
			[JavaFlags(4227073)]
			public override string ToString()
			{
				string s = ObjectImpl.jloToString(this);
				return s;
			}
			#endregion
			
			public readonly int CARET;
			public readonly int NORMAL;

			private RSSelParPtr beg;
			private RSSelParPtr end;
			private RSCaretElemPar car;
			
			[JavaFlags(16)]
			public readonly int type;
		}
	}
}
