/*
 * Enumeration-like value with two variants, expr (0) and link (1). Each variant is a single shared
 * instance returned by its factory. Equality and hashing depend only on the variant.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupItemKind : ImmObject {
		
		const int TYPE_HASH = -266140474;
		
		static readonly GroupItemKind CONST_EXPR = 
				new GroupItemKind(0);
		
		static readonly GroupItemKind CONST_LINK = 
				new GroupItemKind(1);
		
		readonly int variant;

		private GroupItemKind(int variant) {
			this.variant = variant;
		}

		public static GroupItemKind createExpr(
		) {
			return CONST_EXPR;
		}

		public static GroupItemKind createLink(
		) {
			return CONST_LINK;
		}

		/// <summary>
		/// Returns quietly for both known variants. For any other tag it throws the error produced
		/// by ocean.common.Err.errM.
		/// </summary>
		public virtual void match() {
			if (this.isExpr()) return;
			if (this.isLink()) return;
			throw ocean.common.Err.errM(this);
		}

		public virtual bool isExpr() {
			return variant == 0;
		}

		public virtual bool isLink() {
			return variant == 1;
		}

		public override string ToString() {
			if (this.isExpr()) return "expr";
			if (this.isLink()) return "link";
			throw SchemaException.err();
		}

		public virtual bool eq(GroupItemKind obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return
				this.variant == obj.variant &&
				true;
		}

		public override bool Equals(object obj) {
			return obj is GroupItemKind &&
					eq(((GroupItemKind) obj));
		}

		/// <summary>
		/// Not cached. Because ^ binds after + and *, expr hashes to 1601 ^ TYPE_HASH and link
		/// hashes to 1523 ^ TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			return this.variant * (this.variant - 79) + 1601 ^
					TYPE_HASH ^ 0;
		}
	}
}
