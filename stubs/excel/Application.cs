// Plain stand-in for Excel automation (Microsoft.Office.Interop.Excel), written from the project's callers.
// Excel is a host program that cannot run here: creating the application fails as it does where Excel
// is not installed, so nothing below is ever reached at run time.
namespace Microsoft.Office.Interop.Excel
{
	public interface Application
	{
		bool Visible { get; set; }
		Workbooks Workbooks { get; }
	}

	public class ApplicationClass : Application
	{
		/// <summary>Throws, as COM does when no Excel class is registered (REGDB_E_CLASSNOTREG).</summary>
		public ApplicationClass()
		{
			throw new System.Runtime.InteropServices.COMException("Excel is not available", unchecked((int)0x80040154));
		}

		public virtual bool Visible { get { return false; } set { } }
		public virtual Workbooks Workbooks { get { return null; } }
	}

	public interface Workbooks
	{
		Workbook Add(object template);
	}

	public interface Workbook
	{
		object ActiveSheet { get; }
	}

	public interface Worksheet
	{
		string Name { get; set; }
		Range Cells { get; }
		Range get_Range(object cell1, object cell2);
	}

	public interface Range
	{
		object this[object rowIndex, object columnIndex] { get; set; }
		object Text { get; }
		Borders Borders { get; }
	}

	public interface Borders
	{
		Border this[XlBordersIndex index] { get; }
	}

	public interface Border
	{
		object Weight { get; set; }
		object LineStyle { get; set; }
		object Color { get; set; }
	}

	public enum XlBordersIndex { xlEdgeLeft, xlEdgeTop, xlEdgeBottom, xlEdgeRight }

	public enum XlBorderWeight { xlThin, xlMedium, xlThick }

	public enum XlLineStyle { xlLineStyleNone, xlContinuous, xlDash, xlDashDot, xlDot }
}
