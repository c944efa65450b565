/*
 * Pairs an LBreak for the current break with the PageLimits in force, as an immutable value. The
 * factory and both setters reject null for either field. Each setter returns a new LayoutStep1
 * that keeps the other field. Equality compares both fields through their own eq methods, and the
 * cached hash mixes both.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.sybelia.intf.types;
    using java.lang;

/* ; Imports; */
	public /* ; ImplementsKeyword; */ class LayoutStep1 : ImmObject
	{
		private const int TYPE_HASH = -626591301;
		private int hash;
		private readonly LBreak currentBreak;
		private readonly PageLimits limits;
		/// <summary>
		/// The constructor checks nothing. All null checks live in create and the two setters,
		/// which are its only callers.
		/// </summary>
		private LayoutStep1(LBreak currentBreak, PageLimits limits) 
		{
			this.hash = 0;
			this.currentBreak = currentBreak;
			this.limits = limits;
		}
		public static LayoutStep1 create(LBreak currentBreak, PageLimits limits) 
		{
			SchemaException.ensure(currentBreak != null);
			SchemaException.ensure(limits != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep1 result = new LayoutStep1(currentBreak, limits);
			return result;
		}
		public virtual LBreak getCurrentBreak() 
		{
			/* ;VarTypeDeclStatement; */
			LBreak result = this.currentBreak;
			return result;
		}
		public virtual PageLimits getLimits() 
		{
			/* ;VarTypeDeclStatement; */
			PageLimits result = this.limits;
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LayoutStep1 setCurrentBreak(LBreak currentBreak) 
		{
			SchemaException.ensure(currentBreak != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep1 result = new LayoutStep1(currentBreak, this.limits);
			return result;
		}
		public virtual /* ;PostQualifiedExpression; */ LayoutStep1 setLimits(PageLimits limits) 
		{
			SchemaException.ensure(limits != null);
			/* ;VarTypeDeclStatement; */
			LayoutStep1 result = new LayoutStep1(this.currentBreak, limits);
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is LayoutStep1 &&
					this.eq((LayoutStep1)obj);
			return r;
		}
		public virtual bool eq(LayoutStep1 obj) 
		{
			bool r;
			// Identity short-circuits; otherwise both fields must match. A null argument gives
			// false.
			r = obj != null && (this == obj ||
					eqCurrentBreak(this, obj) && eqLimits(this, obj));
			return r;
		}
		private static bool eqCurrentBreak(LayoutStep1 o1, LayoutStep1 o2) 
		{
			/* ;VarTypeDeclStatement; */
			LBreak rv1 = o1.getCurrentBreak();
			/* ;VarTypeDeclStatement; */
			LBreak rv2 = o2.getCurrentBreak();
			// Because create and the setters keep both fields non-null, this comparison in
			// practice reduces to LBreak.eq.
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		private static bool eqLimits(LayoutStep1 o1, LayoutStep1 o2) 
		{
			/* ;VarTypeDeclStatement; */
			PageLimits rv1 = o1.getLimits();
			/* ;VarTypeDeclStatement; */
			PageLimits rv2 = o2.getLimits();
			bool r = rv1 == null && rv2 == null ||
					rv1 != null && rv2 != null && rv1.eq(rv2);
			return r;
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("currentBreak=");
			sb.append(this.getCurrentBreak());
			sb.append(", ");
			sb.append("limits=");
			sb.append(this.getLimits());
			sb.append("}");
			return sb.ToString();
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				/* ;VarTypeDeclStatement; */
				int h = TYPE_HASH;
				// Each field's hash is shifted by its own constant before the XOR. Without the
				// shift, two fields with the same hash would cancel to zero.
				h = h ^ (this.currentBreak.GetHashCode() + -1285931946);
				h = h ^ (this.limits.GetHashCode() + 1867806056);
				// A zero result becomes TYPE_HASH, so a computed hash is never mistaken for the
				// uncached marker.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
