#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LikePredicate : global::schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = -1167334464;
		
		/// <summary>
		/// Cached hash code, where 0 means not computed yet. GetHashCode stores TYPE_HASH in place
		/// of a computed 0, so after the first call the cache is always filled.
		/// </summary>
		private int hash;
		
		private readonly global::elmevio.odl_sql.sql.types.SqlExpr stringExpr;
		
		private readonly string match;
		
		/// <summary>
		/// Null when no escape string was given. Unlike stringExpr and match, create and
		/// setEscapeChar accept null here.
		/// </summary>
		private readonly string escapeChar;
		
		private readonly bool @not;
		
		/// <summary>
		/// Private, so every instance is built through create or a set method and gets its checks.
		/// hash starts at 0 so the first GetHashCode call computes it.
		/// </summary>
		private LikePredicate(global::elmevio.odl_sql.sql.types.SqlExpr stringExpr, string match, string escapeChar, bool @not) : base() {
			this.hash = 0;
			this.stringExpr = stringExpr;
			this.match = match;
			this.escapeChar = escapeChar;
			this.@not = @not;
		}
		
		/// <summary>
		/// The ensure checks make stringExpr and match required. escapeCharOrNull may be null, and
		/// not takes any bool.
		/// </summary>
		public static global::elmevio.odl_sql.sql.types.LikePredicate create(global::elmevio.odl_sql.sql.types.SqlExpr stringExpr, string match, string escapeCharOrNull, bool @not) {
			global::schema.runtime.err.SchemaException.ensure(stringExpr != null);
			global::schema.runtime.err.SchemaException.ensure(match != null);
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::elmevio.odl_sql.sql.types.LikePredicate(stringExpr, match, escapeCharOrNull, @not);
		}
		
		public virtual global::elmevio.odl_sql.sql.types.SqlExpr getStringExpr() {
			return this.stringExpr;
		}
		
		public virtual string getMatch() {
			return this.match;
		}
		
		public virtual string tryGetEscapeChar() {
			return this.escapeChar;
		}
		
		public virtual bool getNot() {
			return this.@not;
		}
		
		/// <summary>
		/// Copy-on-write: builds a new predicate with only stringExpr replaced and repeats create's
		/// non-null check. The new instance computes its own hash.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.LikePredicate setStringExpr(global::elmevio.odl_sql.sql.types.SqlExpr stringExpr) {
			global::schema.runtime.err.SchemaException.ensure(stringExpr != null);
			return new global::elmevio.odl_sql.sql.types.LikePredicate(stringExpr, this.match, this.escapeChar, this.@not);
		}
		
		public virtual global::elmevio.odl_sql.sql.types.LikePredicate setMatch(string match) {
			global::schema.runtime.err.SchemaException.ensure(match != null);
			return new global::elmevio.odl_sql.sql.types.LikePredicate(this.stringExpr, match, this.escapeChar, this.@not);
		}
		
		/// <summary>
		/// No check here, because a null escape string is a valid state.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.LikePredicate setEscapeChar(string escapeCharOrNull) {
			return new global::elmevio.odl_sql.sql.types.LikePredicate(this.stringExpr, this.match, escapeCharOrNull, this.@not);
		}
		
		public virtual global::elmevio.odl_sql.sql.types.LikePredicate setNot(bool @not) {
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::elmevio.odl_sql.sql.types.LikePredicate(this.stringExpr, this.match, this.escapeChar, @not);
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.LikePredicate) && this.eq(((global::elmevio.odl_sql.sql.types.LikePredicate)(obj))));
		}
		
		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise all four fields
		/// must agree, and &amp;&amp; stops at the first field that differs.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.LikePredicate obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqStringExpr(this, obj) && eqMatch(this, obj) && eqEscapeChar(this, obj) && eqNot(this, obj));
		}
		
		/// <summary>
		/// Null-tolerant comparison that delegates to SqlExpr.eq. Both nulls count as equal, though
		/// create and setStringExpr already require a non-null expression.
		/// </summary>
		private static bool eqStringExpr(global::elmevio.odl_sql.sql.types.LikePredicate o1, global::elmevio.odl_sql.sql.types.LikePredicate o2) {
			global::elmevio.odl_sql.sql.types.SqlExpr stringExpr1 = o1.getStringExpr();
			global::elmevio.odl_sql.sql.types.SqlExpr stringExpr2 = o2.getStringExpr();
			return ((stringExpr1 == null) ? (stringExpr2 == null) : ((stringExpr2 != null) && stringExpr1.eq(stringExpr2)));
		}
		
		/// <summary>
		/// Compares strings by content through StringImpl.equals. Two nulls count as equal, and one
		/// null never equals a non-null string.
		/// </summary>
		private static bool eqMatch(global::elmevio.odl_sql.sql.types.LikePredicate o1, global::elmevio.odl_sql.sql.types.LikePredicate o2) {
			string match1 = o1.getMatch();
			string match2 = o2.getMatch();
			return ((match1 == null) ? (match2 == null) : ((match2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(match1, ((object)(match2)))));
		}
		
		private static bool eqEscapeChar(global::elmevio.odl_sql.sql.types.LikePredicate o1, global::elmevio.odl_sql.sql.types.LikePredicate o2) {
			string escapeChar1 = o1.tryGetEscapeChar();
			string escapeChar2 = o2.tryGetEscapeChar();
			return ((escapeChar1 == null) ? (escapeChar2 == null) : ((escapeChar2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(escapeChar1, ((object)(escapeChar2)))));
		}
		
		private static bool eqNot(global::elmevio.odl_sql.sql.types.LikePredicate o1, global::elmevio.odl_sql.sql.types.LikePredicate o2) {
			bool not1 = o1.getNot();
			bool not2 = o2.getNot();
			return not1 == not2;
		}
		
		/// <summary>
		/// Builds text of the form {stringExpr=…, match=…, escapeChar=…, not=…}, using each field's
		/// own text form.
		/// </summary>
		public override string ToString() {
			global::java.lang.StringBuffer str = new global::java.lang.StringBuffer();
			str.append("{");
			str.append("stringExpr=");
			str.append(((object)(this.getStringExpr())));
			str.append(", ");
			str.append("match=");
			str.append(this.getMatch());
			str.append(", ");
			str.append("escapeChar=");
			str.append(this.tryGetEscapeChar());
			str.append(", ");
			str.append("not=");
			str.append(this.getNot());
			str.append("}");
			return str.ToString();
		}
		
		/// <summary>
		/// XORs each field into TYPE_HASH after adding a fixed constant for that field. A null
		/// escape contributes its constant alone, and not maps to one of two fixed values.
		/// stringExpr and match are dereferenced directly, which relies on the non-null checks in
		/// create and the set methods.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ (this.stringExpr.GetHashCode() + 626999030));
				h = (h ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.match) + -1601624459));
				h = (h ^ ((this.escapeChar != null) ? (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.escapeChar) + 2063564999) : 2063564999));
				h = (h ^ ((this.@not == false) ? -1227383684 : 1227383683));
				// A computed 0 is replaced by TYPE_HASH so that 0 can go on meaning "not cached".
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 108, 114, 219
