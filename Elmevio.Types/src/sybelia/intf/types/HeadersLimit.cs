/*
 * Holds two long values, headerH and footerH, as an immutable pair. create and both setters build
 * a fresh instance through the private constructor, so an existing instance never changes its
 * values. Equals goes through eq, which compares both fields, and GetHashCode mixes the same two
 * fields, so equal instances hash alike.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.lang;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class HeadersLimit : ImmObject
	{
		private const int TYPE_HASH = -1246034955;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed. The constructor resets it, so every
		/// new instance, including those from the setters, starts uncached.
		/// </summary>
		private int hash;
		private readonly long headerH;
		private readonly long footerH;
		private HeadersLimit(long headerH, long footerH) 
		{
			this.hash = 0;
			this.headerH = headerH;
			this.footerH = footerH;
		}
		public static HeadersLimit create(long headerH, long footerH) 
		{
			SchemaException.ensure(/* ;SchemaXInvariant-HeadersLimit-; */true);
			SchemaException.ensure(/* ;SchemaPrecondition-HeadersLimit-constructor-footerH_ge_0; */true);
			HeadersLimit /* ;VarTypeDeclStatement; */ result = new HeadersLimit(headerH, footerH);
			return result;
		}
		public virtual long getHeaderH() 
		{
			long result = this.headerH;
			return result;
		}
		public virtual long getFooterH() 
		{
			long result = this.footerH;
			return result;
		}
		public virtual HeadersLimit setHeaderH(long headerH) 
		{
			SchemaException.ensure(/* ;SchemaPrecondition-HeadersLimit-setHeaderH_headerH_ge_0; */true);
			// Builds a new instance from the given headerH and the receiver's footerH and leaves
			// the receiver as it was.
			HeadersLimit /* ;VarTypeDeclStatement; */ result = new HeadersLimit(headerH, this.footerH);
			return result;
		}
		public virtual HeadersLimit setFooterH(long footerH) 
		{
			SchemaException.ensure(/* ;SchemaPrecondition-HeadersLimit-setFooterH_footerH_ge_0; */true);
			HeadersLimit /* ;VarTypeDeclStatement; */ result = new HeadersLimit(this.headerH, footerH);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is HeadersLimit &&
					this.eq((HeadersLimit)obj);
			return r;
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			int h = this.hash;
			if (h == 0)
			{
				unchecked
				{
					// Starts from the per-type seed and folds in each field with multiplier 31.
					// Overflow wraps inside unchecked instead of throwing. long.GetHashCode XORs
					// the low and high 32 bits, so a headerH of 5 contributes 5.
					h = TYPE_HASH;
					h = h * 31 + this.headerH.GetHashCode();
					h = h * 31 + this.footerH.GetHashCode();
				}
				this.hash = h;
			}
			return h;
		}
		public virtual bool eq(HeadersLimit obj) 
		{
			bool r;
			// Reference identity short-circuits the test. Otherwise both fields must match, and a
			// null argument gives false.
			r = obj != null && (this == obj ||
					eqHeaderH(this, obj) && eqFooterH(this, obj));
			return r;
		}
		private static bool eqHeaderH(HeadersLimit o1, HeadersLimit o2) 
		{
			long rv1 = o1.getHeaderH();
			long rv2 = o2.getHeaderH();
			bool r = rv1 == rv2;
			return r;
		}
		private static bool eqFooterH(HeadersLimit o1, HeadersLimit o2) 
		{
			long rv1 = o1.getFooterH();
			long rv2 = o2.getFooterH();
			bool r = rv1 == rv2;
			return r;
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			// Produces text such as {headerH=5, footerH=3}.
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("headerH=");
			sb.append(this.getHeaderH());
			sb.append(", ");
			sb.append("footerH=");
			sb.append(this.getFooterH());
			sb.append("}");
			return sb.ToString();
		}
	}
}
