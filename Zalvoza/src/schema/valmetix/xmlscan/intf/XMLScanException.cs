/*
 * Runtime exception type for the XML scanning side, with four constructors taking an optional
 * message and cause that are passed on to BaseRuntimeException.
 */
using ocean.common;

namespace schema.valmetix.xmlscan.intf
{
    public class XMLScanException : BaseRuntimeException
    {
        public XMLScanException()
        {
        }

        public XMLScanException(System.String message) : base(message)
        {
        }

        public XMLScanException(java.lang.Throwable cause) : base(cause)
        {
        }

        public XMLScanException(System.String message, java.lang.Throwable cause) : base(message, cause)
        {
        }
    }
}
