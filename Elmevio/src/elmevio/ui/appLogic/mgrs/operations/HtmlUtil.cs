/*
 * Writes an HTML page to disk and puts its images and rendered charts in a sibling directory.
 * generateHtml writes the page text first. The asset directory is created only when the page has
 * at least one image or chart. The page's images are saved before its charts. Each step returns an
 * HtmlResult; generateHtml turns the first error into the matching HtmlDetailResult and stops
 * there. A result that is neither OK nor error is thrown through Err.errM.
 */
using System;
using System.Windows.Forms;
using schema.runtime.datatypes;
using ocean.common;
using ocean.fileaccess;
using elmevio.logic.intf.appliers;
using elmevio.logic.intf;
using elmevio.renderschema;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.appLogic.mgrs.types;
namespace elmevio.ui.appLogic.mgrs.operations{
	public class HtmlUtil {
		
		/// <summary>
		/// Drops the extension from the page's file name and appends "_files". For example
		/// "report.html" gives "report_files", "a.b.html" gives "a.b_files" because only the last
		/// dot counts, and "report" gives "report_files".
		/// </summary>
		public static string getHtmlImageDir(elmevio.logic.intf.appliers.FSPath htmlPath) 
		{
			System.String fileName = new java.io.File(htmlPath.getPath().ToString()).getName();ocean.common.Err.errN(fileName);
			int i = fileName.LastIndexOf(".".ToString());
			if (i != -1){
				fileName = fileName.Substring(0, (i - (0)));
			}
			System.String imgsDirName = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append(fileName).Append("_").ToString()).Append("files").ToString();
			return imgsDirName;
		}
		
		public static HtmlDetailResult generateHtml(elmevio.renderschema.HTMLPage htmlPage, ChartFactory chartFactory, elmevio.logic.intf.appliers.FSPath htmlPath, string imgsDirName, elmevio.logic.intf.FontMS fms) {
			java.io.File outFile = new java.io.File(htmlPath.getPath().ToString());
			// The page file is written before any asset. When a later asset step fails, the HTML
			// file stays on disk.
			elmevio.ui.appLogic.mgrs.types.HtmlResult htmlResult = saveFile(htmlPage.getContent(), outFile);
			java.io.File imgsDir;
			System.String dirPath;
			if (htmlResult.isOK()) {
				// A page with no images and no charts needs no directory, so generateHtml reports
				// OK after writing the file alone.
				if (containsExternalFiles(htmlPage)) {
					imgsDir = tryEnsureImgsDirExists(outFile, imgsDirName);
					if (imgsDir == null) {
						// This path is built only for the error message and names the directory
						// that could not be created.
						dirPath = new java.io.File(outFile.getParent(), imgsDirName).ToString();
						dirPath = dirPath == null ? "" : dirPath;
						return HtmlDetailResult.createDirCreateError(dirPath);
					}
					HtmlResult imagesResult = saveImages(htmlPage.getImages(), imgsDir);
					if (!imagesResult.isOK()) {
						if (imagesResult.isError()) {
							return HtmlDetailResult.createImageSaveError(imagesResult.asError());
						}
						// HtmlResult is expected to be either OK or error. Any other state is
						// treated as a broken invariant and thrown, not reported.
						throw ocean.common.Err.errM(imagesResult);
					}
					HtmlResult chartsResult = saveCharts(htmlPage.getCharts(), chartFactory, imgsDir, fms);
					if (!chartsResult.isOK()) {
						if (chartsResult.isError()) {
							return HtmlDetailResult.createChartSaveError(chartsResult.asError());
						}
						throw ocean.common.Err.errM(chartsResult);
					}
				}
			}
			else if (htmlResult.isError()) {
				return HtmlDetailResult.createFileSaveError(htmlResult.asError());
			}
			else {
				throw ocean.common.Err.errM(htmlResult);
			}
			return HtmlDetailResult.createOK();
		}
		
		/// <summary>
		/// True when either the image list or the chart list is non-empty.
		/// </summary>
		private static bool containsExternalFiles(elmevio.renderschema.HTMLPage htmlPage) {
			bool b;
			if (htmlPage.getImages().size() <= 0 && htmlPage.getCharts().size() <= 0) {
				b = false;
			}else {
				b = true;
			}
			bool internalImages = b;
			return internalImages;
		}
		
		/// <summary>
		/// Each chart is rendered through chartFactory with fms and saved under its own name in
		/// imgsDir. Saving stops at the first failure, and files already written stay in place.
		/// </summary>
		private static HtmlResult saveCharts(HTMLCharts charts, ChartFactory chartFactory, java.io.File imgsDir, elmevio.logic.intf.FontMS fms) {
			for (int I = 0; I < charts.size(); I++) {
				elmevio.renderschema.HTMLChart chart = charts.get(I);
				SchemaBinary chartData = chartFactory.renderAsBlob(chart.getChart(), fms);
				HtmlResult saveImageResult = saveImage(chartData, new java.io.File(imgsDir, chart.getName()));
				if (saveImageResult.isOK()) {
					continue;
				}
				else if (saveImageResult.isError()) {
					return saveImageResult;
				}
				else {
					throw ocean.common.Err.errM(saveImageResult);
				}
			}
			return HtmlResult.createOK();
		}
		
		/// <summary>
		/// Writes each image's bytes to imgsDir under the image's name, in list order. On the first
		/// error it returns that error, and files already written stay in place.
		/// </summary>
		private static HtmlResult saveImages(HTMLImages images, java.io.File imgsDir) {
			for (int I = 0; I < images.size(); I++) {
				elmevio.renderschema.HTMLImage image = images.get(I);
				HtmlResult saveImageResult = saveImage(image.getData(), new java.io.File(imgsDir, image.getName()));
				if (saveImageResult.isOK()) {
					continue;
				}
				else if (saveImageResult.isError()) {
					return saveImageResult;
				}
				else {
					throw ocean.common.Err.errM(saveImageResult);
				}
			}
			return HtmlResult.createOK();
		}
		
		/// <summary>
		/// Reuses an existing directory. It returns null when the path exists as a plain file or
		/// when mkdir fails. mkdir creates a single level, so it relies on the parent directory,
		/// where the HTML file was just written.
		/// </summary>
		private static java.io.File tryEnsureImgsDirExists(java.io.File outFile, string imgsDirName) {
			System.String dirPath = outFile.getParent();
			ocean.common.Err.errN(dirPath);
			java.io.File parentDir = new java.io.File(dirPath);
			java.io.File imgsDir = new java.io.File(parentDir, imgsDirName);
			if (!imgsDir.isDirectory()) {
				if (imgsDir.exists() || !imgsDir.mkdir()) {
					return null;
				}
			}
			return imgsDir;
		}
		
		private static HtmlResult saveImage(SchemaBinary data, java.io.File file) {
			FileOutStreamOption fileStreamOption = ocean.fileaccess.FileStreamManager.getFileOutStreamOption(file);
			java.io.FileOutputStream outputStream;
			if (fileStreamOption.isFileOutputStream()) {
				outputStream = fileStreamOption.asFileOutputStream();
				try {
					outputStream.write(data.get());
					outputStream.close();
				}
				catch (java.io.IOException req) {
					req.printStackTrace();
					// The error text is the file path, a space, then the IO message, so the caller
					// can tell which asset failed.
					return HtmlResult.createError(new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append(file).Append(" ").ToString()).Append(req.getMessage()).ToString());
				}
			}
			else if (fileStreamOption.isError()) {
				return HtmlResult.createError(fileStreamOption.asError());
			}
			else {
				throw ocean.common.Err.errM(fileStreamOption);
			}
			return HtmlResult.createOK();
		}
		
		/// <summary>
		/// Writes the page text to outFile as UTF-8 through a buffered writer.
		/// </summary>
		private static HtmlResult saveFile(string html, java.io.File outFile) {
			FileOutStreamOption fileStreamOption = ocean.fileaccess.FileStreamManager.getFileOutStreamOption(outFile);
			java.io.FileOutputStream outputStream = null;
			if (fileStreamOption.isFileOutputStream()) {
				outputStream = fileStreamOption.asFileOutputStream();
			}
			else if (fileStreamOption.isError()) {
				return HtmlResult.createError(fileStreamOption.asError());
			}
			else {
				throw ocean.common.Err.errM(fileStreamOption);
			}
			try {
				java.io.BufferedWriter fileWriter = new java.io.BufferedWriter(ocean.common.FileWriter.createUTF8Writer(outputStream));
				fileWriter.write(html);
				fileWriter.close();
			}
			catch (java.io.IOException req) {
				System.String errorMessage = req.getMessage();
				// An IO exception with no message still gives an error result, with an empty
				// string as its text.
				return HtmlResult.createError(errorMessage == null ? "" : errorMessage);
			}
			return HtmlResult.createOK();

		}
	}
}
