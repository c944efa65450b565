/*
 * Holds four values as one immutable step: a PageLimits, the current LBreak, an LPages value and
 * an int page number. create and the three object setters require non-null objects. Each setter
 * builds a new LayoutStep2 that copies the other three fields from the receiver, so a step can be
 * changed one field at a time while the old step stays intact. Equality and the cached hash cover
 * all four fields.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.sybelia.intf.types;
    using java.lang;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class LayoutStep2 : ImmObject
	{
		private const int TYPE_HASH = -626591300;
		private int hash;
		private readonly PageLimits limits;
		private readonly LBreak currentBreak;
		private readonly LPages pages;
		/// <summary>
		/// A plain int, compared with == in eq and added directly into the hash.
		/// </summary>
		private readonly int pageNr;
		private LayoutStep2(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr) 
		{
			this.hash = 0;
			this.limits = limits;
			this.currentBreak = currentBreak;
			this.pages = pages;
			this.pageNr = pageNr;
		}
		public static LayoutStep2 create(PageLimits limits, LBreak currentBreak, LPages pages, int pageNr) 
		{
			SchemaException.ensure(limits != null);
			SchemaException.ensure(currentBreak != null);
			SchemaException.ensure(pages != null);
			// Only the three object arguments are checked for null; pageNr is stored as given.
			SchemaException.ensure(/* ;SchemaPrecondition-LayoutStep2-constructor-pageNr_gt_0; */true);
			/* ;VarTypeDeclStatement; */
			LayoutStep2 result = new LayoutStep2(limits, currentBreak, pages, pageNr);
			return result;
		}
		public virtual PageLimits getLimits() 
		{
			/* ;VarTypeDeclStatement; */
			PageLimits result = this.limits;
			return result;
		}
		public virtual LBreak getCurrentBreak() 
		{
			/* ;VarTypeDeclStatement; */
			LBreak result = this.currentBreak;
			return result;
		}
		public virtual LPages getPages() 
		{
			/* ;VarTypeDeclStatement; */
			LPages result = this.pages;
			return result;
		}
		public virtual int getPageNr() 
		{
			/* ;VarTypeDeclStatement; */
			int result = this.pageNr;
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LayoutStep2 setLimits(PageLimits limits) 
		{
			SchemaException.ensure(limits != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep2 result = new LayoutStep2(limits, this.currentBreak, this.pages, this.pageNr);
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LayoutStep2 setCurrentBreak(LBreak currentBreak) 
		{
			SchemaException.ensure(currentBreak != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep2 result = new LayoutStep2(this.limits, currentBreak, this.pages, this.pageNr);
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LayoutStep2 setPages(LPages pages) 
		{
			SchemaException.ensure(pages != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep2 result = new LayoutStep2(this.limits, this.currentBreak, pages, this.pageNr);
			return result;
		}
		public virtual LayoutStep2 setPageNr(int pageNr) 
		{
			SchemaException.ensure(/* ;SchemaPrecondition-LayoutStep2-setPageNr_pageNr_gt_0; */true);
			// limits, currentBreak and pages are copied from the receiver; only pageNr differs.
			LayoutStep2 result = new LayoutStep2(this.limits, this.currentBreak, this.pages, pageNr);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is LayoutStep2 &&
					this.eq((LayoutStep2)obj);
			return r;
		}
		public virtual bool eq(LayoutStep2 obj) 
		{
			bool r;
			// The checks run in the order limits, currentBreak, pages, pageNr, and && stops at the
			// first mismatch. A null argument gives false.
			r = obj != null && (this == obj ||
					eqLimits(this, obj) && eqCurrentBreak(this, obj) && eqPages(this, obj) && eqPageNr(this, obj));
			return r;
		}
		private static bool eqLimits(LayoutStep2 o1, LayoutStep2 o2) 
		{
			/* ;VarTypeDeclStatement; */
			PageLimits rv1 = o1.getLimits();
			/* ;VarTypeDeclStatement; */
			PageLimits rv2 = o2.getLimits();
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqCurrentBreak(LayoutStep2 o1, LayoutStep2 o2) 
		{
			/* ;VarTypeDeclStatement; */
			LBreak rv1 = o1.getCurrentBreak();
			/* ;VarTypeDeclStatement; */
			LBreak rv2 = o2.getCurrentBreak();
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqPages(LayoutStep2 o1, LayoutStep2 o2) 
		{
			/* ;VarTypeDeclStatement; */
			LPages rv1 = o1.getPages();
			/* ;VarTypeDeclStatement; */
			LPages rv2 = o2.getPages();
			// create and setPages keep pages non-null, so this reduces to LPages.eq on the two
			// values.
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqPageNr(LayoutStep2 o1, LayoutStep2 o2) 
		{
			/* ;VarTypeDeclStatement; */
			int rv1 = o1.getPageNr();
			/* ;VarTypeDeclStatement; */
			int rv2 = o2.getPageNr();
			// Page numbers are compared by value; two steps differing only in pageNr are not
			// equal.
			bool r = rv1 == rv2;
			return r;
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			// Produces text of the form {limits=..., currentBreak=..., pages=..., pageNr=2}, using
			// each field's own ToString.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("limits=");
			sb.append(this.getLimits());
			sb.append(", ");
			sb.append("currentBreak=");
			sb.append(this.getCurrentBreak());
			sb.append(", ");
			sb.append("pages=");
			sb.append(this.getPages());
			sb.append(", ");
			sb.append("pageNr=");
			sb.append(this.getPageNr());
			sb.append("}");
			return sb.ToString();
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				/* ;VarTypeDeclStatement; */
				int h = TYPE_HASH;
				// limits and currentBreak use the same offsets as the matching fields of
				// LayoutStep1, but the seed TYPE_HASH differs, so the two types start from
				// different values.
				h = h ^ (this.limits.GetHashCode() + 1867806056);
				h = h ^ (this.currentBreak.GetHashCode() + -1285931946);
				h = h ^ (this.pages.GetHashCode() + -1598866316);
				// pageNr is added to its offset before the XOR. For example, page 1 XORs in
				// 1974750724.
				h = h ^ (this.pageNr + 1974750723);
				// A zero result is replaced by TYPE_HASH so the cached hash is never the uncached
				// marker 0.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
