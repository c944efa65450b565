/*
 * Holds three public string constants that other code can use by name instead of repeating the
 * literals; the class keeps no state and does nothing else.
 */
namespace schema.valmetix.common
{
	public class Keywords
	{
		public const  string TAG_SCHEMA_BINARY = "smallblob";
		public const  string TAG_RECORD_ELEM = "elem";
		public const  string ATTR_RECORD_KEY = "key";
		public Keywords()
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
