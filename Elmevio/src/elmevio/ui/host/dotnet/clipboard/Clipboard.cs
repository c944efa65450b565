/*
 * Connects the application's clipboard interface to the Windows clipboard. Reading prefers the
 * application's own format, then HTML, then plain text, and returns null if none of them is
 * present. Writing puts text and HTML into one data object and afterwards stores the own format
 * separately through NativeClipboard under a named format. The own format is RSClipboard XML
 * encoded as UTF-8, and HTML read from the clipboard is parsed into HtmlData.
 */
using System;

using elmevio.reportschema;
using elmevio.reportschema.clipboard;
using elmevio.convertschema;
using elmevio.reportschema.@base;
using schema.valmetix;

using elmevio.htmlparser;
using elmevio.ui.host.dotnet.parser.html;
using elmevio.ui.host.dotnet.parser.css;
using elmevio.htmlparser.urlreader.intf;
using elmevio.htmlparser.urlreader.impl;
using ocean.common;
using schema.runtime.accessors.traversers;
using java.lang;
using Encoding = System.Text.Encoding;
using elmevio.logic.intf;
using System.Windows.Forms;
namespace elmevio.ui.host.dotnet.clipboard
{

   

    public class Clipboard : elmevio.logic.intf.Clipboard
    {

        public Clipboard()
        {
        }

        /// <summary>
        /// The data object is fetched first, but the own format is read through NativeClipboard,
        /// independent of that object.
        /// </summary>
        public ClipboardDataToPaste tryGetData()
        {
        System.Windows.Forms.IDataObject d = System.Windows.Forms.Clipboard.GetDataObject();
		
        RSClipboard clipboard = getOwnData();
			if (clipboard != null)
			{
				return ClipboardDataToPaste.createOwn(clipboard);
			}
			
			String htmlData = getHtmlData(d);
			if (htmlData != null)
			{
				return ClipboardDataToPaste.createHtml(parseHtml(htmlData));
			}
			
			String txtData = this.getTxtData(d);
			if (txtData != null)
			{
				return ClipboardDataToPaste.createTxt(txtData);
			}
        return null;
        }

		/// <summary>
		/// Turns the HTML string into bytes with three fixed leading bytes, copies them into a
		/// signed byte array for the parser and parses them with a URL reader. A null parse result
		/// becomes an exception rather than a null return.
		/// </summary>
		public static HtmlData parseHtml(String html)
		{
			HTMLParser htmlParser = new HTMLParser(new HTMLParserImpl(), new CSSParserImpl());
			URLReader urlReader = new URLReaderImpl();
			byte[] htmlBytes = getHtmlBytes(html); 
			
			sbyte[] htmlSBytes = new sbyte[htmlBytes.Length];
			// BlockCopy copies raw bits, so byte values above 127 become negative sbytes with the
			// same bit pattern.
			Buffer.BlockCopy(htmlBytes, 0, htmlSBytes, 0, htmlBytes.Length);
			
			HtmlData htmlData = htmlParser.tryParseHtml(htmlSBytes, urlReader);
			if (htmlData == null) { throw new java.lang.Exception(); }
			return htmlData;
		}




		/// <summary>
		/// Encodes with the system default code page and prepends the three bytes in preview, so
		/// the result is three bytes longer than the encoded text.
		/// </summary>
		private static byte[] getHtmlBytes(String html)
		{
			Encoding defaultEncoding = Encoding.Default;
			byte[] encodedBytes = defaultEncoding.GetBytes(html);
			byte[] preview = { 0xEF, 0xBB, 0xBF }; // 0xEF,0xBB,0xBF
			byte[] result = new byte[preview.Length + encodedBytes.Length];
			System.Array.Copy(preview, 0, result, 0, preview.Length);
			System.Array.Copy(encodedBytes, 0, result, preview.Length, encodedBytes.Length);

			return result;
		}





        /// <summary>
        /// Returns null when no text format is present; the read allows conversion from other
        /// formats.
        /// </summary>
        private String getTxtData(System.Windows.Forms.IDataObject d)
        {
            String txtData = null;
            if (d.GetDataPresent(System.Windows.Forms.DataFormats.Text))
            {
                txtData = (string)d.GetData("System.String", true);
            }
            return txtData;
        }

        private String getHtmlData(System.Windows.Forms.IDataObject d)
        {
            String txtData = null;
            if (d.GetDataPresent(System.Windows.Forms.DataFormats.Html))
            {
                txtData = (string)d.GetData(System.Windows.Forms.DataFormats.Html, true);
				
            }
            return txtData;
            
		}




		
		
        /// <summary>
        /// Returns null if the native clipboard has no data under the format name. Otherwise the
        /// bytes are decoded as UTF-8 and read as RSClipboard XML; a parse failure is not caught
        /// here.
        /// </summary>
        private RSClipboard getOwnData()
        {
            RSClipboard result = null;
            
            byte[] clipboardData = NativeClipboard.getClipboardData("JAVA_DATAFLAVOR:application/elmevio; class=java.io.InputStream");
            if(clipboardData == null)
            {
                return null;
            }
            
            
            String s = new System.Text.UTF8Encoding().GetString(clipboardData);
            RSClipboard.Constr c = RSClipboard.constructor();
             ValmeTix.readXMLString(s, RSClipboard.SCHEMA, "RSClipboard", c.asUntyped(), LengthConverter.CONVERTER_COL);
             result = c.dispose();   // O.K.


            return result;
        } 

        /// <summary>
        /// SetDataObject with true keeps the data on the clipboard after the program exits. The own
        /// format is written after that call, through a separate opening of the native clipboard.
        /// </summary>
        public void setData(RSClipboardData cdata)
        {
        System.Windows.Forms.DataObject dataObject = new System.Windows.Forms.DataObject();
		setTxtData(cdata.tryGetTxt(), dataObject);
		setHtmlData(cdata.tryGetHtml(), dataObject);		
		

		System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
		
		setOwnData(cdata.tryGetOwn());

        }


		private void setOwnData(RSClipboard own)
		{
			if (own != null)
			{
				String s = ValmeTix.writeXML(own, RSClipboard.SCHEMA, "RSClipboard", LengthConverter.CONVERTER_COL);
                NativeClipboard.setClipboardData("JAVA_DATAFLAVOR:application/elmevio; class=java.io.InputStream", new System.Text.UTF8Encoding().GetBytes(s));
			}
		}

        /// <summary>
        /// The HTML is wrapped in the clipboard header with fragment offsets before it is stored.
        /// </summary>
        private void setHtmlData(String html, DataObject dataObject)
        {
			if (html != null)
			{
				dataObject.SetData(System.Windows.Forms.DataFormats.Html, true, HtmlClipboardFormatter.format(html));
			}
        }

        private void setTxtData(String txt, DataObject dataObject)
        {
			if (txt != null)
			{
	            dataObject.SetData(System.Windows.Forms.DataFormats.Text, true, txt);
			}
        }


    }
}
