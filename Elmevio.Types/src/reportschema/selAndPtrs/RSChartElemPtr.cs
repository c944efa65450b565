/*
 * Holds an optional chart element reference as an immutable tagged value with two cases. The none
 * case carries no payload; the chartElemPlace case wraps an RSChartElemPlace. The none case is one
 * shared instance, built with the one-argument constructor, which is the only path that leaves the
 * payload null. The chartElemPlace case goes through the two-argument constructor, which checks
 * for null. Callers should test with isNone or isChartElemPlace before calling asChartElemPlace,
 * which fails on a none value. Equality and the cached hash use the tag and payload.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartElemPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 698507262;
		private int hash;
		
		/// <summary>
		/// Shared none instance. createNone always returns it, so two none values obtained from
		/// createNone are the same reference and eq settles them on the identity check.
		/// </summary>
		private static readonly RSChartElemPtr CONST_NONE = new RSChartElemPtr(0);
		
		/// <summary>
		/// Case tag: 0 for none, 1 for chartElemPlace.
		/// </summary>
		private readonly int variant;
		private readonly object value;
		
		private RSChartElemPtr(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		private RSChartElemPtr(int variant, object value)
		{
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		
		public static RSChartElemPtr createNone()
		{
			RSChartElemPtr ret = CONST_NONE;
			return ret;
		}
		
		public static RSChartElemPtr createChartElemPlace(RSChartElemPlace value)
		{
			RSChartElemPtr ret = new RSChartElemPtr(1, value);
			return ret;
		}
		
		/// <summary>
		/// Builds the RSChartElemPlace from its two pointers and then wraps it. The null checks on
		/// those pointers run inside RSChartElemPlace.create.
		/// </summary>
		public static RSChartElemPtr mkChartElemPlace(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr)
		{
			RSChartElemPtr ret = createChartElemPlace(RSChartElemPlace.create(chartPtr, chartElemPtr));
			return ret;
		}
		
		public virtual bool isNone()
		{
			bool ret = variant == 0;
			return ret;
		}
		
		public virtual bool isChartElemPlace()
		{
			bool ret = variant == 1;
			return ret;
		}
		
		/// <summary>
		/// Fails through SchemaException.ensure for the none case, whose payload is null.
		/// </summary>
		public virtual RSChartElemPlace asChartElemPlace()
		{
			SchemaException.ensure(isChartElemPlace());
			RSChartElemPlace ret = ((RSChartElemPlace) this.value);
			return ret;
		}
		
		public virtual void match()
		{
			if (isNone())
			{
			}
			else if (isChartElemPlace())
			{
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isChartElemPlace())
			{
				RSChartElemPlace content = asChartElemPlace();
			}
			else
			{
				throw Err.errM(this);
			}
		}
		
		public  override string ToString()
		{
			string ret;
			if (isNone())
			{
				ret = "none";
			}
			else if (isChartElemPlace())
			{
				ret = "chartElemPlace(" + asChartElemPlace() + ")";
			}
			else
			{
				throw SchemaException.err();
			}
			return ret;
		}
		
		/// <summary>
		/// For the chartElemPlace case, the payload comparison goes through
		/// RSChartElemPlace.Equals. Two separately built places with equal pointers therefore count
		/// as equal.
		/// </summary>
		public virtual bool eq(RSChartElemPtr obj)
		{
			bool ret;
			if (obj == null)
			{
				ret = false;
			}
			else if (this == obj)
			{
				ret = true;
			}
			else if (
				variant == obj.variant && 
					(value == null?obj.value == null:value.Equals(obj.value)))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSChartElemPtr && eq((RSChartElemPtr) obj);
			return ret;
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				// Tag seed: none gives 1601 and chartElemPlace gives 1523. The none case has a
				// null payload, so it takes the TYPE_HASH branch and hashes to 1601 XOR TYPE_HASH.
				ret = variant * (variant - 79) + 1601;
				if (value != null)
				{
					ret ^= (value is string) ? StringImpl.hashCode((string) value) : value.GetHashCode();
				}
				else
				{
					ret ^= TYPE_HASH;
				}
				// A result of 0 is stored as TYPE_HASH, because 0 marks the cache as empty.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
