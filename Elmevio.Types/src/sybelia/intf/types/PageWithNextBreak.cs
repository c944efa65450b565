/*
 * Pairs an LPage with a PageLimit in an immutable value object. The null checks in create, setPage
 * and setLimit cover every path that builds an instance, and each setter returns a fresh object
 * that keeps the other field. Equality delegates to the eq methods of LPage and PageLimit rather
 * than to their Equals. GetHashCode mixes the two field hashes once and caches the result.
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class PageWithNextBreak : ImmObject
	{
		private const int TYPE_HASH = -1687971529;
		private int hash;

		private readonly LPage page;

		private readonly PageLimit limit;

		private PageWithNextBreak(LPage page, PageLimit limit)
		{
			hash = 0;
			this.page = page;
			this.limit = limit;
		}

		public static PageWithNextBreak create(LPage page, PageLimit limit)
		{
			// GetHashCode calls page.GetHashCode and limit.GetHashCode without a null check, so
			// both fields must be set from here on.
			SchemaException.ensure(page != null);
			SchemaException.ensure(limit != null);
			PageWithNextBreak v = new PageWithNextBreak(page, limit);
			return v;
		}

		public virtual LPage getPage()
		{
			LPage v = page;
			return v;
		}

		public virtual PageLimit getLimit()
		{
			PageLimit v = limit;
			return v;
		}

		public virtual PageWithNextBreak setPage(LPage page)
		{
			SchemaException.ensure(page != null);
			// Keeps the current limit; only the page is replaced in the returned instance.
			PageWithNextBreak v = new PageWithNextBreak(page, limit);
			return v;
		}

		public virtual PageWithNextBreak setLimit(PageLimit limit)
		{
			SchemaException.ensure(limit != null);
			PageWithNextBreak v = new PageWithNextBreak(page, limit);
			return v;
		}

		public override bool Equals(object obj)
		{
			bool v = ((System.Object) obj is PageWithNextBreak && eq((PageWithNextBreak) obj));
			return v;
		}

		public virtual bool eq(PageWithNextBreak obj)
		{
			bool v;
			if (obj == null)
			{
				v = false;
			}
			else if (this == obj)
			{
				v = true;
			}
			else
			{
				v = (eqPage(this, obj) && eqLimit(this, obj));
			}

			return v;
		}

		private static bool eqPage(PageWithNextBreak o1, PageWithNextBreak o2)
		{
			LPage v1 = o1.getPage();
			LPage v2 = o2.getPage();
			// Two nulls count as equal and one null as unequal; otherwise LPage.eq decides.
			bool v = (v1 == null ? v2 == null : !(v2 == null) && v1.eq(v2));
			return v;
		}

		private static bool eqLimit(PageWithNextBreak o1, PageWithNextBreak o2)
		{
			PageLimit v1 = o1.getLimit();
			PageLimit v2 = o2.getLimit();
			bool v = (v1 == null ? v2 == null : !(v2 == null) && v1.eq(v2));
			return v;
		}

		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("page=");
			buffer.append(getPage());
			buffer.append(", ");
			buffer.append("limit=");
			buffer.append(getLimit());
			buffer.append("}");
			System.String v = buffer.ToString();
			return v;
		}

		public override int GetHashCode()
		{
			int v;
			if (hash == 0)
			{
				v = TYPE_HASH;
				// Each field hash is offset by its own constant before being XORed into the seed.
				v ^= page.GetHashCode() + -605765665;
				v ^= limit.GetHashCode() + -1602316181;
				// A zero result is replaced by TYPE_HASH, so a stored hash is never confused with
				// the not-yet-computed marker and the mix runs once per instance before being
				// reused.
				hash = (v != 0 ? v : TYPE_HASH);
			}

			return hash;
		}

		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone, so page and limit are shared and the
		/// cached hash is carried over.
		/// </summary>
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
