/*
 * Groups the three ContentRgn regions of a page: a required content region and optional header and
 * footer regions that may be null. create and setContent demand non-null content, while setHeader
 * and setFooter accept null to clear that region. Every setter returns a new LPage and leaves the
 * receiver alone. Equality compares the three regions pairwise with ContentRgn.eq, treating two
 * nulls as equal, and the cached hash mixes all three.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.sybelia.intf.types;
    using elmevio.sybelia.sybelia_doc;
    using java.lang;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class LPage : ImmObject
	{
		private const int TYPE_HASH = 72667387;
		/// <summary>
		/// Cached hash, where 0 means not yet computed. Each new instance starts at 0.
		/// </summary>
		private int hash;
		private readonly ContentRgn content;
		private readonly ContentRgn header;
		private readonly ContentRgn footer;
		private LPage(ContentRgn content, ContentRgn header, ContentRgn footer) 
		{
			this.hash = 0;
			this.content = content;
			this.header = header;
			this.footer = footer;
		}
		public static LPage create(ContentRgn content, ContentRgn headerOrNull, ContentRgn footerOrNull) 
		{
			// Only content is checked. Passing null for headerOrNull or footerOrNull builds a page
			// without that region.
			SchemaException.ensure(content != null);
			/* ;VarTypeDeclStatement; */
			LPage result = new LPage(content, headerOrNull, footerOrNull);
			return result;
		}
		public virtual ContentRgn getContent() 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn result = this.content;
			return result;
		}
		/// <summary>
		/// Returns null when the page has no header, so callers must test the result before using
		/// it.
		/// </summary>
		public virtual ContentRgn tryGetHeader() 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn result = this.header;
			return result;
		}
		public virtual ContentRgn tryGetFooter() 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn result = this.footer;
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LPage setContent(ContentRgn content) 
		{
			SchemaException.ensure(content != null);
			/* ;VarTypeDeclStatement; */
			LPage result = new LPage(content, this.header, this.footer);
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LPage setHeader(ContentRgn headerOrNull) 
		{
			/* ;VarTypeDeclStatement; */
			LPage result = new LPage(this.content, headerOrNull, this.footer);
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LPage setFooter(ContentRgn footerOrNull) 
		{
			/* ;VarTypeDeclStatement; */
			LPage result = new LPage(this.content, this.header, footerOrNull);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is LPage &&
					this.eq((LPage)obj);
			return r;
		}
		public virtual bool eq(LPage obj) 
		{
			bool r;
			r = obj != null && (this == obj ||
					eqContent(this, obj) && eqHeader(this, obj) && eqFooter(this, obj));
			return r;
		}
		private static bool eqContent(LPage o1, LPage o2) 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn rv1 = o1.getContent();
			/* ;VarTypeDeclStatement; */
			ContentRgn rv2 = o2.getContent();
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqHeader(LPage o1, LPage o2) 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn rv1 = o1.tryGetHeader();
			/* ;VarTypeDeclStatement; */
			ContentRgn rv2 = o2.tryGetHeader();
			// Two missing headers count as equal, and a missing header never equals a present one.
			// Two present headers are compared with ContentRgn.eq.
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqFooter(LPage o1, LPage o2) 
		{
			/* ;VarTypeDeclStatement; */
			ContentRgn rv1 = o1.tryGetFooter();
			/* ;VarTypeDeclStatement; */
			ContentRgn rv2 = o2.tryGetFooter();
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("content=");
			sb.append(this.getContent());
			sb.append(", ");
			sb.append("header=");
			sb.append(this.tryGetHeader());
			sb.append(", ");
			sb.append("footer=");
			sb.append(this.tryGetFooter());
			sb.append("}");
			return sb.ToString();
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				/* ;VarTypeDeclStatement; */
				int h = TYPE_HASH;
				// content is used without a null check, relying on create and setContent having
				// rejected null.
				h = h ^ (this.content.GetHashCode() + -1452141271);
				// A missing region contributes only its offset, so no header XORs in 1749232605.
				// That equals a present header whose hash is 0, and eq then tells those pages
				// apart.
				h = h ^ (this.header != null ? this.header.GetHashCode() + 1749232605 : 1749232605);
				h = h ^ (this.footer != null ? this.footer.GetHashCode() + 1701641963 : 1701641963);
				// A zero result is replaced by TYPE_HASH, so the cache marker 0 is never stored as
				// a real hash.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
