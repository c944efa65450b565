/*
 * Represents an expression error as an immutable tagged value. An integer variant selects internal
 * error (0), syntax error (1) or parse error (2), and value holds the payload for the last two.
 * Instances come only from the static create methods. Callers test the variant with an is method,
 * then read the payload with the matching as method, which fails through SchemaException.ensure
 * when the variant differs. Equality and hashing use both variant and payload, and the hash is
 * cached after its first computation.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.logic.intf.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprErrorType: ImmObject {
		private readonly int variant;
		private readonly object value;
		/// <summary>
		/// The internal error has no payload, so createInternalError returns this one shared
		/// instance every time.
		/// </summary>
		private static readonly ExprErrorType CONST_INTERNALERROR = new ExprErrorType(0);

		// Constructors

		private ExprErrorType(int variant) {
			this.variant = variant;
			this.value = null;
		}

		private ExprErrorType(int variant, object value) {
			// Payload variants reject null here, so value == null occurs only for the internal
			// error.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static ExprErrorType createInternalError() {
			return CONST_INTERNALERROR;
		}

		public static ExprErrorType createSyntaxError(ExprSyntaxErrorType value) {
			return new ExprErrorType(1, value);
		}

		public static ExprErrorType createParseError(ExprParseErrorType value) {
			return new ExprErrorType(2, value);
		}

		// Methods

		public virtual bool isInternalError() {
			return variant == 0;
		}

		public virtual bool isSyntaxError() {
			return variant == 1;
		}

		public virtual ExprSyntaxErrorType asSyntaxError() {
			SchemaException.ensure(isSyntaxError());
			return (ExprSyntaxErrorType)value;
		}

		public virtual bool isParseError() {
			return variant == 2;
		}

		public virtual ExprParseErrorType asParseError() {
			SchemaException.ensure(isParseError());
			return (ExprParseErrorType)value;
		}

		/// <summary>
		/// Every branch is empty. The final throw cannot be reached from factory-built instances,
		/// because those only use variants 0 to 2.
		/// </summary>
		public virtual void match() {
			if (isInternalError()) {}
			else if (isSyntaxError()) {}
			else if (isParseError()) {}
			else throw Err.errM(this);
		}

		public virtual void matchUnpack() {
			if (isInternalError()) {}
			else if (isSyntaxError()) asSyntaxError();
			else if (isParseError()) asParseError();
			else throw Err.errM(this);
		}

		// Object methods

		public override string ToString() {
			if (isInternalError()) {
				return "internalError";
			}
			else if (isSyntaxError()) {
				return String.Concat("syntaxError(", asSyntaxError(), ")");
			}
			else if (isParseError()) {
				return String.Concat("parseError(", asParseError(), ")");
			}
			else {
				throw SchemaException.err();
			}
		}

		public virtual bool eq(ExprErrorType obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			if (variant != obj.variant || (value == null ? obj.value != null : !value.Equals(obj.value))) return false;
			return true;
		}

		public override bool Equals(object obj) {
			return obj is ExprErrorType && eq((ExprErrorType)obj);
		}

		private const int TYPE_HASH = 1550813901;
		private int hash = 0;

		public override int GetHashCode() {
			if (hash == 0) {
				// Spreads the variants apart before mixing: 0 gives 1601, 1 gives 1523 and 2 gives
				// 1447.
				int x = variant * (variant - 79) + 1601;
				if (value != null) {
					object o = value;
					x = x ^ (o is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)o) : o.GetHashCode());
				}
				else {
					x = x ^ TYPE_HASH;
				}
				// Zero marks the hash as not yet computed, so a zero result is stored as TYPE_HASH
				// and is not recomputed on every call.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
