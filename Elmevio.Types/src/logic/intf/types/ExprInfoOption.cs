/*
 * Wraps an ExprInfo that may be absent. Variant 0 is none and has no payload; variant 1 holds a
 * non-null ExprInfo. Callers test with isNone or isExprInfo before calling asExprInfo, which fails
 * for none. mkExprInfo builds the ExprInfo and wraps it in one step, so the null checks of
 * ExprInfo.create apply to its arguments.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.logic.intf.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprInfoOption: ImmObject {
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// createNone always returns this one instance, so eq between two nones succeeds at the
		/// identity check.
		/// </summary>
		private static readonly ExprInfoOption CONST_NONE = new ExprInfoOption(0);

		// Constructors

		private ExprInfoOption(int variant) {
			this.variant = variant;
			this.value = null;
		}

		private ExprInfoOption(int variant, object value) {
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ExprInfoOption createNone() {
			return CONST_NONE;
		}

		public static ExprInfoOption createExprInfo(ExprInfo value) {
			return new ExprInfoOption(1, value);
		}

		public static ExprInfoOption mkExprInfo(
			string id,
			string text,
			ExprErrorKind errorOrNull,
			elmevio.reportschema.document.FormatExpr formatExprOrNull
			) {
			return createExprInfo(ExprInfo.create(id, text, errorOrNull, formatExprOrNull));
		}

		// Methods

		public virtual bool isNone() {
			return variant == 0;
		}

		public virtual bool isExprInfo() {
			return variant == 1;
		}

		public virtual ExprInfo asExprInfo() {
			SchemaException.ensure(isExprInfo());
			return (ExprInfo)value;
		}

		public virtual void match() {
			if (isNone()) {}
			else if (isExprInfo()) {}
			else throw Err.errM(this);
		}

		public virtual void matchUnpack() {
			if (isNone()) {}
			else if (isExprInfo()) asExprInfo();
			else throw Err.errM(this);
		}

		// Object methods

		public override string ToString() {
			if (isNone()) {
				return "none";
			}
			else if (isExprInfo()) {
				return String.Concat("exprInfo(", asExprInfo(), ")");
			}
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(ExprInfoOption obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// For variant 1 this calls ExprInfo.Equals, which compares all four fields.
			if (variant != obj.variant || (value == null ? obj.value != null : !value.Equals(obj.value))) return false;
			return true;
		}

		public override bool Equals(object obj) {
			return obj is ExprInfoOption && eq((ExprInfoOption)obj);
		}

		private const int TYPE_HASH = -1730784584;
		private int hash = 0;

		public override int GetHashCode() {
			if (hash == 0) {
				// None hashes to 1601 ^ TYPE_HASH. Variant 1 starts at 1523 and XORs in the
				// ExprInfo hash.
				int x = variant * (variant - 79) + 1601;
				if (value != null) {
					object o = value;
					x = x ^ (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
				}
				else {
					x = x ^ TYPE_HASH;
				}
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
