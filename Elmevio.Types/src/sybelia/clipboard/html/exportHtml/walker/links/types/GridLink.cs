/*
 * Bundles two RSGridSelPtr values, begin and end, with a LinkData, all three required to be
 * non-null, into an object whose fields cannot change once built. create and the three set methods
 * are the only callers of the private constructor, and each checks its new argument before
 * building a fresh GridLink, leaving the receiver untouched. eq compares begin, end and data in
 * that order through each type's own eq. GetHashCode mixes the same three fields and caches the
 * result in the only mutable field.
 */
using System;
using com.ms.vjsharp.cor;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links.types
{
	/// <summary>Instancias imutáveis do tipo de dados.
	/// Quando precisarem de ser modificadas, será entregue uma nova instância. </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class GridLink : ImmObject
	{
		private const int TYPE_HASH = 382468224;

		/// <summary>
		/// Lazily filled hash cache; zero marks it as empty.
		/// </summary>
		private int hash;

		private readonly RSGridSelPtr begin;
		private readonly RSGridSelPtr end;
		private readonly LinkData data;

		private GridLink(RSGridSelPtr begin, RSGridSelPtr end, LinkData data)
		{
			hash = 0;

			this.begin = begin;
			this.end = end;
			this.data = data;
		}

		/// <summary>
		/// Each argument is checked separately, so a null in any position is reported before an
		/// object exists.
		/// </summary>
		public static GridLink create(RSGridSelPtr begin, RSGridSelPtr end, LinkData data)
		{
			SchemaException.ensure(begin != null);
			SchemaException.ensure(end != null);
			SchemaException.ensure(data != null);

			GridLink obj = new GridLink(begin, end, data);

			return obj;
		}

		public virtual RSGridSelPtr getBegin()
		{
			RSGridSelPtr result = begin;
			return result;
		}
		public virtual RSGridSelPtr getEnd()
		{
			RSGridSelPtr result = end;
			return result;
		}
		public virtual LinkData getData()
		{
			LinkData result = data;
			return result;
		}

		/// <summary>
		/// Produces a copy with only begin replaced; end and data are taken from the receiver.
		/// </summary>
		public virtual GridLink setBegin(RSGridSelPtr begin)
		{
			SchemaException.ensure(begin != null);

			GridLink obj = new GridLink(begin, end, data);

			return obj;
		}
		public virtual GridLink setEnd(RSGridSelPtr end)
		{
			SchemaException.ensure(end != null);

			GridLink obj = new GridLink(begin, end, data);

			return obj;
		}
		public virtual GridLink setData(LinkData data)
		{
			SchemaException.ensure(data != null);

			GridLink obj = new GridLink(begin, end, data);

			return obj;
		}

		public override bool Equals(object obj)
		{
			bool result = (obj is GridLink && eq((GridLink)obj) ? 1 : 0) != 0;
			return result;
		}
		/// <summary>
		/// Returns false for null and true for the same reference; otherwise begin, end and data
		/// are compared in that order, and the &amp;&amp; chain stops at the first field that
		/// differs.
		/// </summary>
		public virtual bool eq(GridLink obj)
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
					result = ((eqBegin(this, obj) && eqEnd(this, obj) && eqData(this, obj))?1:0) != 0;
				}
			return result;
		}
		/// <summary>
		/// Two nulls count as equal and one null as different; non-null pointers are compared with
		/// RSGridSelPtr.eq.
		/// </summary>
		private static bool eqBegin(GridLink o1, GridLink o2)
		{
			RSGridSelPtr v1__ = o1.getBegin();
			RSGridSelPtr v2__ = o2.getBegin();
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
		private static bool eqEnd(GridLink o1, GridLink o2)
		{
			RSGridSelPtr v1__ = o1.getEnd();
			RSGridSelPtr v2__ = o2.getEnd();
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
		private static bool eqData(GridLink o1, GridLink o2)
		{
			LinkData v1__ = o1.getData();
			LinkData v2__ = o2.getData();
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
		/// Output has the form "{begin=..., end=..., data=...}", each part being that field's own
		/// ToString.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s__ = new java.lang.StringBuffer();
			s__.append("{");
			s__.append("begin=");
			s__.append((object)getBegin());
			s__.append(", ");
			s__.append("end=");
			s__.append((object)getEnd());
			s__.append(", ");
			s__.append("data=");
			s__.append((object)getData());
			s__.append("}");
			System.String result = s__.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			// Computed once per instance. The three field hashes, each shifted by its own
			// constant, are folded into TYPE_HASH with XOR; a result of 0 is stored as TYPE_HASH,
			// so zero stays reserved for "not yet computed".
			if (hash == 0)
			{
				int hash = TYPE_HASH;
				hash ^= begin.GetHashCode() + (-1611676327);
				hash ^= end.GetHashCode() + 1227374987;
				hash ^= data.GetHashCode() + (-606122758);
				this.hash = hash != 0 ? hash : TYPE_HASH;
			}

			int result = this.hash;
			return result;
		}
	}
}
