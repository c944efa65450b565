// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.usermodel.HSSFRow, written from the project's callers; hands each call on to NPOI.
namespace org.apache.poi.hssf.usermodel
{
	public class HSSFRow
	{
		internal readonly NPOI.SS.UserModel.IRow row;

		internal HSSFRow(NPOI.SS.UserModel.IRow row) { this.row = row; }

		public virtual HSSFCell createCell(short column) { return new HSSFCell(row.CreateCell(column)); }

		/// <summary>Null when the cell was never created.</summary>
		public virtual HSSFCell getCell(short cellnum)
		{
			NPOI.SS.UserModel.ICell cell = row.GetCell(cellnum);
			return cell == null ? null : new HSSFCell(cell);
		}
	}
}
