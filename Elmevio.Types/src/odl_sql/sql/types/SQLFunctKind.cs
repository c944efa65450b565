/*
 * Represents an immutable value with two cases: a function kind with no payload, or a procedure
 * kind carrying a RetColOrder. The integer variant selects the case and value holds the payload.
 * asProc checks isProc before it casts. Equality, hashing and ToString all read the same variant,
 * so adding a case means changing each of them to match.
 */
using System;
using System.Runtime.CompilerServices;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
	/**
	@odl.ignore_doxygen
	@navassoc - - - RetColOrder
		
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SQLFunctKind:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and used in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -1882837034;

		/// <summary>
		/// Filled lazily by GetHashCode; 0 marks a hash that is not yet computed.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// Shared instance for the case without a payload; createFunc returns it every time, so all
		/// function kinds are the same reference.
		/// </summary>
		private static readonly SQLFunctKind CONST_FUNC = new SQLFunctKind(0);

		// { constant, hash of typename }
		// Invariant: value instanceof class(getType())
		private readonly int variant;

		private readonly Object value;

		private SQLFunctKind(int variant)
		{
			this.variant = variant;
			value = null;
		}

		private SQLFunctKind(int variant, Object value)
		{
			// Every kind that carries a payload needs a non-null value; only the one-argument
			// constructor leaves value null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static SQLFunctKind createFunc()
		{
			SQLFunctKind @this = SQLFunctKind.CONST_FUNC;
			return @this;
		}

		public static SQLFunctKind createProc(elmevio.odl_sql.sql.types.RetColOrder value)
		{
			SQLFunctKind @this = new SQLFunctKind(1, value);
			return @this;
		}

		public virtual bool isFunc()
		{

			return variant==0;
		}

		public virtual bool isProc()
		{
			return variant==1;
		}

		public virtual elmevio.odl_sql.sql.types.RetColOrder asProc()
		{
			SchemaException.ensure(isProc());
			   return (elmevio.odl_sql.sql.types.RetColOrder)value;
		}

		public virtual void  match()
		{
			if (isFunc())
			{
			}
			else if (isProc())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public virtual void  matchUnpack()
		{
			if (isFunc())
			{
			}
			else if (isProc())
			{
				elmevio.odl_sql.sql.types.RetColOrder proc = asProc();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		public override String ToString()
		{
			String result;
			if (isFunc())
			{
				result = "func";
			}
			else if (isProc())
			{
				result = "proc(" + asProc() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return result;
		}

		public virtual bool eq(SQLFunctKind obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this==obj)
			{
				result = true;
			}
			else
			{
				result = true && variant==obj.variant && (value == null && obj.value == null || value != null && obj.value != null && value.Equals(obj.value));
			}
			return result;
		}

		public override bool Equals(Object obj)
		{

			return (obj is SQLFunctKind) && eq((SQLFunctKind) obj);
		}

		public override int GetHashCode()
		{
			if (hash==0)
			{
				// Worked numbers: variant 0 gives 0*(0-79)+1601 = 1601, then an XOR with TYPE_HASH
				// because value is null; variant 1 gives 1*(1-79)+1601 = 1523, then an XOR with
				// the hash of the RetColOrder.
				hash = variant*(variant - 79) + 1601;
				if (value != null)
				{
					Object o = value;
					hash ^= (o is String?StringImpl.hashCode((String) o):((Object) o).GetHashCode());
				}
				else
					hash ^= TYPE_HASH;
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
