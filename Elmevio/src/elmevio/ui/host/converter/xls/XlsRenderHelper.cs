/*
 * Static helpers for the HSSF sheet renderer. They measure convert cells in discrete sheet rows
 * and columns, map border lines to POI border codes, compare cell styles by their borders and test
 * whether text is all digits. Measurements recurse through nested grids: a paragraph counts as one
 * cell, and a grid counts as the sum of its column schema widths and of its rows' discrete row
 * counts. Unknown content kinds or line styles are not skipped; they end in a thrown error from
 * Err.errM.
 */
using elmevio.convertschema;
using ocean.common;

using org.apache.poi.hssf.usermodel;

namespace elmevio.ui.host.converter.xls {
        public class XlsRenderHelper {
		/// <summary>
		/// Width of a grid in sheet columns, as the sum of every schema entry. For example, widths
		/// 1, 2 and 3 give 6, and an empty schema gives 0.
		/// </summary>
		private static int getTotalDiscreteCols(ColSchema colSchema) {
                        int rc=0;
                        for (int i=0;i<colSchema.size();i++) {
                                rc+=colSchema.get(i);
                        }
                        return rc;
                }
		
		/// <summary>
		/// Height in sheet rows: 1 for a paragraph, otherwise the sum of each grid row's own
		/// getDiscreteRowsNo. A grid whose rows report 2 and 1 spans 3 rows, and a grid with no
		/// rows gives 0.
		/// </summary>
		public static int getTotalDiscreteRows(ConvertCell cell) {
			int rc=0;
			ConvertCellContent content=cell.getContent();
                        if (content.isPar()) {
                                rc=1;
                        } else if (content.isGrid()) {
                                ConvertGrid grid=content.asGrid();
                for (int i=0;i<grid.getRows().size();i++) {
                    rc+=grid.getRows().get(i).getDiscreteRowsNo();
                }
                        } else {
                                throw Err.errM(cell);
                        }
                        return rc;
                }
		
		/// <summary>
		/// Width counterpart of getTotalDiscreteRows: 1 for a paragraph, the schema sum for a grid.
		/// </summary>
		public static int getCellDiscreteWidth(ConvertCell cell) {
			
                        ConvertCellContent content=cell.getContent();
                        if (content.isPar()) {
                                return 1;
                        } else if (content.isGrid()) {
                                return getTotalDiscreteCols(content.asGrid().getColSchema());
                        } else {
				throw Err.errM(cell);
			}
                }
                
                /// <summary>
                /// Height of a grid row, taken as its tallest cell. For example, cells 1, 3 and 2
                /// rows high give 3, and a row with no cells gives 0. It measures the cells
                /// themselves rather than reading the row's getDiscreteRowsNo.
                /// </summary>
                public static int getRowDiscreteRows(ConvertGridRow row) {
                        int rc=0;
                        
			int noOfCells=row.getCells().size();
			for (int i=0;i<noOfCells;i++) {
				int localDiscreteRows=getTotalDiscreteRows(row.getCells().get(i));
				 if (rc<localDiscreteRows) {
					 rc=localDiscreteRows;
				 }
			}

                        return rc;
                }
                
                /// <summary>
                /// Picks a border code from three thickness bands: below 2, from 2 to 3, and 4 or
                /// more. In the first two bands the line style selects the code: thickness 3 dashed
                /// gives 8, thickness 1 dotted gives 7, and in the second band dotted gives the
                /// same code as solid. From 4 upward the style is not read and the result is always
                /// 5, even for a none style. A negative thickness falls in the first band.
                /// </summary>
                public static short createBorderLineStyle(ConvertBorderLine line) {
                        short thickness=0;
                        if (line.getThickness()<2) {
                                ConvertBorderLineStyle style=line.getLineStyle();
                                if (style.isNone()) {
                                        thickness=0;
                                } else if (style.isSolid()) {
                                         thickness=1;
                                } else if (style.isDotted()) {
                                        thickness=7;
                                } else if (style.isDashed()) {
                                        thickness=3;
                                } else if (style.isDotdash()) {
                                        thickness=9;
                                } else {
                                        throw Err.errM(style);
                                }
                        } else if (line.getThickness()<4) {
                                ConvertBorderLineStyle style=line.getLineStyle();
                                if (style.isNone()) {
                                        thickness=0;
                                } else if (style.isSolid()) {
                                         thickness=2;
                                } else if (style.isDotted()) {
                                        thickness=2;
                                } else if (style.isDashed()) {
                                        thickness=8;
                                } else if (style.isDotdash()) {
                                        thickness=10;
                                } else {
                                        throw Err.errM(style);
                                }                               
                        } else {
                                thickness=5;
                        }
                        return thickness;
                }
                
                /// <summary>
                /// Equality covers only the four border line codes and the four border colours;
                /// fonts, fills and formats are ignored. That is enough for the renderer to tell
                /// whether a cell still carries its default borders.
                /// </summary>
                public static bool styleEquals(HSSFCellStyle s1OrNull,HSSFCellStyle s2OrNull) {
                    Err.errN(s1OrNull);
                    Err.errN(s2OrNull);
                    return (s1OrNull.getBorderBottom() == s2OrNull.getBorderBottom() &&
                            s1OrNull.getBottomBorderColor() == s2OrNull.getBottomBorderColor() &&
                            s1OrNull.getBorderTop() == s2OrNull.getBorderTop() &&
                            s1OrNull.getTopBorderColor() == s2OrNull.getTopBorderColor() &&
                            s1OrNull.getBorderLeft() == s2OrNull.getBorderLeft() &&
                            s1OrNull.getLeftBorderColor() == s2OrNull.getLeftBorderColor() &&
                            s1OrNull.getBorderRight() == s2OrNull.getBorderRight() &&
                            s1OrNull.getRightBorderColor() == s2OrNull.getRightBorderColor());
                }
                
                /// <summary>
                /// True only for a non-empty string in which every character passes char.IsDigit.
                /// So '-1', '1.5' and ' 7' are rejected, and addTextToCell stores them as text.
                /// </summary>
                public static bool isNumber(string s) {
                        if (s.Length==0) {
                                return false;
                        }
                        for (int i=0;i<s.Length;i++) {
                                char c=s[i];
                                
                                if (!(char.IsDigit(c))) {
                                        return false;
                                }
                        }
                        return true;
                }
                
                /// <summary>
                /// Only a none style counts as empty, and thickness is not considered. A style
                /// outside the five known kinds throws.
                /// </summary>
                public static bool emptyLine(ConvertBorderLine line) {
                        ConvertBorderLineStyle style=line.getLineStyle();

                        if (style.isDashed()) {
                            return false;
                        } else if (style.isDotdash()) {
                            return false;
                        } else if (style.isDotted()) {
                            return false;
                        } else if (style.isSolid()) {
                            return false;
                        } else if (style.isNone()) {
                            return true;
                        } else {
                            throw Err.errM(style);
                        }
                }
                
        }
}
