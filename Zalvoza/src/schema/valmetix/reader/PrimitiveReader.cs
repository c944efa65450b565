/*
 * Reads a binary value from an XML body by decoding its base64 text into memory and wrapping the
 * resulting bytes as a SchemaBinary.
 */
namespace schema.valmetix.reader
{
	[com.ms.vjsharp.cor.JavaFlags(32)]
	public class PrimitiveReader
	{
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;schema/valmetix/common/XmlIOException;")]
		public static  schema.runtime.datatypes.SchemaBinary readBinary(schema.valmetix.reader.MyXmlIn.XmlBody  @in)
		{
			schema.runtime.datatypes.SchemaBinary tmp;
			java.io.ByteArrayOutputStream  @out;
			@out =  new java.io.ByteArrayOutputStream();
			try
			{
				@in.readBase64(@out);
				tmp = schema.runtime.datatypes.SchemaBinary.create(@out.toByteArray());
				return tmp;
			}
			catch (java.io.IOException e)
			{
				throw new schema.valmetix.common.XmlIOException(e);
			}
		}
		[com.ms.vjsharp.cor.JavaFlags(0)]
		public  PrimitiveReader()
		{
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object o = base.MemberwiseClone();
			return o;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override  string ToString()
		{
			string s = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return s;
		}
	}
}
