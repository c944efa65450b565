/*
 * Immutable command value wrapping a single non-null date string. create and setDate both check
 * for null and build a new instance. Equality, hashing and ToString all work on that one string.
 */
namespace elmevio.logic.intf.appliers
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using java.io;
	using java.lang;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InsertConstDateCmd
		: ImmObject
	{
		private const int TYPE_HASH = 386741058;
		/// <summary>
		/// Cached hash; 0 means not yet computed.
		/// </summary>
		private int hash;
		private readonly string date;

		private InsertConstDateCmd(string date)
		{
			this.hash = 0;
			this.date = date;
		}

		public static InsertConstDateCmd create(string date)
		{
			SchemaException.ensure((date != null));
			InsertConstDateCmd result = new InsertConstDateCmd(date);
			return result;
		}

		public virtual string getDate()
		{
			string result = this.date;
			return result;
		}

		/// <summary>
		/// Copies nothing from the receiver because date is the only field, so the result is simply
		/// a new instance holding the given string.
		/// </summary>
		public virtual InsertConstDateCmd setDate(string date)
		{
			SchemaException.ensure((date != null));
			InsertConstDateCmd result = new InsertConstDateCmd(date);
			return result;
		}

		public override bool Equals(object obj)
		{
			bool result = ((((obj is InsertConstDateCmd) && this.eq((InsertConstDateCmd) obj)) ? 1 : 0)) != 0;
			return result;
		}

		public virtual bool eq(InsertConstDateCmd obj)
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
					result = eqDate(this, obj);
				}
			}
			return result;
		}

		private static bool eqDate(InsertConstDateCmd o1, InsertConstDateCmd o2)
		{
			string v1 = o1.getDate();
			string v2 = o2.getDate();
			// Compares string contents with StringImpl.equals. The null branches cannot be reached
			// for instances from create or setDate, since both reject null, but the helper stays
			// null-aware.
			bool result = (((v1 != null) ? (v2 != null && StringImpl.equals(v1, v2)) : (v2 == null)) ? 1 : 0) != 0;
			return result;
		}

		public override string ToString()
		{
			StringBuffer result = new StringBuffer();
			result.append("{");
			result.append("date=");
			result.append(this.getDate());
			result.append("}");
			return result.ToString();
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				{
					h ^= StringImpl.hashCode(this.date) + -606122754;
				}
				// Stores TYPE_HASH in place of a zero result, so the cache check above treats the
				// value as computed.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
