// Stand-in for the J# build of Apache POI: org.apache.poi.hssf.usermodel.HSSFCellStyle, written from the project's callers; hands each call on to NPOI.
// Border codes are POI's (0 none, 1 thin, 2 medium, 3 dashed, 5 thick, 7 hair, 8 medium dashed, 9 dash-dot, ...), the numbers of NPOI's BorderStyle.
using BorderStyle = NPOI.SS.UserModel.BorderStyle;

namespace org.apache.poi.hssf.usermodel
{
	public class HSSFCellStyle
	{
		internal readonly NPOI.SS.UserModel.ICellStyle style;

		internal HSSFCellStyle(NPOI.SS.UserModel.ICellStyle style) { this.style = style; }

		public virtual short getBorderTop() { return (short)style.BorderTop; }
		public virtual short getBorderBottom() { return (short)style.BorderBottom; }
		public virtual short getBorderLeft() { return (short)style.BorderLeft; }
		public virtual short getBorderRight() { return (short)style.BorderRight; }

		public virtual void setBorderTop(short border) { style.BorderTop = (BorderStyle)border; }
		public virtual void setBorderBottom(short border) { style.BorderBottom = (BorderStyle)border; }
		public virtual void setBorderLeft(short border) { style.BorderLeft = (BorderStyle)border; }
		public virtual void setBorderRight(short border) { style.BorderRight = (BorderStyle)border; }

		public virtual short getTopBorderColor() { return style.TopBorderColor; }
		public virtual short getBottomBorderColor() { return style.BottomBorderColor; }
		public virtual short getLeftBorderColor() { return style.LeftBorderColor; }
		public virtual short getRightBorderColor() { return style.RightBorderColor; }

		public virtual void setTopBorderColor(short color) { style.TopBorderColor = color; }
		public virtual void setBottomBorderColor(short color) { style.BottomBorderColor = color; }
		public virtual void setLeftBorderColor(short color) { style.LeftBorderColor = color; }
		public virtual void setRightBorderColor(short color) { style.RightBorderColor = color; }
	}
}
