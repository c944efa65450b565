/*
 * Result of a group-by parse as a two-variant tagged value. The ok variant (0) wraps a
 * GroupByExpr, and the fail variant (1) wraps a GroupByFailReason. Both factories use a
 * constructor that rejects a null payload, so each instance carries one non-null value. Callers
 * test isOk or isFail and then take the payload with the matching as method, which checks the tag
 * again before casting.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	using GroupByExpr            = elmevio.odl.intf.types.query.GroupByExpr;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class GroupByParseRes : ImmObject {
		
		const int TYPE_HASH = -308599261;
		int hash;
		readonly int variant;
		readonly object value;

		private GroupByParseRes(int variant, object value) {
			SchemaException.ensure(value != null);

			this.variant = variant;
			this.value = value;
		}

		public static GroupByParseRes createOk(GroupByExpr value
		) {
			return new GroupByParseRes(0, value);
		}

		public static GroupByParseRes createFail(GroupByFailReason value
		) {
			return new GroupByParseRes(1, value);
		}

		public virtual bool isOk() {
			return variant == 0;
		}

		public virtual GroupByExpr asOk() {
			SchemaException.ensure(this.isOk());
			return (GroupByExpr) this.value;
		}

		public virtual bool isFail() {
			return variant == 1;
		}

		public virtual GroupByFailReason asFail() {
			SchemaException.ensure(this.isFail());
			return (GroupByFailReason) this.value;
		}

		public virtual void match() {
			if (this.isOk()) return;
			if (this.isFail()) return;
			throw ocean.common.Err.errM(this);
		}

		/// <summary>
		/// Calls the accessor for the current variant only to run its tag check and cast. The
		/// returned payload is discarded.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isOk()) {
				this.asOk();
				return;
			}
			if (this.isFail()) {
				this.asFail();
				return;
			}
			throw ocean.common.Err.errM(this);
		}

		public override string ToString() {
			if (this.isOk()) return "ok(" + this.asOk() + ")";
			if (this.isFail()) return "fail(" + this.asFail() + ")";
			throw SchemaException.err();
		}

		/// <summary>
		/// Two results are equal only if they have the same tag and payloads that are equal by
		/// their own Equals. An ok result never equals a fail result.
		/// </summary>
		public virtual bool eq(GroupByParseRes obj) {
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
			return obj is GroupByParseRes &&
					eq(((GroupByParseRes) obj));
		}

		/// <summary>
		/// Uses the same scheme as GroupByFailReason: (variant*(variant-79)+1601), XORed with the
		/// payload's hash, then cached, with zero replaced by TYPE_HASH. Ok results start from 1601
		/// and fail results from 1523.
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
