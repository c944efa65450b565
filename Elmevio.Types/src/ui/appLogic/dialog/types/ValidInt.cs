/*
 * Immutable pair of an int and a string, where the string must be non-null. The two are stored
 * independently: each setter returns a new instance with one field replaced and leaves this one
 * and its cached hash untouched. Equality needs both the number and the string content to match.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.dialog.types
{
	public class ValidInt : ImmObject
	{
		private const int TYPE_HASH = -1356651917;
		/// <summary>
		/// Cached hash, where zero marks not yet computed.
		/// </summary>
		private int hash = 0;
		private readonly int value;
		private readonly string strValue;
		private ValidInt(int value, string strValue)
		{
			this.value = value;
			this.strValue = strValue;
		}
		public static ValidInt create(int value, string strValue)
		{
            SchemaException.ensure((true));
            SchemaException.ensure((strValue != null));
            return new ValidInt(value, strValue);
		}

		public virtual int getValue()
		{
			return value;
		}

		public virtual string getStrValue()
		{
			return strValue;
		}

		public virtual ValidInt setValue(int value)
		{
            SchemaException.ensure((true));
			return new ValidInt(value, strValue);
		}

		public virtual ValidInt setStrValue(string strValue)
		{
            SchemaException.ensure((strValue != null));
			return new ValidInt(value, strValue);
		}
		public override bool Equals(object obj)
		{
			return ((obj is ValidInt) && eq((ValidInt) obj));
		}

		public virtual bool eq(ValidInt obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			return eqValue(this, obj) && eqStrValue(this, obj);
		}
		private static bool eqValue(ValidInt o1, ValidInt o2)
		{
			int i1 = o1.getValue(), i2 = o2.getValue();
			return (i1 == i2);
		}

		private static bool eqStrValue(ValidInt o1, ValidInt o2)
		{
			string s1 = o1.getStrValue(), s2 = o2.getStrValue();
			if (s1 == null)
			{
				if (s2 != null)
				{
					return false;
				}
			}
			else if (s2 == null || !(s1.Equals(s2)))
			{
				return false;
			}
			return true;
		}
		public override string ToString()
		{
			StringBuilder buffer = new StringBuilder();
			buffer.Append("{");

			buffer.Append("value=");
			// For value 42 and strValue "42" this yields {value=42, strValue=42}.
			buffer.Append(getValue());
			buffer.Append(", ");

			buffer.Append("strValue=");
			buffer.Append(getStrValue());

			buffer.Append("}");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int result = TYPE_HASH;
				// The int is offset and XORed in directly, and the string through its hash with a
				// different offset. A computed zero is replaced by TYPE_HASH so the cache check at
				// the top still works.
				result ^= (value + -1593319903);
				result ^= (strValue.GetHashCode() + 277696272);
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
        /// <summary>
        /// Public shallow copy that also copies the cached hash.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
