/*
 * Two-valued tag, all or distinct, stored as an int variant, with one shared instance per value
 * handed out by createAll and createDistinct. The is methods, ToString, eq and GetHashCode all
 * branch on or fold in that variant. No hash is cached; GetHashCode recomputes it on each call.
 */
#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class MultiKind : global::schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 796745805;
		
		/// <summary>
		/// Shared instances, with variant 0 for all and 1 for distinct. Both factories return these
		/// instead of allocating.
		/// </summary>
		private static readonly global::elmevio.odl_sql.sql.types.MultiKind CONST_ALL = new global::elmevio.odl_sql.sql.types.MultiKind(0);
		
		private static readonly global::elmevio.odl_sql.sql.types.MultiKind CONST_DISTINCT = new global::elmevio.odl_sql.sql.types.MultiKind(1);
		
		private readonly int variant;
		
		private MultiKind(int variant) : base() {
			this.variant = variant;
		}
		
		public static global::elmevio.odl_sql.sql.types.MultiKind createAll() {
			return global::elmevio.odl_sql.sql.types.MultiKind.CONST_ALL;
		}
		
		public static global::elmevio.odl_sql.sql.types.MultiKind createDistinct() {
			return global::elmevio.odl_sql.sql.types.MultiKind.CONST_DISTINCT;
		}
		
		/// <summary>
		/// Dispatch skeleton. A variant other than 0 or 1 reaches the Err.errM throw.
		/// </summary>
		public virtual void match() {
			if (this.isAll()) {
			} else 			if (this.isDistinct()) {
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}
		
		public virtual bool isAll() {
			return (this.variant == 0);
		}
		
		public virtual bool isDistinct() {
			return (this.variant == 1);
		}
		
		/// <summary>
		/// Returns the lower-case words all or distinct. Any other variant throws a
		/// SchemaException.
		/// </summary>
		public override string ToString() {
			if (this.isAll()) {
				return "all";
			} else if (this.isDistinct()) {
				return "distinct";
			} else {
				throw global::schema.runtime.err.SchemaException.err();
			}
		}
		
		/// <summary>
		/// Compares only the variant, so a copy from MemberwiseClone still equals its source. A
		/// null argument gives false.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.MultiKind obj) {
			if ((obj == null)) {
				return false;
			}
			return (this.variant == obj.variant);
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.MultiKind) && this.eq(((global::elmevio.odl_sql.sql.types.MultiKind)(obj))));
		}
		
		public override int GetHashCode() {
			// The seed is 1601 for all and 1*(1-79)+1601 = 1523 for distinct, and is then XORed
			// with TYPE_HASH.
			int v = (((this.variant * (this.variant - 79)) + 1601));
			return (v ^ TYPE_HASH);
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
