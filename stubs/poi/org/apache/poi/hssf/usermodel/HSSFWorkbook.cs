// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.usermodel.HSSFWorkbook, written from the project's callers; hands each call on to NPOI.
namespace org.apache.poi.hssf.usermodel
{
	public class HSSFWorkbook
	{
		internal readonly NPOI.HSSF.UserModel.HSSFWorkbook wb;

		public HSSFWorkbook() { wb = new NPOI.HSSF.UserModel.HSSFWorkbook(); }

		public virtual HSSFSheet createSheet(string sheetname) { return new HSSFSheet(wb.CreateSheet(sheetname)); }

		public virtual HSSFCellStyle createCellStyle() { return new HSSFCellStyle(wb.CreateCellStyle()); }

		/// <summary>Writes the whole .xls file (BIFF8) to the stream, which stays open.</summary>
		public virtual void write(java.io.OutputStream stream)
		{
			global::System.IO.MemoryStream ms = new global::System.IO.MemoryStream();
			wb.Write(ms);
			byte[] bytes = ms.ToArray();
			sbyte[] sbytes = new sbyte[bytes.Length];
			global::System.Buffer.BlockCopy(bytes, 0, sbytes, 0, bytes.Length);
			stream.write(sbytes, 0, sbytes.Length);
		}
	}
}
