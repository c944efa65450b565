// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.usermodel.HSSFCell, written from the project's callers; hands each call on to NPOI.
namespace org.apache.poi.hssf.usermodel
{
	public class HSSFCell
	{
		public const short ENCODING_COMPRESSED_UNICODE = 0;
		public const short ENCODING_UTF_16 = 1;
		public const int CELL_TYPE_NUMERIC = 0;

		internal readonly NPOI.SS.UserModel.ICell cell;

		internal HSSFCell(NPOI.SS.UserModel.ICell cell) { this.cell = cell; }

		public virtual void setCellValue(double value) { cell.SetCellValue(value); }

		public virtual void setCellValue(string value) { cell.SetCellValue(value); }

		/// <summary>NPOI numbers its cell types as POI does.</summary>
		public virtual int getCellType() { return (int)cell.CellType; }

		public virtual double getNumericCellValue() { return cell.NumericCellValue; }

		/// <summary>"" for a blank cell; a numeric cell has no string value and throws.</summary>
		public virtual string getStringCellValue() { return cell.StringCellValue; }

		/// <summary>
		/// NPOI chooses each string's storage itself (8-bit when every character fits, else UTF-16),
		/// so both encodings keep the text whole and nothing is left to set.
		/// </summary>
		public virtual void setEncoding(short encoding) { }

		public virtual HSSFCellStyle getCellStyle() { return new HSSFCellStyle(cell.CellStyle); }

		public virtual void setCellStyle(HSSFCellStyle style) { cell.CellStyle = style.style; }
	}
}
