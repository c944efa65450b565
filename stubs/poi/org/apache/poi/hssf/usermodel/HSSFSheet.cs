// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.usermodel.HSSFSheet, written from the project's callers; hands each call on to NPOI.
namespace org.apache.poi.hssf.usermodel
{
	public class HSSFSheet
	{
		internal readonly NPOI.SS.UserModel.ISheet sheet;

		internal HSSFSheet(NPOI.SS.UserModel.ISheet sheet) { this.sheet = sheet; }

		public virtual HSSFRow createRow(int rownum) { return new HSSFRow(sheet.CreateRow(rownum)); }

		/// <summary>Null when the row was never created.</summary>
		public virtual HSSFRow getRow(int rownum)
		{
			NPOI.SS.UserModel.IRow row = sheet.GetRow(rownum);
			return row == null ? null : new HSSFRow(row);
		}
	}
}
