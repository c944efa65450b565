/*
 * A tagged union of three column forms, told apart by an integer variant: 0 holds a SqlExpr, 1 is
 * a row count with no payload, and 2 holds a SqlAggrExpr. Factory methods pick the variant. The
 * asExpr and asAggrExpr methods check the variant before casting the stored object. Equality
 * requires the same variant and equal payloads, and the hash mixes the variant with the payload's
 * hash and caches the result.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.sql.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColumnItem : ImmObject
	{
		private const int TYPE_HASH = -112327767;
		private int hash;
		/// <summary>
		/// Every createCountRows call returns this single shared instance, so count-rows items are
		/// also equal by reference.
		/// </summary>
		private static readonly ColumnItem CONST_COUNTROWS = new ColumnItem(1);
		/// <summary>
		/// Used only for the payload-free count-rows variant, so value stays null.
		/// </summary>
		private ColumnItem(int variant)
		{
			hash = 0;
			this.variant = variant;
			value = null;
		}
		private ColumnItem(int variant, object value)
		{
			hash = 0;
			// Payload variants must carry a non-null value, so a null SqlExpr or SqlAggrExpr
			// passed to a factory is rejected here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Variant codes: 0 for expr, 1 for countRows, 2 for aggrExpr. The is* tests, the as*
		/// accessors, ToString and GetHashCode all rely on this numbering.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		/// <summary>                                                       
		/// create new instance for variant: expr
		/// </summary>
		public static ColumnItem createExpr(SqlExpr value)
		{
			ColumnItem result;
			result = new ColumnItem(0, value);
			return result;
		}
		/// <summary>                                                       
		/// create new instance for variant: countRows
		/// </summary>
		public static ColumnItem createCountRows()
		{
			ColumnItem result;
			result = CONST_COUNTROWS;
			return result;
		}
		/// <summary>                                                       
		/// create new instance for variant: aggrExpr
		/// </summary>
		public static ColumnItem createAggrExpr(SqlAggrExpr value)
		{
			ColumnItem result;
			result = new ColumnItem(2, value);
			return result;
		}
		/// <summary>                                                       
		/// creates new instance for variant aggrExpr<br/>
		/// expr -> SqlAggrExpr.create expr kind |> aggrExpr
		/// </summary>
		public static ColumnItem mkAggrExpr(SqlExpr expr, SqlAggrKind kind)
		{
			ColumnItem result;
			// Builds the SqlAggrExpr from expr and kind through SqlAggrExpr.create, then wraps it
			// as variant 2.
			result = createAggrExpr(SqlAggrExpr.create(expr, kind));
			return result;
		}
		/// <summary>                                                       
		/// test if it's: expr
		/// </summary>
		public virtual bool isExpr()
		{
			bool result;
			result = variant == 0;
			return result;
		}
		/// <summary>                                                       
		/// get variant as expr<br/>
		/// prec: isExpr;
		/// </summary>
		public virtual SqlExpr asExpr()
		{
			SqlExpr result;
			// Asking for the wrong variant fails here instead of giving a bad cast.
			SchemaException.ensure(isExpr());
			result = (SqlExpr)value;
			return result;
		}
		/// <summary>                                                       
		/// test if it's: countRows
		/// </summary>
		public virtual bool isCountRows()
		{
			bool result;
			result = variant == 1;
			return result;
		}
		/// <summary>                                                       
		/// test if it's: aggrExpr
		/// </summary>
		public virtual bool isAggrExpr()
		{
			bool result;
			result = variant == 2;
			return result;
		}
		/// <summary>                                                       
		/// get variant as aggrExpr<br/>
		/// prec: isAggrExpr;
		/// </summary>
		public virtual SqlAggrExpr asAggrExpr()
		{
			SqlAggrExpr result;
			SchemaException.ensure(isAggrExpr());
			result = (SqlAggrExpr)value;
			return result;
		}
		/// <summary>                                                       
		/// simple pattern match (need no unwrapping)
		/// </summary>
		public virtual void match()
		{
			// Empty branches only confirm that the variant is one of the three known codes; any
			// other code reaches the throw.
			if (isExpr())
			{
			}
			else if (isCountRows())
			{
			}
			else if (isAggrExpr())
			{
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}
		/// <summary>                                                       
		/// pattern match with implicit unwrapping check
		/// </summary>
		public virtual void matchUnpack()
		{
			// Unlike match, this also calls the matching as* accessor, which checks that the
			// variant and the cast agree.
			if (isExpr())
			{
				asExpr();
			}
			else if (isCountRows())
			{
			}
			else if (isAggrExpr())
			{
				asAggrExpr();
			}
			else 
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			string result;
			if (isExpr())
			{
				result = ("expr(" + asExpr()) + ")";
			}
			else if (isCountRows())
			{
				result = "countRows";
			}
			else if (isAggrExpr())
			{
				result = ("aggrExpr(" + asAggrExpr()) + ")";
			}
			else 
			throw SchemaException.err();
		
			return result;
		}
		public virtual bool eq(ColumnItem obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if ((this) == (obj))
			{
				result = true;
			}
			else if (this.variant == obj.variant && (value == null ? obj.value == null : value.Equals(obj.value)))
			{
				// Reached when the variants match and the payloads are equal by their Equals, or
				// are both null, as for countRows.
				result = true;
			}
			else 
				result = false;
		
		
		
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ColumnItem) && eq((ColumnItem)obj));
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				// The base differs per variant: 0*(0-79)+1601 = 1601, 1*(1-79)+1601 = 1523, and
				// 2*(2-79)+1601 = 1447.
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object val = (value);
					h ^= ((val is string ? StringImpl.hashCode((string)val) : val.GetHashCode()));
				}
				else
				{
					// Only countRows has a null value, so its hash is 1523 XOR TYPE_HASH.
					h ^= TYPE_HASH;
				}
			
			
				// A result of 0 is replaced by TYPE_HASH so that 0 stays the "not yet computed"
				// marker.
				hash = (h == 0 ? TYPE_HASH : h);
			}
		
		
			result = hash;
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
