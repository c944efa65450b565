/*
 * Pairs an RSContentLinkDest with an RSReportContPtr, both required non-null, in an object whose
 * two fields cannot change; the set methods return a new LinkData with one field replaced.
 * ElemsLink, GridLink and ParLink each hold one of these and compare it through eq here. eq
 * compares the two fields through their own eq methods. GetHashCode mixes both fields and caches
 * the result.
 */
using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
	/// <summary>Instancias imutáveis do tipo de dados.
	/// Quando precisarem de ser modificadas, será entregue uma nova instância. </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LinkData : ImmObject
	{
		private const int TYPE_HASH = 1258351332;

		/// <summary>
		/// Cached hash; 0 means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly RSContentLinkDest data;
		private readonly RSReportContPtr contextPtr;

		private LinkData(RSContentLinkDest data, RSReportContPtr contextPtr)
		{
			hash = 0;

			this.data = data;
			this.contextPtr = contextPtr;
		}

		/// <summary>
		/// Both arguments must be non-null; each set method repeats the matching check, so the
		/// private constructor is reached only after the field being changed has been tested.
		/// </summary>
		public static LinkData create(RSContentLinkDest data, RSReportContPtr contextPtr)
		{
			SchemaException.ensure(data != null);
			SchemaException.ensure(contextPtr != null);

			LinkData obj = new LinkData(data, contextPtr);

			return obj;
		}

		public virtual RSContentLinkDest getData()
		{
			RSContentLinkDest result = data;
			return result;
		}
		public virtual RSReportContPtr getContextPtr()
		{
			RSReportContPtr result = contextPtr;
			return result;
		}

		public virtual LinkData setData(RSContentLinkDest data)
		{
			SchemaException.ensure(data != null);

			LinkData obj = new LinkData(data, contextPtr);

			return obj;
		}
		public virtual LinkData setContextPtr(RSReportContPtr contextPtr)
		{
			SchemaException.ensure(contextPtr != null);

			LinkData obj = new LinkData(data, contextPtr);

			return obj;
		}

		public override bool Equals(object obj)
		{
			bool result = (obj is LinkData && eq((LinkData)obj) ? 1 : 0) != 0;
			return result;
		}
		/// <summary>
		/// Null yields false and the identical reference yields true; other instances are equal
		/// only when both data and contextPtr match, checked in that order.
		/// </summary>
		public virtual bool eq(LinkData obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
				if ((Object)this == (Object)obj)
				{
					result = true;
				}
				else
				{
					result = ((eqData(this, obj) && eqContextPtr(this, obj))?1:0) != 0;
				}
			return result;
		}
		private static bool eqData(LinkData o1, LinkData o2)
		{
			RSContentLinkDest v1__ = o1.getData();
			RSContentLinkDest v2__ = o2.getData();
			bool result;
			if (v1__ == null)
			{
				result = ((v2__ == null ? 1 : 0)) != 0;
			}
			else
			{
				result = ((v2__ != null && v1__.eq(v2__) ? 1 : 0)) != 0;
			}
			return result;
		}
		/// <summary>
		/// Two nulls are equal, one null is unequal, and two pointers are compared with
		/// RSReportContPtr.eq.
		/// </summary>
		private static bool eqContextPtr(LinkData o1, LinkData o2)
		{
			RSReportContPtr v1__ = o1.getContextPtr();
			RSReportContPtr v2__ = o2.getContextPtr();
			bool result;
			if (v1__ == null)
			{
				result = ((v2__ == null ? 1 : 0)) != 0;
			}
			else
			{
				result = ((v2__ != null && v1__.eq(v2__) ? 1 : 0)) != 0;
			}
			return result;
		}

		/// <summary>
		/// Renders as "{data=..., contextPtr=...}" using each field's ToString.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s__ = new java.lang.StringBuffer();
			s__.append("{");
			s__.append("data=");
			s__.append((object)getData());
			s__.append(", ");
			s__.append("contextPtr=");
			s__.append((object)getContextPtr());
			s__.append("}");
			System.String result = s__.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			// The first call fills the cache. TYPE_HASH is XORed with each field's hash plus a
			// fixed offset; if that ends at 0, TYPE_HASH is kept instead, so the zero test still
			// means "not computed".
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= data.GetHashCode() + (-606122758);
				hash ^= contextPtr.GetHashCode() + (-1820683249);
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}

			int result = this.hash;
			return result;
		}
	}
}
