/*
 * Builds selections and selection pointers for report content, all tied to the one report
 * container pointer given to the constructor. Normal selections and the content element pointers
 * inside grid and table selections use that container; caret selections need none, so that factory
 * is static. Each pointer method makes an element pointer for a content position and pairs it with
 * that position, and paragraph pointers add a paragraph layer in between.
 */
using System;

using elmevio;
using elmevio.sybelia;

using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.document;

namespace elmevio.sybelia.caret.sel
{
	/*
	 * Metode pentru a construi selectii si adrese pentru cetain continut
	 */
	
	public class SelBuilder : System.Object
	{
		public SelBuilder(elmevio.reportschema.selAndPtrs.RSReportContPtr context)
		{
			this.context = context;
		}
		public static RSSel mkCaretSel(RSCaret caret)
		{
			return RSSel.createCaret(caret);
		}
		public virtual RSSel mkNormalSel(RSSelPtr begin, RSSelPtr end)
		{
			return RSSel.createNormal(RSNormalSel.create(this.context, begin, end));
		}
		/// <summary>
		/// Grid corners are given column first, each with an iterator row, while mkTableSel takes
		/// plain row indexes in row-then-column order, so callers must not swap arguments between
		/// the two.
		/// </summary>
		public virtual RSSel mkGridSel(int contentPos, int col1, RSIterRow row1, int col2, RSIterRow row2)
		{
			return RSSel.createGrid(RSGridSel.create(mkPtr(contentPos), RSGridSelPtr.create(col1, row1), RSGridSelPtr.create(col2, row2)));
		}
		public virtual RSSel mkTableSel(int contentPos, int row1, int col1, int row2, int col2)
		{
			return RSSel.createTable(RSTableSel.create(mkPtr(contentPos), RSTableSelPtr.create(row1, col1), RSTableSelPtr.create(row2, col2)));
		}
		private RSContentElemPtr mkPtr(int contentPos)
		{
			return RSContentElemPtr.create(this.context, contentPos);
		}
		
		public virtual RSSelPtr mkIterPtr(int contentPos)
		{
			// An iterator pointer always targets the detail row of the iteration.
			RSSelElemPtr elemPtr = RSSelElemPtr.createIter(RSIterRow.createDetail());
			return mkSelPtr(contentPos, elemPtr);
		}
		private RSSelPtr mkSelPtr(int contentPos, RSSelElemPtr ptr)
		{
			return RSSelPtr.create(contentPos, ptr);
		}
		public virtual RSSelPtr mkGridPtr(int contentPos, RSIterRow row)
		{
			return mkSelPtr(contentPos, RSSelElemPtr.createGridRow(row));
		}
		public virtual RSSelPtr mkTablePtr(int contentPos, int row)
		{
			return mkSelPtr(contentPos, RSSelElemPtr.createTableRow(row));
		}
		public virtual RSSelPtr mkPageBrPtr(int contentPos)
		{
			return mkSelPtr(contentPos, RSSelElemPtr.createPageBr());
		}
		public virtual RSSelPtr mkParEndPtr(int contentPos)
		{
			return mkSelParPtr(contentPos, RSSelParPtr.createParEnd());
		}
		public virtual RSSelPtr mkParOtherPtr(int contentPos, int parElemPos)
		{
			return mkSelParPtr(contentPos, RSSelParPtr.createOtherElem(parElemPos));
		}
		public virtual RSSelPtr mkParTextPtr(int contentPos, int parElemPos, int charPos)
		{
			return mkSelParPtr(contentPos, RSSelParPtr.createTextElem(RSSelTextPtr.create(parElemPos, charPos)));
		}
		/// <summary>
		/// Paragraph pointers wrap the paragraph-level pointer in a paragraph element pointer
		/// before pairing it with the content position.
		/// </summary>
		private RSSelPtr mkSelParPtr(int contentPos, RSSelParPtr ptr)
		{
			return mkSelPtr(contentPos, RSSelElemPtr.createPar(ptr));
		}
		public virtual ContentElemSelBuilder getElem(int contentPos)
		{
			return new ContentElemSelBuilder(this.context, contentPos);
		}
		public virtual RSSelPtr mkChartPtr(int pos, bool first)
		{
			return mkSelPtr(pos, RSSelElemPtr.createChart());
		}
		/// <summary>
		/// Read-only, so every selection built by one instance refers to the same container.
		/// </summary>
		private readonly RSReportContPtr context;
		/// <summary>
		/// Public shallow copy; the clone shares the same container pointer.
		/// </summary>
		public new virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}
		public override string ToString()
		{
			// Gives the full type name and the hash code in hexadecimal, joined by "@".
			return GetType().FullName + "@" + GetHashCode().ToString("x");
		}
	}
}
