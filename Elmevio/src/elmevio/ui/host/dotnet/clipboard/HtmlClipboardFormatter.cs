/*
 * Wraps an HTML fragment in the Windows HTML clipboard header. The offsets are written as
 * ten-digit zero-padded numbers, so the header length is fixed before the offsets are known.
 */
using System;

namespace elmevio.ui.host.dotnet.clipboard
{
    public class HtmlClipboardFormatter
    {
        private const int numberSize = 10;

        /// <summary>
        /// Left-pads with zeros to ten digits, so 1234 becomes 0000001234; a number longer than ten
        /// digits throws.
        /// </summary>
        private static String fillWithZeros(long a)
        {
            String result = a.ToString();
            if (result.Length > HtmlClipboardFormatter.numberSize)
            {
				throw new System.Exception("HTML too large");
            }
            while (result.Length < HtmlClipboardFormatter.numberSize)
            {
                result = "0" + result;
            }
            return result;
        }

        private static String byteArrayToStringUsingDefaultANSICodePage(byte[] b)
        {
			char [] c = System.Text.Encoding.Default.GetChars(b);
			return new String(c);
        }


        /// <summary>
        /// StartHTML and EndHTML are -1, so only the fragment offsets are given. startFragment is
        /// the header length: 91 characters of fixed text plus two ten-digit numbers, which is 111.
        /// For 500 UTF-8 bytes of HTML, endFragment is 611.
        /// </summary>
        public static String format(String html)
        {
			byte[] utf8Bytes = System.Text.Encoding.UTF8.GetBytes(html);
			long byteCount = utf8Bytes.Length;
			// The body text is formed by decoding the UTF-8 bytes with the system default code
			// page, while the offsets use the UTF-8 byte count.
			String s = byteArrayToStringUsingDefaultANSICodePage(utf8Bytes);
			String result = "Version:0.9\r\nStartHTML:-1\r\nEndHTML:-1\r\nStartFragment:";
			long startFragment = (long)(result.Length + "\r\nEndFragment:".Length + "\r\n<!--StartFragment-->\r\n".Length + HtmlClipboardFormatter.numberSize*2);
			long endFragment = startFragment + byteCount;
			return string.Concat(new String[]
								 {
									 result, 
			                         HtmlClipboardFormatter.fillWithZeros(startFragment), 
			                         "\r\nEndFragment:", 
			                         HtmlClipboardFormatter.fillWithZeros(endFragment), 
			                         "\r\n<!--StartFragment-->\r\n", 
			                         s, 
			                         "<!--EndFragment-->"
								 });
        }
			

	}
}
