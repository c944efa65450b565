/*
 * Immutable pair of an error text and the value it refers to. Both strings must be non-null at
 * creation and in each setter. Setters return a new instance instead of changing this one, so the
 * lazily cached hash stays valid. Equality compares both strings by content, and GetHashCode mixes
 * both into a value cached on first use.
 */
using System;
using System.Text;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.ui.appLogic.dialog.types
{
	public class InvalidString : ImmObject
	{
		private const int TYPE_HASH = -380380984;
		/// <summary>
		/// Cached hash, where zero means not yet computed. GetHashCode never stores zero, so the
		/// cache is filled once.
		/// </summary>
		private int hash = 0;
		private readonly string error;
		private readonly string value;
		private InvalidString(string error, string value)
		{
			this.error = error;
			this.value = value;
		}
		public static InvalidString create(string error, string value)
		{
            SchemaException.ensure((error != null));
            SchemaException.ensure((value != null));
            return new InvalidString(error, value);
		}
		public virtual string getError()
		{
			return error;
		}

		public virtual string getValue()
		{
			return value;
		}
		public virtual InvalidString setError(string error)
		{
            SchemaException.ensure((error != null));
			return new InvalidString(error, value);
		}

		public virtual InvalidString setValue(string value)
		{
            SchemaException.ensure((value != null));
			return new InvalidString(error, value);
		}
		public override bool Equals(object obj)
		{
			return ((obj is InvalidString) && eq((InvalidString) obj));
		}

		public virtual bool eq(InvalidString obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			// Identical references return true at once; otherwise both fields must match by string
			// content.
			return eqError(this, obj) && eqValue(this, obj);
		}
		private static bool eqError(InvalidString o1, InvalidString o2)
		{
			string s1 = o1.getError(), s2 = o2.getError();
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

		private static bool eqValue(InvalidString o1, InvalidString o2)
		{
			string s1 = o1.getValue(), s2 = o2.getValue();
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
			// For error "too long" and value "abc" this produces {error=too long, value=abc}.
			StringBuilder buffer = new StringBuilder();
			buffer.Append("{");

			buffer.Append("error=");
			buffer.Append(getError());
			buffer.Append(", ");

			buffer.Append("value=");
			buffer.Append(getValue());

			buffer.Append("}");
			return buffer.ToString();
		}
		public override int GetHashCode()
		{
			// Each field hash gets its own offset before the XOR, so equal error and value strings
			// do not cancel each other out. A computed zero is replaced by TYPE_HASH, which keeps
			// zero free as the not-yet-computed marker.
			if (hash == 0)
			{
				int result = TYPE_HASH;
				result ^= (error.GetHashCode() + -1608507720);
				result ^= (value.GetHashCode() + -1593319903);
				hash = (result != 0 ? result : TYPE_HASH);
			}
			return hash;
		}
        /// <summary>
        /// Hides the protected object method with a public one that returns a shallow copy, cached
        /// hash included.
        /// </summary>
        public new virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
	}
}
