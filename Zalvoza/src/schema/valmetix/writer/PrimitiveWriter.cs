/*
 * Writes a SchemaBinary's bytes as base64 content into an element body, rethrowing any IOException
 * as XmlIOException.
 */
using schema.valmetix.common;
using schema.runtime.datatypes;
using schema.valmetix.xmlout;

namespace schema.valmetix.writer
{
	public class PrimitiveWriter
	{
		public static void writeBinary(MyXmlOut.XmlBody @out, SchemaBinary obj)
		{
			try
			{
				java.io.InputStream byteArrayInputStream = new java.io.ByteArrayInputStream(obj.get());
				@out.writeBase64(byteArrayInputStream);
				byteArrayInputStream.close();
			}
			catch (java.io.IOException innerException)
			{
				throw new XmlIOException(innerException);
			}
		}
	}
}
