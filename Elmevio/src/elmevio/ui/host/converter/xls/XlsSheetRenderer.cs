/*
 * Renders a tree of convert cells into a spreadsheet in one of two ways. renderSheet builds an
 * in-memory HSSF workbook with POI and writes it to a file, while showSheet drives Excel through
 * COM interop and leaves it visible. Both start tryProcessCell at the root, and the useExcel flag
 * picks the text and border branch. A shared zero-based cursor (currRow, currCol) marks the
 * top-left corner of the current slot. Grids restore it after every cell and advance it by schema
 * widths and row heights. Border info is carried per column slot from one grid row to the next, so
 * rows marked as detail can copy the frame drawn for an earlier row.
 */
using System;

using java.io;

using Microsoft.Office.Interop.Excel;

using Microsoft.Win32;

using elmevio.convertschema;

using elmevio.ui.appLogic.intf.converter.xls;

using ocean.common;
using ocean.fileaccess;

using org.apache.poi.hssf.usermodel;
using org.apache.poi.hssf.util;


namespace elmevio.ui.host.converter.xls {
        public class XlsSheetRenderer : XlsSheetRendererIntf {
	   /// <summary>
	   /// Name given to the single sheet on both the HSSF and the Excel path.
	   /// </summary>
	   private static readonly string sheetName="ElmeVio";
	    
	       /// <summary>
	       /// COM objects that exist only during showSheet and are released in its finally block.
	       /// </summary>
	       private Application oXL;
           private Workbook oWB;
           private Worksheet oWS;

	    /// <summary>
	    /// Set by renderSheet before rendering; tryGetCell and tryGetCellStyle depend on them.
	    /// </summary>
	    private HSSFSheet wsOrNull=null;
            private HSSFWorkbook wbOrNull=null;
                
            /// <summary>
            /// Style cell (0,0) had before rendering; tryGetCellStyle compares against it to decide
            /// when a cell needs a style of its own.
            /// </summary>
            private HSSFCellStyle defaultStyleOrNull=null;
		
            /// <summary>
            /// Selects the Excel branches in tryProcessCell; set to true only inside showSheet.
            /// </summary>
            private bool useExcel=false;
            
            /// <summary>
            /// Zero-based cursor of the current slot's top-left corner; the Excel path adds 1 for
            /// Excel's one-based Cells.
            /// </summary>
            private short currCol=0,currRow=0;
            
            public XlsResult renderSheet(ConvertCell xlsCellOrNull,string filename) {
                HSSFWorkbook wb=new HSSFWorkbook();
                wbOrNull=wb;
                
                HSSFSheet s=wb.createSheet(sheetName);
                Err.errN(s);
                wsOrNull=s;
                
                // Must run after wsOrNull is set and before render, so the captured style is
                // untouched by any border.
                defaultStyleOrNull=tryGetDefaultCellStyle();
                Err.errN(defaultStyleOrNull);
                
                // Resetting the cursor and flag keeps an earlier render on this instance from
                // shifting this one or sending it down the Excel branch.
                currCol=0;
                currRow=0;
                useExcel=false;
			
                Err.errN(xlsCellOrNull);
                render(xlsCellOrNull);
                
                // The option is either an output stream or an error message; any other kind
                // throws.
                FileOutStreamOption opt =FileStreamManager.getFileOutStreamOption(filename);
                if (opt.isFileOutputStream()) {    
                    FileOutputStream s1 =opt.asFileOutputStream();
                
                    // A failed write becomes an error result carrying the exception message (empty
                    // when null), and the stream is closed in every case.
                    try {
                        wb.write(s1);
                    } catch(System.Exception e) {
                        string msg=e.Message;
                        msg=msg==null?"":msg;
                        return XlsResult.createError(msg);
                    }finally {
                        s1.close();
                    }
                } else if (opt.isError()) {
                    return XlsResult.createError(opt.asError());
                } else {
                    throw Err.errM(this);
                }
                // OK is reached only after the workbook was written.
                return XlsResult.createOK();
            }
            
            /// <summary>
            /// Always throws; no byte form of the sheet is produced.
            /// </summary>
            public sbyte[] getSheet(ConvertCell xlsCell) {
                throw Err.err("Not implemented");
            }
            
            /// <summary>
            /// Excel stays hidden while the sheet is filled and is made visible only after
            /// rendering finishes. Rendering starts with height and width 0, so on this path no
            /// border is drawn for the root grid.
            /// </summary>
            public void showSheet(ConvertCell xlsCell) {
               try {
                   oXL = new ApplicationClass();
                   oXL.Visible = false;
    
                   oWB = oXL.Workbooks.Add("");
                   oWS = (Worksheet)oWB.ActiveSheet;
                   oWS.Name=sheetName;

		   currRow=0;
		   currCol=0;
		   
		   useExcel=true;
		   tryProcessCell(xlsCell,0,0,null);
		   oXL.Visible = true;
		   // The flag is only reset on success. If rendering throws, useExcel stays true until
		   // renderSheet resets it.
		   useExcel=false;
               } catch (System.Exception e) {
                   throw e;
               } finally {
                   // Each COM wrapper is released until its count reaches zero and its field is
                   // nulled. The forced collection and finalizer wait that follow let any
                   // remaining wrappers from this call be finalized.
                   if (oWS!=null) {
                   do {
                   } while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oWS) > 0);
                   oWS=null;
                   }
                   if (oWB!=null) {
                   do {
                   } while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oWB) > 0);
                   oWB=null;
                   }
                   if (oXL!=null) {
                   do {
                   } while (System.Runtime.InteropServices.Marshal.ReleaseComObject(oXL) > 0);
                   oXL=null;
                   }

                   GC.Collect();
                   GC.WaitForPendingFinalizers();

               }
            }
		
            /* Private methods */
            private void render(ConvertCell baseCell) {
                // Height and width 0 make tryApplyStyle size the root grid from its own extent.
                tryProcessCell(baseCell,0,0,null);
            }
		
	    /// <summary>
	    /// Handles one cell at the cursor without moving it; rowHeight and colWidth give the size
	    /// of the slot the cell fills in its parent (0 for the root). A paragraph appends its text
	    /// and passes the incoming border info through unchanged. A grid gets its border first and
	    /// then its contents, and it returns the info from the border step, which the caller stores
	    /// for this column slot.
	    /// </summary>
	    private ConvertBorderInfo tryProcessCell(ConvertCell cell,int rowHeight,int colWidth,ConvertBorderInfo borderInfoOrNull) {
                        ConvertCellContent contents=cell.getContent();
                        if (contents.isPar()) {
                                if (useExcel) {
				    processTextExcel(contents.asPar());
				} else {
				   processText(contents.asPar());
				}
				return borderInfoOrNull;
                        } else if (contents.isGrid()) {
			    ConvertBorderInfo retborderInfo=borderInfoOrNull;
			    
			    if (useExcel) {
				// The root grid, reached with 0 and 0, gets no frame here and keeps the incoming
				// info.
				if (rowHeight>0 && colWidth>0) {
				    retborderInfo=tryApplyStyleExcel(cell,rowHeight,colWidth,borderInfoOrNull);
				}
			    } else {
                              retborderInfo=tryApplyStyle(cell,rowHeight,colWidth,borderInfoOrNull);
			    }
                            // The style step does not move the cursor, so the contents start at
                            // the same corner the frame was drawn from.
                            processGrid(contents.asGrid());
			    return retborderInfo;
                        } else {
                                throw Err.errM(cell);
                        }
                }
                
                /// <summary>
                /// Frames a height × width block starting at the cursor. Example: cursor row 2,
                /// column 3, height 2 and width 4 covers Cells[3,4] through Cells[4,7].
                /// </summary>
                private ConvertBorderInfo tryApplyStyleExcel(ConvertCell cell,int height,int width,ConvertBorderInfo cbiOrNull) {
		    object objBeginCell=oWS.Cells[currRow+1,currCol+1];
		    object objEndCell=oWS.Cells[currRow+height,currCol+width];
                    Range effectiveRange = oWS.get_Range(objBeginCell, objEndCell);

                    ConvertBorderType borderTypeOrNull=cell.getBorder();
                    ConvertCellBorder borderOrNull;
                    // A non-border type reuses the border remembered for this column slot, which
                    // must then be present.
                    if (borderTypeOrNull.isBorder()) {
                        borderOrNull=borderTypeOrNull.asBorder();
                    } else {
                        Err.errN(cbiOrNull);
                        borderOrNull=cbiOrNull.getBorder();
                    }
                    
                    // Each edge gets its weight and line style from the line. The colour is set
                    // only for an explicit colour, parsed from its HTML form and converted to the
                    // OLE value Excel takes; otherwise the edge colour is left as it was.
                    ConvertColor color=borderOrNull.getTop().getColor();
                    effectiveRange.Borders[XlBordersIndex.xlEdgeTop].Weight = getBorderWeight(borderOrNull.getTop());
                    effectiveRange.Borders[XlBordersIndex.xlEdgeTop].LineStyle = getLineStyle(borderOrNull.getTop());
                    if (color.isColor()) {
                        effectiveRange.Borders[XlBordersIndex.xlEdgeTop].Color =System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(color.asColor()));
                    }

                    color=borderOrNull.getLeft().getColor();
		    effectiveRange.Borders[XlBordersIndex.xlEdgeLeft].Weight = getBorderWeight(borderOrNull.getLeft());
                    effectiveRange.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = getLineStyle(borderOrNull.getLeft());
                    if (color.isColor()) {
                        effectiveRange.Borders[XlBordersIndex.xlEdgeLeft].Color =System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(color.asColor()));
                    }
                   
                    color=borderOrNull.getBottom().getColor();
		    effectiveRange.Borders[XlBordersIndex.xlEdgeBottom].Weight = getBorderWeight(borderOrNull.getBottom());
                    effectiveRange.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = getLineStyle(borderOrNull.getBottom());
                    if (color.isColor()) {
                        effectiveRange.Borders[XlBordersIndex.xlEdgeBottom].Color =System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(color.asColor()));
                    }
                    
                    color=borderOrNull.getRight().getColor();
		    effectiveRange.Borders[XlBordersIndex.xlEdgeRight].Weight = getBorderWeight(borderOrNull.getRight());
                    effectiveRange.Borders[XlBordersIndex.xlEdgeRight].LineStyle = getLineStyle(borderOrNull.getRight());
                    if (color.isColor()) {
                        effectiveRange.Borders[XlBordersIndex.xlEdgeRight].Color =System.Drawing.ColorTranslator.ToOle(System.Drawing.ColorTranslator.FromHtml(color.asColor()));
                    }
                    
                    // The stored row is one-based here, unlike the zero-based row from the HSSF
                    // path; this path reads back only the border.
                    return ConvertBorderInfo.create(currRow+1,height,borderOrNull);
                }
                
                /// <summary>
                /// Grows the frame to fill the slot: width and height are each the larger of the
                /// grid's own extent and the slot size. Example: a grid 2 columns by 3 rows in a
                /// slot 4 wide and 2 high is framed as 4 by 3.
                /// </summary>
                private ConvertBorderInfo tryApplyStyle(ConvertCell xlsCell,int rowHeight,int colWidth,ConvertBorderInfo borderInfoOrNull) {
                     ConvertCellContent content=xlsCell.getContent();
                     if (content.isPar()) {
                             return borderInfoOrNull;
                     } else if (content.isGrid()) {
                        int w=XlsRenderHelper.getCellDiscreteWidth(xlsCell);
			int h=XlsRenderHelper.getTotalDiscreteRows(xlsCell);
                        
			if (h<rowHeight) {
			             h=rowHeight;
                        }
                        if (w<colWidth) {
                                w=colWidth;
                        }
			
			return tryApplyStyle(xlsCell.getBorder(),currRow,currCol,h,w,borderInfoOrNull);
                     } else {
                             throw Err.errM(content);
                     }
                }
                
                /// <summary>
                /// An explicit border draws each non-empty edge of the h × w rectangle at (row,
                /// col): top along row, bottom along row + h - 1, left down col, and right down col
                /// + w - 1. For h 3 and w 2 at (0,0), the top touches (0,0) and (0,1), and the
                /// right side runs from (0,1) to (2,1). Corner cells collect two edges on one
                /// style, because tryGetCellStyle returns a cell's own style once it differs from
                /// the default.
                /// </summary>
                private ConvertBorderInfo tryApplyStyle(ConvertBorderType borderType,int row,int col,int h,int w,ConvertBorderInfo borderInfoOrNull) {
                        if (borderType.isDetail()) {
                           return tryApplyStyleInDetails(row,col,h,w,borderInfoOrNull);
                        } else if (borderType.isBorder()) {
                            ConvertCellBorder border=borderType.asBorder();
			     
			    if (!(XlsRenderHelper.emptyLine(border.getTop()))) {
				for (int i=0;i<w;i++) {
                              		HSSFCell cell1=this.tryGetCell((int)row,(short)(col+i));
                              		Err.errN(cell1);
                              		HSSFCellStyle style=this.tryGetCellStyle(cell1);
                              		Err.errN(style);
                               
                              		this.addBorderToCellStyle(border,ConvertBorderPos.createTop(),style);
                        	}
			    }
			
			    if (!(XlsRenderHelper.emptyLine(border.getBottom()))) {

                        	int r=row+h-1;
                        	for (int i=0;i<w;i++) {
                              		HSSFCell cell1=this.tryGetCell((int)r,(short)(col+i));
                              		Err.errN(cell1);
                              		HSSFCellStyle style=this.tryGetCellStyle(cell1);
                              		Err.errN(style);
                               
                              		this.addBorderToCellStyle(border,ConvertBorderPos.createBottom(),style);
                        	}
			    }			
			
			    if (!(XlsRenderHelper.emptyLine(border.getLeft()))) {
                        	for (int i=0;i<h;i++) {
                              		HSSFCell cell1=this.tryGetCell(row+i,(short)col);
                              		Err.errN(cell1);
                              		HSSFCellStyle style=this.tryGetCellStyle(cell1);
                              		Err.errN(style);
                               
                              		this.addBorderToCellStyle(border,ConvertBorderPos.createLeft(),style);
                        	}
			    }
			
			    if (!(XlsRenderHelper.emptyLine(border.getRight()))) {

                        	short c=(short)(col+w-1);
                        	for (int i=0;i<h;i++) {
                              		HSSFCell cell1=this.tryGetCell(row+i,(short)c);
                              		Err.errN(cell1);
                              		HSSFCellStyle style=this.tryGetCellStyle(cell1);
                              		Err.errN(style);
                               
                              		this.addBorderToCellStyle(border,ConvertBorderPos.createRight(),style);
                        	}
			    }
                        
                        // The info records where this frame sits, so a detail row below in the
                        // same slot can copy it.
                        return ConvertBorderInfo.create(row,h,border);
                       } else {
                               throw Err.errM(borderType);
                       }
                }
                
                /// <summary>
                /// Copies the frame drawn for an earlier row in this column slot onto the current
                /// block instead of drawing it. Sources and destinations share columns because
                /// every grid row restarts at the same column, and slot i advances by the same
                /// schema widths.
                /// </summary>
                private ConvertBorderInfo tryApplyStyleInDetails(int row,int col,int h,int w,ConvertBorderInfo biOrNull) {
                    ConvertBorderInfo bi=biOrNull;
                    Err.errN(bi);
                    // With different heights the stored rows cannot be matched cell for cell, so
                    // the remembered border is drawn explicitly instead.
                    if (bi.getH()!=h) {
                        // Safety
                        return this.tryApplyStyle(ConvertBorderType.createBorder(bi.getBorder()),row,col,h,w,bi);
                    }
                    
                    // Side columns copy only interior rows 1 to h - 2 (for h 3, only row 1), while
                    // the top and bottom loops cover the corners. With h 1 or 2 both side loops do
                    // nothing.
                    for (int i=1; i<(h-1);i++) {
                        HSSFCell srcCell=tryGetCell(bi.getRow()+i,(short)col);
                        Err.errN(srcCell);
                          HSSFCell dstCell=tryGetCell(row+i,(short)(col));
                        Err.errN(dstCell);
                        
                        HSSFCellStyle style=srcCell.getCellStyle();
                        Err.errN(style);
                        dstCell.setCellStyle(style);
                    }
                    
                    short newCol=(short)(col+w-1);
                    for (int i=1; i<(h-1);i++) {
                        HSSFCell srcCell=tryGetCell(bi.getRow()+i,newCol);
                        Err.errN(srcCell);
                          HSSFCell dstCell=tryGetCell(row+i,newCol);
                        Err.errN(dstCell);
                        
                        HSSFCellStyle style=srcCell.getCellStyle();
                        Err.errN(style);
                        dstCell.setCellStyle(style);
                    }
                    
                    for (int i=0; i<(w);i++) {
                        HSSFCell srcCell=tryGetCell(bi.getRow(),(short)(col+i));
                        Err.errN(srcCell);
                          HSSFCell dstCell=tryGetCell(row,(short)(col+i));
                        Err.errN(dstCell);
                        
                        HSSFCellStyle style=srcCell.getCellStyle();
                        Err.errN(style);
                        dstCell.setCellStyle(style);
                    }
                    // bi.getH() equals h here because of the check above, so both values name the
                    // last row of their block.
                    int bottomRowA=row+h-1;
                    int bottomRowB=bi.getRow()+bi.getH()-1;
                    for (int i=0; i<(w);i++) {
                        HSSFCell srcCell=tryGetCell(bottomRowB,(short)(col+i));
                        Err.errN(srcCell);
                          HSSFCell dstCell=tryGetCell(bottomRowA,(short)(col+i));
                        Err.errN(dstCell);
                        
                        HSSFCellStyle style=srcCell.getCellStyle();
                        Err.errN(style);
                        dstCell.setCellStyle(style);
                    }
                    // Returning the original info keeps the first drawn block as the source for
                    // every later detail row in this slot.
                    return bi;
                }
                
                /// <summary>
                /// Returns a style the caller may add borders to. If the cell's style matches the
                /// captured default in its borders, a new workbook style is created and assigned,
                /// so border setters never edit the default. Otherwise the cell's existing style is
                /// kept, letting edges accumulate at corners.
                /// </summary>
                private HSSFCellStyle tryGetCellStyle(HSSFCell cellOrNull) {
                    Err.errN(cellOrNull);
                    HSSFCellStyle retStyle=cellOrNull.getCellStyle();
                    if (XlsRenderHelper.styleEquals(retStyle,defaultStyleOrNull)) {
                        HSSFWorkbook wb=wbOrNull;
                        Err.errN(wb);
                        retStyle=wb.createCellStyle();
                    }
                    
                    cellOrNull.setCellStyle(retStyle);
                    return retStyle;
                }
                
                /// <summary>
                /// Sets the line code for the chosen edge, then its colour. A transparent colour
                /// returns with the colour untouched, and an explicit colour maps to the nearest
                /// palette index. Any other colour kind or position throws.
                /// </summary>
                private void addBorderToCellStyle(ConvertCellBorder border,ConvertBorderPos borderPos,HSSFCellStyle style) {
                        if (borderPos.isTop()) {
                               style.setBorderTop(XlsRenderHelper.createBorderLineStyle(border.getTop()));
                                ConvertColor color=border.getTop().getColor();
                                if (color.isTransparent()) {
                                        return;
                                } else if (color.isColor()) {
                                        style.setTopBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
                                } else {
                                        throw Err.errM(color);      
                                }                       
                            } else if (borderPos.isBottom()) {
                               style.setBorderBottom(XlsRenderHelper.createBorderLineStyle(border.getBottom()));
                                ConvertColor color=border.getBottom().getColor();
                                if (color.isTransparent()) {
                                        return;
                                } else if (color.isColor()) {
                                        style.setBottomBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
                                } else {
                                        throw Err.errM(color);      
                                } 
                            } else if (borderPos.isLeft()) {
                               style.setBorderLeft(XlsRenderHelper.createBorderLineStyle(border.getLeft()));
                                ConvertColor color=border.getLeft().getColor();
                                if (color.isTransparent()) {
                                        return;
                                } else if (color.isColor()) {
                                        style.setLeftBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
                                } else {
                                        throw Err.errM(color);      
                                } 
                            } else if (borderPos.isRight()) {
                               style.setBorderRight(XlsRenderHelper.createBorderLineStyle(border.getRight()));
                                ConvertColor color=border.getRight().getColor();
                                if (color.isTransparent()) {
                                        return;
                                } else if (color.isColor()) {
                                        style.setRightBorderColor(XlsColorHelper.getNearestIndex(color.asColor()));
                                } else {
                                        throw Err.errM(color);      
                                } 
                            } else {
                                   throw Err.errM(borderPos);
                            }
                }
                
                /// <summary>
                /// Appends to whatever the cell at the cursor already holds, so several paragraphs
                /// in one slot concatenate.
                /// </summary>
                private void processText(ConvertPar xlsPar) {
                    HSSFCell currCell=tryGetCell(currRow,currCol);
                    Err.errN(currCell);
                    addTextToCell(currCell,xlsPar.getText());
                }

		/// <summary>
		/// Excel cells are one-based, hence + 1; the cell's displayed Text is read and written back
		/// with the paragraph appended.
		/// </summary>
		private void processTextExcel(ConvertPar par) {
		    string val=(string)((Range)oWS.Cells[currRow+1,currCol+1]).Text;
		    oWS.Cells[currRow+1,currCol+1]=val+par.getText();
		}
		
                /// <summary>
                /// A grid without rows leaves the cursor unchanged. Otherwise each row starts at
                /// the grid's first column and is followed by a move down of the row's
                /// getDiscreteRowsNo, so the cursor ends below the grid at its starting column.
                /// </summary>
                private void processGrid(ConvertGrid grid) {
                    int noOfRows=grid.getRows().size();
                    if (noOfRows==0) {
                            return;
                    }
                    // The slot array is sized by the first row's cell count, and processGridRow
                    // indexes it by cell position, so later rows must not hold more cells than the
                    // first. Entries start null and carry each slot's border info down the rows.
                    int noOfCols=grid.getRows().get(0).getCells().size();
                    
                    //col -> col borders
                    ConvertBorderInfo[] borderInfos=new ConvertBorderInfo[noOfCols];
                    
                    short initialCol=this.currCol;
                    for (int i=0;i<noOfRows;i++) {
                            borderInfos=this.processGridRow(grid.getRows().get(i),
                                                            grid.getColSchema(),
                                                            borderInfos);
                                                            
                                this.currCol=initialCol;
                                this.advanceRows((short)grid.getRows().get(i).getDiscreteRowsNo());
                    }
                }
                
                /// <summary>
                /// Each cell receives the row's tallest cell height and its own schema width;
                /// afterwards the cursor is put back and moved right by that width. Example: widths
                /// 1 and 2 from column 0 place the cells at columns 0 and 1 and leave the cursor at
                /// column 3.
                /// </summary>
                private ConvertBorderInfo[] processGridRow(ConvertGridRow row,ColSchema colSchema,ConvertBorderInfo[] borderInfos) {
                        int noOfCols=row.getCells().size();
                    
                    short r=this.currRow;
                    for (int i=0;i<noOfCols;i++) {
                            short c=this.currCol;
                            
                            ConvertCell cell=row.getCells().get(i);
			    borderInfos[i]=tryProcessCell(cell,XlsRenderHelper.getRowDiscreteRows(row),colSchema.get(i),borderInfos[i]);
                            
                                // Restoring the cursor undoes any movement by a nested grid, so
                                // the next cell starts on the same row.
                                this.currCol=c;
                                this.currRow=r;
                            this.advanceCols((short)colSchema.get(i));
                    }
                    return borderInfos;
                }
                
                /// <summary>
                /// Reads the current value as text (numeric cells through double.ToString) and
                /// appends txt. The result is stored as a number when it is all digits, otherwise
                /// as UTF-16 text. Example: a numeric 12 plus '3' becomes the number 123, while 12
                /// plus 'a' becomes the string '12a'.
                /// </summary>
                private void addTextToCell(HSSFCell cell,string txt) {
                    string current=cell.getCellType()==HSSFCell.CELL_TYPE_NUMERIC
                        ? cell.getNumericCellValue().ToString()
                        : cell.getStringCellValue();
                    string s=current+txt;
                    if (XlsRenderHelper.isNumber(s)) {
                            double d=double.Parse(s);
                            cell.setCellValue(d);
                    } else {
                            cell.setEncoding((short)1 /* cell.ENCODING_UTF_16*/);
                            cell.setCellValue(s);
                    }
                }
                
                /// <summary>
                /// Get-or-create lookup: rows and cells are made on first use, so repeated calls
                /// return the same cell and its text and style accumulate.
                /// </summary>
                private HSSFCell tryGetCell(int r,short c) {
                    HSSFSheet ws=(HSSFSheet)wsOrNull;
                    Err.errN(ws);
                
                    HSSFRow row=ws.getRow(r);
                    if (row==null) {
                            row=ws.createRow(r);
                    }
                    return tryGetCell(row,c);
                }
                
                private HSSFCell tryGetCell(HSSFRow rowOrNull,short c) {
                    Err.errN(rowOrNull);
                    
                        HSSFCell cell=rowOrNull.getCell(c);
                    
                        if (cell==null) {
                                cell=rowOrNull.createCell(c);
                        }
                        
                        return cell;
                }
                
                private void advanceRows(short num) {
                    this.currRow+=num;
                }
                
                private void advanceCols(short num) {
                    this.currCol+=num;
                }
                
                /// <summary>
                /// Always true, since the POI path needs no external program.
                /// </summary>
                public bool isGenerateAvailable() {
                    return true;
                }
		
                /// <summary>
                /// Reports availability by whether an Excel.Application key exists under
                /// HKEY_CLASSES_ROOT.
                /// </summary>
                public bool isOpenAvailable() {
                    RegistryKey key= Registry.ClassesRoot.OpenSubKey("Excel.Application");
                    return key!=null;
                }
                
                /// <summary>
                /// Creates cell (0,0) as a side effect and returns the style it starts with, before
                /// any border is added.
                /// </summary>
                private HSSFCellStyle tryGetDefaultCellStyle() {
                    HSSFCell cell=tryGetCell(0,0);
                    Err.errN(cell);
                    
                    HSSFCellStyle style=cell.getCellStyle();
                    return style;
                }
		
	 /// <summary>
	 /// Same thickness bands as XlsRenderHelper.createBorderLineStyle: below 2 is thin, 2 to 3 is
	 /// medium, 4 or more is thick.
	 /// </summary>
	 private Microsoft.Office.Interop.Excel.XlBorderWeight getBorderWeight(ConvertBorderLine line) {
		if (line.getThickness()<2) {
			return Microsoft.Office.Interop.Excel.XlBorderWeight.xlThin;
		} else if (line.getThickness()<4) {
			return Microsoft.Office.Interop.Excel.XlBorderWeight.xlMedium;
		} else {
			return Microsoft.Office.Interop.Excel.XlBorderWeight.xlThick;
		}
	 }
	 
	 /// <summary>
	 /// A none style, or any unlisted style, gives no line rather than throwing as the HSSF path
	 /// does.
	 /// </summary>
	 private Microsoft.Office.Interop.Excel.XlLineStyle getLineStyle(ConvertBorderLine line) {
		if (line.getLineStyle().isDashed()) {
			return Microsoft.Office.Interop.Excel.XlLineStyle.xlDash;
		} else if (line.getLineStyle().isDotdash()) {
			return Microsoft.Office.Interop.Excel.XlLineStyle.xlDashDot;
		} else if (line.getLineStyle().isDotted()) {
			return Microsoft.Office.Interop.Excel.XlLineStyle.xlDot;
		} else if (line.getLineStyle().isSolid()) {
			return Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
		} else {
			return Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone;
		}
	 }
        }
}
