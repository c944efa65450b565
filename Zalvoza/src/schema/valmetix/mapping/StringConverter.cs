/*
 * Converts simple values to text and text back to simple values, writing booleans as "true" and
 * "false" in both directions. convertToString picks the form from the value's own kind.
 * tryConvertFromString takes the kind from a Java type hint and returns null for text it cannot
 * parse.
 */
namespace schema.valmetix.mapping
{
	public class StringConverter
	{
		private static readonly  string  TRUE;
		private static readonly  string  FALSE;
		public static  string convertToString(schema.runtime.accessors.types.SimpleVal  value)
		{
			string tmp;
			if (value.isString())
			{
				tmp = value.asString();
			}
			else if (value.isInt())
			{
				// Numbers go through java.lang.StringBuffer.append, so an int 42 becomes "42".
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
				// Binary values and any kind not listed above cannot become text here; both paths
				// throw through Err.err().
				if (value.isBinary())
					throw ocean.common.Err.err();
				throw ocean.common.Err.err();
			}
			return tmp;
		}
		/// <summary>
		/// Reads the text form written by convertToString back as the value the hint names; null
		/// when the text is no such value.
		/// </summary>
		public static  schema.runtime.accessors.types.SimpleVal tryConvertFromString(string data, schema.runtime.types.JavaSimpleTypeHint typeHint)
		{
			global::System.Globalization.CultureInfo culture = global::System.Globalization.CultureInfo.InvariantCulture;
			// Integers accept only digits with an optional leading sign. "-12" and "+12" parse,
			// while " 12", "1,000" and any value out of range give null.
			global::System.Globalization.NumberStyles integer = global::System.Globalization.NumberStyles.AllowLeadingSign;
			if (typeHint.isString())
			{
				return schema.runtime.accessors.types.SimpleVal.createString(data);
			}
			if (typeHint.isInt())
			{
				int i;
				return int.TryParse(data, integer, culture, out i) ? schema.runtime.accessors.types.SimpleVal.createInt(i) : null;
			}
			if (typeHint.isLong())
			{
				long l;
				return long.TryParse(data, integer, culture, out l) ? schema.runtime.accessors.types.SimpleVal.createLong(l) : null;
			}
			if (typeHint.isDouble())
			{
				double d;
				// Float allows surrounding white space, a sign, a decimal point and an exponent,
				// so "1.5E3" parses; the invariant culture fixes the decimal point as '.'.
				return double.TryParse(data, global::System.Globalization.NumberStyles.Float, culture, out d) ? schema.runtime.accessors.types.SimpleVal.createDouble(d) : null;
			}
			if (typeHint.isBoolean())
			{
				// Matching is exact and case-sensitive, so "True" gives null.
				if (data == TRUE)
					return schema.runtime.accessors.types.SimpleVal.createBool(true);
				if (data == FALSE)
					return schema.runtime.accessors.types.SimpleVal.createBool(false);
				return null;
			}
			throw ocean.common.Err.errM(typeHint);
		}
		static  StringConverter()
		{
			TRUE = "true";
			FALSE = "false";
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
