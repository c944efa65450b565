/*
 * Static entry points for a .NET host: opening the designer, building a printout from a report
 * definition file and a database connection, previewing or printing that printout in a dialog, and
 * writing it to PDF. A printout is prepared first and then passed to preview, print or
 * generatePDF. The preview and print paths build their own image set, component factories and font
 * metrics on every call and hand them to PrintAndPreview.
 */
using System.Windows.Forms;
using elmevio.odl.intf;

using System;
using elmevio.odl.intf.types.server;
using elmevio.odl_sql.sql.connection;
using elmevio.odl_xml.xml;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.converter.xls;
using elmevio.ui.appLogic.main;
using elmevio.ui.framework;
using elmevio.ui.host.dotnet.clipboard;
using elmevio.ui.host.dotnet.fmtr;
using elmevio.ui.host.dotnet.help;
using elmevio.ui.host.dotnet.intf;
using elmevio.ui.host.dotnet.mail;
using elmevio.ui.host.dotnet.sqldriver;
using elmevio.ui.host.dotnet.xml;
using elmevio.ui.host.resources;
using elmevio.ui.lang;
using elmevio.logic.intf;
using elmevio.ui.appLogic.appargs.types;
using elmevio.ui.compLib.@base;
using elmevio.ui.elmevioCompLib.@base;
using elmevio.ui.elmevioCompLib.dotnet.intf;
using elmevio.ui.appLogic.fmtr;
using elmevio.ui.appLogic.mgrs;
using elmevio.ui.appLogic.dialogs;
using ocean.common;
using java.io;
using elmevio.ui.appLogic.systempaths;
using elmevio.odl.intf.types;
using elmevio.ui.appLogic.intf.types;
using elmevio.ui.compLib.dotnet.intf;
using elmevio.ui.elmevioCompLib.types;
using elmevio.ui.host.dotnet.parser.css;
using elmevio.ui.host.dotnet.parser.html;
using elmevio.htmlparser;
using elmevio.htmlparser.urlreader.intf;
using elmevio.htmlparser.urlreader.impl;
using elmevio.pdfgenerator.elements;
using schema.runtime.accessors.traversers;
namespace elmevio.ui.host.dotnet.api
{
		public class ElmevioAPI
		{
		   /// <summary>
		   /// Opens the designer with no privilege group; the constructor itself builds and shows
		   /// the frame and opens the documents.
		   /// </summary>
		   public static DesignerComp runDesignerInFrame(byte [] grsDataOrNull, byte[] ufnDataOrNull, DesignerHandler handler, elmevio.ui.host.dotnet.api.DBConnection conn, Parameters pars, String langNameOrNull ) 
		   {
			  return new DesignerComp(grsDataOrNull,  ufnDataOrNull,  handler, conn,  pars, null, langNameOrNull);
		   }

			/// <summary>
			/// Creates a data source for the connection and lets UIIntf produce the print document
			/// with the query parameters. The data source is closed before returning, so the
			/// printout is used after the connection work is done. No ufn data and no privilege
			/// group are passed.
			/// </summary>
			public static Printout preparePrintout(File grsFile, DBConnection conn,  Form parentOrNull, String langNameOrNull, Parameters pars)
			{
				
				ODDLDataSource ds = Helpers.createDataSource(conn);
				Printout p = new Printout(UIIntf.preparePrintout(grsFile, ds, pars.getRSQueryArgs(), parentOrNull, langNameOrNull, null, null));
				ds.close();
				return p;
			}
		   
		   	/// <summary>
		   	/// Same as preparePrintout, but it forwards ufnOrNull and privilegeGroupOrNull. Its
		   	/// parameter order differs: pars comes before parentOrNull.
		   	/// </summary>
		   	public static Printout preparePrintoutWithPrivileges(File grsFile, DBConnection conn, Parameters pars, Form parentOrNull, String langNameOrNull, byte[] ufnOrNull, String privilegeGroupOrNull)
			{
				
				ODDLDataSource ds = Helpers.createDataSource(conn);
				Printout p = new Printout(UIIntf.preparePrintout(grsFile, ds, pars.getRSQueryArgs(), parentOrNull, langNameOrNull, ufnOrNull, privilegeGroupOrNull));
				ds.close();
				return p;
			}
			
			/// <summary>
			/// Shows the printout in a preview dialog owned by parent; the dictionary is passed
			/// through to both the dialog and the message box.
			/// </summary>
			public static void preview(Printout pdoc, String title,  Form parent, Dictionary dictionary)
			{
				FontMS fms = Helpers.createFontMS();
				ImageSet imageSet = createImageSet(); 
				CompsFactory cFactory = createCompsFactory(imageSet);
				ElmevioCompsFactory gFactory = WinFormsElmevioCompsFactory.createCompsFactory();
				ParentComp parentComp = new ParentComp(parent);
				PrintAndPreview.preview(pdoc, fms, cFactory, gFactory, parentComp, title, dictionary, imageSet);
			}

			/// <summary>
			/// Opens the print dialog for the printout; unlike preview, this path does not pass the
			/// image set on.
			/// </summary>
			public static void print(Printout pdoc, String title,  Form parent, Dictionary dictionary)
			{
				FontMS fms = Helpers.createFontMS();
				ImageSet imageSet = createImageSet(); 
				CompsFactory cFactory = createCompsFactory(imageSet);
				ElmevioCompsFactory gFactory = WinFormsElmevioCompsFactory.createCompsFactory();
				ParentComp parentComp = new ParentComp(parent);
				PrintAndPreview.print(pdoc, fms, cFactory, gFactory, parentComp, title, dictionary);
			}
		   
		   	/// <summary>
		   	/// Wraps the print document in a Document and writes it to the file's absolute path.
		   	/// </summary>
		   	public static void generatePDF(Printout pdoc, File outFile)
			{
				Document doc = new Document(pdoc.getPrintDoc());
				doc.generate(outFile.getAbsolutePath());
			}
			
			
			/// <summary>
			/// Gathers the image arrays, cursors, icons and application images from the resources
			/// into one ImageSet.
			/// </summary>
			private static ImageSet createImageSet()
			{
				System.Drawing.Image[] imgs = Images.getImages();
				System.Drawing.Image[] img32 = Images.getImages32x32();
				System.Windows.Forms.Cursor[] cursors = Images.getCursors();
				System.Drawing.Image[] appImgs = Images.getAppImages();
				ImageSet imageSet = FrameworkCreator.createImageSet(imgs, img32, cursors, Images.getIcons(), appImgs);
				return imageSet;
			}
			
			/// <summary>
			/// Creates a WinForms component factory with system font metrics, using the same
			/// arguments as DesignerComp's constructor.
			/// </summary>
			private static CompsFactory createCompsFactory(ImageSet imageSet)
			{
				FontsMetrics fMetrics = FmtrFactory.createSystemFontsMetrics();
				CompsFactory cFactory = WinFormsCompsFactory.createCompsFactory(imageSet, 1, fMetrics.getFontMS(65536));
				return cFactory;
			}
			
			
			
		}
}
