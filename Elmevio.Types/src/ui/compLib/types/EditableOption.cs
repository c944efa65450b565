/*
 * Models a value with two cases: a yes case carrying a non-null string, or a no case with nothing
 * attached. The case is stored as an int variant, 0 for yes and 1 for no, and the string is kept
 * in an object field. createYes builds a new instance on each call, while createNo hands out the
 * one shared instance made in the static constructor. Callers test with isYes or isNo before
 * calling asYes.
 */
namespace elmevio.ui.compLib.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EditableOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1014879257;

		private readonly static EditableOption CONST_NO;

		private int hash;

		/// <summary>
		/// Holds 0 for yes and 1 for no; the factories in this class produce no other value.
		/// </summary>
		private readonly int variant;

		private readonly object value;

		private EditableOption(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Only createYes calls this constructor, so a null string passed to createYes fails the
		/// ensure check here.
		/// </summary>
		private EditableOption(int variant, object value)
		{
			this.hash = 0;
			int hasValue;
			if (value == null)
			{
				hasValue = 0;
			}
			else
			{
				hasValue = 1;
			}
			schema.runtime.err.SchemaException.ensure(hasValue != 0);
			this.variant = variant;
			this.value = value;
		}

		public static EditableOption createYes(string value)
		{
			EditableOption result = new EditableOption(0, value);
			return result;
		}

		public static EditableOption createNo()
		{
			EditableOption result = EditableOption.CONST_NO;
			return result;
		}

		public virtual bool isYes()
		{
			int yes;
			if (this.variant != 0)
			{
				yes = 0;
			}
			else
			{
				yes = 1;
			}
			bool result = yes != 0;
			return result;
		}

		/// <summary>
		/// Fails the ensure check when called on the no case; otherwise it casts the stored object
		/// back to string.
		/// </summary>
		public virtual string asYes()
		{
			schema.runtime.err.SchemaException.ensure(this.isYes());
			string result = (string) this.value;
			return result;
		}

		public virtual bool isNo()
		{
			bool result = this.variant == 1 ? true : false;
			return result;
		}

		/// <summary>
		/// Returns without doing anything for either known case and throws the error from
		/// ocean.common.Err.errM for any other variant.
		/// </summary>
		public virtual void match()
		{
			if (this.isYes())
			{
			}
			else if (!this.isNo())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Behaves like match, but on the yes case it also calls asYes and discards the result.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isYes())
			{
				this.asYes();
			}
			else if (!this.isNo())
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override string ToString()
		{
			string text;
			if (this.isYes())
			{
				// For example, yes holding abc gives yes(abc), and the no case gives no. Any other
				// variant throws.
				text = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("yes(").append(this.asYes()).ToString()).append(")").ToString();
			}
			else if (this.isNo())
			{
				text = "no";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return text;
		}

		/// <summary>
		/// The reference check comes first, so the shared no instance equals itself at once.
		/// Otherwise both the variant and the value must match, with the value compared through
		/// object.Equals, which compares strings by content.
		/// </summary>
		public virtual bool eq(EditableOption obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					int same = 0;
					if (this.variant == obj.variant)
					{
						int valuesEqual;
						if (this.value == null)
						{
							if (obj.value != null)
							{
								valuesEqual = 0;
							}
							else
							{
								valuesEqual = 1;
							}
						}
						else if (obj.value == null || !this.value.Equals((object) obj.value))
						{
							valuesEqual = 0;
						}
						else
						{
							valuesEqual = 1;
						}
						if (valuesEqual != 0)
						{
							same = 1;
						}
					}
					result = same != 0;
				}
			}
			return result;
		}

		public override bool Equals(object obj)
		{
			int same;
			if (!(obj is EditableOption) || !this.eq((EditableOption) obj))
			{
				same = 0;
			}
			else
			{
				same = 1;
			}
			bool result = same != 0;
			return result;
		}

		public override int GetHashCode()
		{
			int hashValue;
			if (this.hash == 0)
			{
				// Seeds the hash from the variant: 0 gives 0 * -79 + 1601 = 1601, and 1 gives 1 *
				// -78 + 1601 = 1523.
				hashValue = this.variant * (this.variant - 79) + 1601;
				if (this.value != null)
				{
					int previous = hashValue;
					object current = this.value;
					// Strings are hashed through StringImpl.hashCode rather than
					// string.GetHashCode, so a yes holding s hashes to 1601 ^
					// StringImpl.hashCode(s).
					hashValue = previous ^ (!(current is string) ? current.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string) current));
				}
				else
				{
					// Only the no case reaches here, giving 1523 ^ TYPE_HASH.
					hashValue ^= TYPE_HASH;
				}
				this.hash = hashValue != 0 ? hashValue : TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}

		/// <summary>
		/// Runs before any member of the class is used, so createNo always returns the same
		/// non-null instance.
		/// </summary>
		static EditableOption()
		{
			EditableOption.CONST_NO = new EditableOption(1);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
