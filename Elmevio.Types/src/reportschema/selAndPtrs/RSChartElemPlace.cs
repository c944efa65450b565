/*
 * Pairs an RSContentElemPtr with a ChartElemPtr as an immutable record. create and both setters
 * check their argument for null before calling the private constructor, so neither field is ever
 * null. Each setter returns a new record with one field replaced and leaves the receiver
 * unchanged. eq compares the fields one by one through their own eq methods, and GetHashCode mixes
 * both field hashes into a cached value.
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
	public class RSChartElemPlace : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1250832101;
		/// <summary>
		/// Cached hash. A value of 0 means it has not been computed yet; GetHashCode fills it in on
		/// first use.
		/// </summary>
		private int hash;
		
		private readonly RSContentElemPtr chartPtr;
		
		private readonly ChartElemPtr chartElemPtr;
		
		private RSChartElemPlace(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr)
		{
			this.hash = 0;
			this.chartPtr = chartPtr;
			this.chartElemPtr = chartElemPtr;
		}
		
		public static RSChartElemPlace create(RSContentElemPtr chartPtr, ChartElemPtr chartElemPtr)
		{
			SchemaException.ensure(chartPtr != null);
			SchemaException.ensure(chartElemPtr != null);
			RSChartElemPlace ret = new RSChartElemPlace(chartPtr, chartElemPtr);
			return ret;
		}
		
		public virtual RSContentElemPtr getChartPtr()
		{
			RSContentElemPtr ret = chartPtr;
			return ret;
		}
		
		public virtual ChartElemPtr getChartElemPtr()
		{
			ChartElemPtr ret = chartElemPtr;
			return ret;
		}
		
		/// <summary>
		/// Returns a copy with chartPtr replaced. The current chartElemPtr is carried over
		/// unchanged.
		/// </summary>
		public virtual RSChartElemPlace setChartPtr(RSContentElemPtr chartPtr)
		{
			SchemaException.ensure(chartPtr != null);
			RSChartElemPlace ret = new RSChartElemPlace(chartPtr, chartElemPtr);
			return ret;
		}
		
		/// <summary>
		/// Returns a copy with chartElemPtr replaced. The current chartPtr is carried over
		/// unchanged.
		/// </summary>
		public virtual RSChartElemPlace setChartElemPtr(ChartElemPtr chartElemPtr)
		{
			SchemaException.ensure(chartElemPtr != null);
			RSChartElemPlace ret = new RSChartElemPlace(chartPtr, chartElemPtr);
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSChartElemPlace && eq((RSChartElemPlace) obj);
			return ret;
		}
		
		/// <summary>
		/// Equality is field-wise: both pointers must match through their eq methods. Null and
		/// identity are handled before any field is read.
		/// </summary>
		public virtual bool eq(RSChartElemPlace obj)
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
			else if (eqChartPtr(this, obj) && eqChartElemPtr(this, obj))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		private static bool  eqChartPtr(RSChartElemPlace o1, RSChartElemPlace o2)
		{
			RSContentElemPtr c1 = o1.getChartPtr();
			RSContentElemPtr c2 = o2.getChartPtr();
			bool ret = c1 == null?c2 == null:c1.eq(c2);
			return ret;
		}
		
		private static bool  eqChartElemPtr(RSChartElemPlace o1, RSChartElemPlace o2)
		{
			ChartElemPtr c1 = o1.getChartElemPtr();
			ChartElemPtr c2 = o2.getChartElemPtr();
			bool ret = c1 == null?c2 == null:c1.eq(c2);
			return ret;
		}
		
		/// <summary>
		/// Builds text in the form {chartPtr=..., chartElemPtr=...} using each field's own string
		/// form.
		/// </summary>
		public  override string ToString()
		{
			java.lang.StringBuffer ret = new java.lang.StringBuffer();
			ret.append("{");
			ret.append("chartPtr=");
			ret.append(getChartPtr());
			ret.append(", ");
			ret.append("chartElemPtr=");
			ret.append(getChartElemPtr());
			ret.append("}");
			return ret.ToString();
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				// Starts from TYPE_HASH and XORs in each field hash shifted by a fixed offset, so
				// the result depends on both fields. The fields are dereferenced directly, which
				// relies on create and the setters having rejected null.
				ret = TYPE_HASH;
				ret ^= chartPtr.GetHashCode() + - 62905472;
				ret ^= chartElemPtr.GetHashCode() + 2087889009;
				// A result of 0 would look uncomputed, so it is replaced by TYPE_HASH before
				// caching.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance, then returns a shallow copy that shares
			// both pointer references and the cached hash.
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
