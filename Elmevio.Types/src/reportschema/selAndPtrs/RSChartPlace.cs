/*
 * Wraps a single RSContentElemPtr as an immutable record. create and setChartPtr both reject null
 * and build through the private constructor. setChartPtr returns a new record rather than changing
 * this one. eq delegates to the pointer's eq, and GetHashCode derives a cached value from the
 * pointer's hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSChartPlace : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1653140246;
		private int hash;
		
		private readonly RSContentElemPtr chartPtr;
		
		private RSChartPlace(RSContentElemPtr chartPtr)
		{
			this.hash = 0;
			this.chartPtr = chartPtr;
		}
		
		public static RSChartPlace create(RSContentElemPtr chartPtr)
		{
			SchemaException.ensure(chartPtr != null);
			RSChartPlace ret = new RSChartPlace(chartPtr);
			return ret;
		}
		
		public virtual RSContentElemPtr getChartPtr()
		{
			RSContentElemPtr ret = chartPtr;
			return ret;
		}
		
		/// <summary>
		/// Ignores the current field and returns a fresh record around the given pointer.
		/// </summary>
		public virtual RSChartPlace setChartPtr(RSContentElemPtr chartPtr)
		{
			SchemaException.ensure(chartPtr != null);
			RSChartPlace ret = new RSChartPlace(chartPtr);
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSChartPlace && eq((RSChartPlace) obj);
			return ret;
		}
		
		public virtual bool eq(RSChartPlace obj)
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
			else
			{
				// With null and identity ruled out, equality rests entirely on the chart pointer's
				// eq.
				ret = eqChartPtr(this, obj);
			}
			return ret;
		}
		
		private static bool  eqChartPtr(RSChartPlace o1, RSChartPlace o2)
		{
			RSContentElemPtr c1 = o1.getChartPtr();
			RSContentElemPtr c2 = o2.getChartPtr();
			bool ret = c1 == null?c2 == null:c1.eq(c2);
			return ret;
		}
		
		public  override string ToString()
		{
			java.lang.StringBuffer ret = new java.lang.StringBuffer();
			ret.append("{");
			ret.append("chartPtr=");
			ret.append(getChartPtr());
			ret.append("}");
			return ret.ToString();
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				// TYPE_HASH is XORed with the pointer hash plus a fixed offset. A result of 0 is
				// replaced by TYPE_HASH before caching, so the cache marker stays distinct.
				ret = TYPE_HASH;
				ret ^= chartPtr.GetHashCode() + - 62905472;
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance, then returns a shallow copy that shares the
			// chart pointer and the cached hash.
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
