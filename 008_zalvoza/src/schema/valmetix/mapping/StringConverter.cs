namespace schema.valmetix.mapping
{
	public class StringConverter
	{
		/// <summary>
		/// Text used for boolean values.
		/// </summary>
		private static readonly  string  TRUE;
		private static readonly  string  FALSE;
		/// <summary>
		/// Only string, int, double, bool and long values have a text form here; binary values and
		/// any other kind raise an error.
		/// </summary>
		public static  string convertToString(schema.runtime.accessors.types.SimpleVal  value)
		{
			string tmp;
			if (value.isString())
			{
				tmp = value.asString();
			}
			else if (value.isInt())
			{
				// Appending to an empty buffer turns the number into its decimal text.
				tmp = new java.lang.StringBuffer().append("").append(value.asInt()).ToString();
			}
			else if (value.isDouble())
			{
				tmp = new java.lang.StringBuffer().append("").append(value.asDouble()).ToString();
			}
			else if (value.isBool())
			{
				tmp = (value.asBool() ? TRUE : FALSE);
			}
			else if (value.isLong())
			{
				tmp = new java.lang.StringBuffer().append("").append(value.asLong()).ToString();
			}
			else
			{
				if (value.isBinary())
					throw ocean.common.Err.err();
				throw ocean.common.Err.err();
			}
			return tmp;
		}
		public  StringConverter()
		{
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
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
