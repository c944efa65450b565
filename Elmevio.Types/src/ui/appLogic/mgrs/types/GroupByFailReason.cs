/*
 * Two-variant tagged value describing why a group-by parse failed. Variant 0 is forexpr: it has no
 * payload and is served from one shared instance. Variant 1 is item and carries a boxed int. The
 * predicates read the tag, and asItem unboxes the int only after checking it. ToString, eq and
 * GetHashCode all branch on the same tag and payload.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByFailReason : ImmObject {
		
		const int TYPE_HASH = 804483768;
		int hash;
		
		static readonly GroupByFailReason CONST_FOREXPR = 
				new GroupByFailReason(0);
		
		readonly int variant;
		readonly object value;

		private GroupByFailReason(int variant) {
			this.variant = variant;
			this.value = null;
		}

		/// <summary>
		/// Payload constructor used by createItem. It refuses a null value, so only forexpr has a
		/// null value.
		/// </summary>
		private GroupByFailReason(int variant, object value) {
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}

		public static GroupByFailReason createForexpr(
		) {
			return CONST_FOREXPR;
		}

		public static GroupByFailReason createItem(
			int value) {
			return new GroupByFailReason(1, new java.lang.Integer(value));
		}

		public virtual bool isForexpr() {
			return variant == 0;
		}

		public virtual bool isItem() {
			return variant == 1;
		}

		/// <summary>
		/// Guarded by SchemaException.ensure on isItem before unboxing, so callers should test
		/// isItem first.
		/// </summary>
		public virtual int asItem() {
			SchemaException.ensure(this.isItem());
			return ((java.lang.Integer) this.value).intValue();
		}

		public virtual void match() {
			if (this.isForexpr()) return;
			if (this.isItem()) return;
			throw ocean.common.Err.errM(this);
		}

		public virtual void matchUnpack() {
			if (this.isForexpr()) return;
			if (this.isItem()) {
				this.asItem();
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		public override string ToString() {
			if (this.isForexpr()) return "forexpr";
			if (this.isItem()) return "item(" + this.asItem() + ")";
			throw SchemaException.err();
		}

		/// <summary>
		/// Items compare by their boxed int through Integer.Equals. Two createItem(3) calls give
		/// two distinct objects that are still equal.
		/// </summary>
		public virtual bool eq(GroupByFailReason obj) {
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			return
				this.variant == obj.variant &&
				(this.value == null ? obj.value == null : 
				(obj.value != null && 
				this.value.Equals(obj.value))) &&
				true;
		}

		public override bool Equals(object obj) {
			return obj is GroupByFailReason &&
					eq(((GroupByFailReason) obj));
		}

		/// <summary>
		/// In C#, ^ binds more loosely than + and *, so the tag term is computed first. Variant 0
		/// gives 0*(-79)+1601 = 1601, and variant 1 gives 1*(-78)+1601 = 1523. That term is then
		/// XORed with TYPE_HASH for forexpr, or with the Integer's hash for an item. The result is
		/// cached, and a zero is replaced by TYPE_HASH.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int h = 
						this.variant * (this.variant - 79) + 1601 ^
						(this.value == null ? TYPE_HASH : 
						(value is string) ? 
						com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode()) ^
						0;
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			return this.hash;
		}
	}
}
