/*
 * Immutable pair of an RSContent and an RSReportContPtr. It is built through create and changed
 * only by setContent and setPtr, which each return a new instance that carries the other field
 * over. All three entry points reject null arguments, so each instance built through them holds
 * two non-null fields. Equality compares both fields with their own eq methods, and the hash
 * combines both field hashes and is cached in the only mutable field.
 */
using schema.runtime.@internal.datatypes;

namespace elmevio.reportschema.selAndPtrs
{
	public class RSContentStr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash, also stored in place of a computed zero so that the cache still
		/// counts as filled.
		/// </summary>
		private const int TYPE_HASH = 1134779417;
		/// <summary>
		/// Zero means not yet computed; GetHashCode fills it on the first call.
		/// </summary>
		private int hash;
		private readonly elmevio.reportschema.document.RSContent content;
		private readonly elmevio.reportschema.selAndPtrs.RSReportContPtr ptr;
		
		/// <summary>
		/// Performs no null checks itself; only create and the setters guard the arguments.
		/// </summary>
		private RSContentStr(elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr)
		{
			hash = 0;
			this.content = content;
			this.ptr = ptr;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSContentStr create(elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSContentStr result;
			schema.runtime.err.SchemaException.ensure(content != null);
			schema.runtime.err.SchemaException.ensure(ptr != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentStr(content, ptr);
			return result;
		}
		
		public virtual elmevio.reportschema.document.RSContent getContent()
		{
			elmevio.reportschema.document.RSContent result;
			result = content;
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSReportContPtr getPtr()
		{
			elmevio.reportschema.selAndPtrs.RSReportContPtr result;
			result = ptr;
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentStr setContent(elmevio.reportschema.document.RSContent content)
		{
			elmevio.reportschema.selAndPtrs.RSContentStr result;
			schema.runtime.err.SchemaException.ensure(content != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentStr(content, ptr);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentStr setPtr(elmevio.reportschema.selAndPtrs.RSReportContPtr ptr)
		{
			elmevio.reportschema.selAndPtrs.RSContentStr result;
			schema.runtime.err.SchemaException.ensure(ptr != null);
			result = new elmevio.reportschema.selAndPtrs.RSContentStr(content, ptr);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSContentStr) && eq((elmevio.reportschema.selAndPtrs.RSContentStr) obj);
			return result;
		}
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSContentStr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Same-instance shortcut, so no field comparison is needed.
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Both fields must match; eqPtr is skipped when content already differs.
					result = eqContent(this, obj) && eqPtr(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqContent(elmevio.reportschema.selAndPtrs.RSContentStr o1, elmevio.reportschema.selAndPtrs.RSContentStr o2)
		{
			bool result;
			elmevio.reportschema.document.RSContent a = o1.getContent();
			elmevio.reportschema.document.RSContent b = o2.getContent();
			// Two nulls count as equal and a single null as unequal; with create's checks both
			// sides are non-null and a.eq decides.
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		private static bool eqPtr(elmevio.reportschema.selAndPtrs.RSContentStr o1, elmevio.reportschema.selAndPtrs.RSContentStr o2)
		{
			bool result;
			elmevio.reportschema.selAndPtrs.RSReportContPtr a = o1.getPtr();
			elmevio.reportschema.selAndPtrs.RSReportContPtr b = o2.getPtr();
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("content=");
			// Produces "{content=..., ptr=...}" from each field's own string form.
			buf.append(getContent());
			buf.append(", ");
			buf.append("ptr=");
			buf.append(getPtr());
			buf.append("}");
			string result;
			result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				// Field hashes come from content and ptr, which create and the setters have
				// already checked are non-null.
				result ^= content.GetHashCode() + -1452141271;
				result ^= ptr.GetHashCode() + 1227385758;
				// If the XOR chain happens to give 0, TYPE_HASH is stored instead, so later calls
				// return it from the cache rather than recomputing each time.
				hash = result != 0?result:TYPE_HASH;
			}
			result = hash;
			return result;
		}
	}
}
