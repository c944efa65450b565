/*
 * Builds a two-by-two grid of text cells inside a cell with a solid black border on all four
 * sides. It renders that with XlsSheetRenderer to a temporary .xls, then reopens the file with
 * NPOI's HSSFWorkbook to check cell text, cell types and border styles. A second test aims the
 * renderer at a folder that does not exist and expects an error result.
 */
using System.IO;
using Xunit;
using elmevio.convertschema;
using elmevio.ui.host.converter.xls;
using NPOI.SS.UserModel;

namespace Elmevio.Tests
{
	/// <summary>
	/// File › Export › Excel: a laid-out report (a bordered grid of text cells) written to .xls by
	/// XlsSheetRenderer.renderSheet and read back with NPOI.
	/// </summary>
	public class XlsExportTests
	{
		private static ConvertCell par(string text)
		{
			// Each text cell has the detail border type. The Thin edges checked below come from
			// the outer cell's border built in report(), and the top-left cell's bottom edge stays
			// None.
			return ConvertCell.create(ConvertCellContent.createPar(ConvertPar.create(text)), ConvertBorderType.createDetail());
		}

		private static ConvertGridRow row(ConvertCell a, ConvertCell b)
		{
			return ConvertGridRow.create(ConvertCellArray.EMPTY.add(a).add(b), 1);
		}

		private static ConvertCell report()
		{
			ConvertBorderLine line = ConvertBorderLine.create(ConvertBorderLineStyle.createSolid(), 1.0, ConvertColor.createColor("#000000"));
			// Two rows of two cells become sheet rows 0 and 1, columns 0 and 1. ColSchema gets one
			// entry for each column.
			ConvertGrid grid = ConvertGrid.create(ConvertGridRowArray.EMPTY.add(row(par("Item"), par("Qty"))).add(row(par("Apples"), par("12"))),
				ColSchema.EMPTY.add(1).add(1));
			// The same solid black line, 1.0 wide, goes on the top, bottom, left and right of the
			// outer cell.
			return ConvertCell.create(ConvertCellContent.createGrid(grid), ConvertBorderType.createBorder(ConvertCellBorder.create(line, line, line, line)));
		}

		[Fact]
		public void ExportWritesCellsAndGridBorderToXls()
		{
			string file = Path.Combine(Path.GetTempPath(), "elmevio-xls-" + System.Guid.NewGuid() + ".xls");
			try
			{
				XlsResult result = new XlsSheetRenderer().renderSheet(report(), file);
				Assert.True(result.isOK());

				ISheet sheet;
				using (FileStream s = File.OpenRead(file))
				{
					// The sheet is looked up by the name the renderer gives it. Any other name
					// would find no sheet, and the row reads below would fail.
					sheet = new NPOI.HSSF.UserModel.HSSFWorkbook(s).GetSheet("ElmeVio");
				}
				Assert.Equal("Item", sheet.GetRow(0).GetCell(0).StringCellValue);
				Assert.Equal("Qty", sheet.GetRow(0).GetCell(1).StringCellValue);
				Assert.Equal("Apples", sheet.GetRow(1).GetCell(0).StringCellValue);
				// Digits only: stored as a number.
				Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(1).CellType);
				// The text "12" arrives as the number 12.0.
				Assert.Equal(12.0, sheet.GetRow(1).GetCell(1).NumericCellValue);

				// The grid's thin solid border runs round its edge cells, in the palette's black.
				ICellStyle topLeft = sheet.GetRow(0).GetCell(0).CellStyle;
				ICellStyle bottomRight = sheet.GetRow(1).GetCell(1).CellStyle;
				Assert.Equal(BorderStyle.Thin, topLeft.BorderTop);
				Assert.Equal(BorderStyle.Thin, topLeft.BorderLeft);
				Assert.Equal(BorderStyle.None, topLeft.BorderBottom);
				Assert.Equal(BorderStyle.Thin, bottomRight.BorderBottom);
				Assert.Equal(BorderStyle.Thin, bottomRight.BorderRight);
				// Border colours in .xls are palette indexes, so black is compared by
				// HSSFColor.Black's index.
				Assert.Equal(new NPOI.HSSF.Util.HSSFColor.Black().Indexed, topLeft.TopBorderColor);
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ExportToAFolderThatIsMissingGivesAnError()
		{
			// The folder name holds a new Guid and is never created, so x.xls cannot be opened
			// there.
			string file = Path.Combine(Path.GetTempPath(), "elmevio-missing-" + System.Guid.NewGuid(), "x.xls");
			XlsResult result = new XlsSheetRenderer().renderSheet(report(), file);
			Assert.True(result.isError());
		}
	}
}
