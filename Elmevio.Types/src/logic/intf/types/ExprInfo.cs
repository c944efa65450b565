/*
 * Holds an expression's id, its text, an optional error and an optional format expression as an
 * immutable record. create requires non-null id and text, while the error and format expression
 * may be null. Each set method returns a new instance with one field replaced and applies the same
 * null rules, so an existing instance never changes. eq compares field by field, treats two nulls
 * as equal, and hands the error and format expression to their own eq methods. GetHashCode mixes
 * the four fields once and caches the result.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace elmevio.logic.intf.types {
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ExprInfo: ImmObject {
		private readonly string id;
		private readonly string text;
		private readonly ExprErrorKind error;
		private readonly elmevio.reportschema.document.FormatExpr formatExpr;

		// Constructors

		private ExprInfo(
			string id,
			string text,
			ExprErrorKind error,
			elmevio.reportschema.document.FormatExpr formatExpr
			) {
			// The private constructor checks nothing; create and the set methods check id and text
			// before calling it.
			this.id = id;
			this.text = text;
			this.error = error;
			this.formatExpr = formatExpr;
		}

		public static ExprInfo create(
			string id,
			string text,
			ExprErrorKind errorOrNull,
			elmevio.reportschema.document.FormatExpr formatExprOrNull
			) {
			SchemaException.ensure(id != null);
			SchemaException.ensure(text != null);
			return new ExprInfo(
				id,
				text,
				errorOrNull,
				formatExprOrNull
				);
		}

		// Properties

		public virtual string getId() {
			return id;
		}

		public virtual string getText() {
			return text;
		}

		public virtual ExprErrorKind tryGetError() {
			return error;
		}

		public virtual elmevio.reportschema.document.FormatExpr tryGetFormatExpr() {
			return formatExpr;
		}

		public virtual ExprInfo setId(string id) {
			SchemaException.ensure(id != null);
			return new ExprInfo(id, text, error, formatExpr);
		}

		public virtual ExprInfo setText(string text) {
			SchemaException.ensure(text != null);
			return new ExprInfo(id, text, error, formatExpr);
		}

		/// <summary>
		/// Passing null clears the error on the returned copy, while the original instance keeps
		/// its value.
		/// </summary>
		public virtual ExprInfo setError(ExprErrorKind errorOrNull) {
			return new ExprInfo(id, text, errorOrNull, formatExpr);
		}

		public virtual ExprInfo setFormatExpr(elmevio.reportschema.document.FormatExpr formatExprOrNull) {
			return new ExprInfo(id, text, error, formatExprOrNull);
		}

		// Object methods

		public override bool Equals(object obj) {
			return obj is ExprInfo && eq((ExprInfo)obj);
		}

		public virtual bool eq(ExprInfo obj) {
			if (obj == null) return false;
			if (this == obj) return true;
			// Evaluation stops at the first differing field, in the order id, text, error, format
			// expression.
			if (!(eqId(this, obj) && eqText(this, obj) && eqError(this, obj) && eqFormatExpr(this, obj))) return false;
			return true;
		}

		private static bool eqId(ExprInfo o1, ExprInfo o2) {
			string v1 = o1.getId();
			string v2 = o2.getId();
			if (v1 == null) {
				if (v2 != null) return false;
			}
			else {
				if (v2 == null || !v1.Equals(v2)) return false;
			}
			return true;
		}

		private static bool eqText(ExprInfo o1, ExprInfo o2) {
			string v1 = o1.getText();
			string v2 = o2.getText();
			if (v1 == null) {
				if (v2 != null) return false;
			}
			else {
				if (v2 == null || !v1.Equals(v2)) return false;
			}
			return true;
		}

		private static bool eqError(ExprInfo o1, ExprInfo o2) {
			ExprErrorKind v1 = o1.tryGetError();
			ExprErrorKind v2 = o2.tryGetError();
			if (v1 == null) {
				if (v2 != null) return false;
			}
			else {
				if (v2 == null || !v1.eq(v2)) return false;
			}
			return true;
		}

		private static bool eqFormatExpr(ExprInfo o1, ExprInfo o2) {
			elmevio.reportschema.document.FormatExpr v1 = o1.tryGetFormatExpr();
			elmevio.reportschema.document.FormatExpr v2 = o2.tryGetFormatExpr();
			if (v1 == null) {
				if (v2 != null) return false;
			}
			else {
				if (v2 == null || !v1.eq(v2)) return false;
			}
			return true;
		}

		public override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("id=");
			sb.Append(getId());
			sb.Append(", ");
			sb.Append("text=");
			sb.Append(getText());
			sb.Append(", ");
			sb.Append("error=");
			// A null field prints as the word null rather than being left out, so every key always
			// appears in the output.
			sb.Append((object)tryGetError() ?? "null");
			sb.Append(", ");
			sb.Append("formatExpr=");
			sb.Append((object)tryGetFormatExpr() ?? "null");
			sb.Append("}");
			return sb.ToString();
		}

		private const int TYPE_HASH = -1859849117;
		private int hash = 0;

		public override int GetHashCode() {
			if (hash == 0) {
				int x = TYPE_HASH;
				// Each field adds its own offset before the XOR, so fields with equal hashes are
				// less likely to cancel. A null optional field contributes only its offset; for
				// example, a null formatExpr gives x ^ -1771080740.
				x = x ^ (com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469);
				x = x ^ (com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115);
				x = x ^ (error != null ? error.GetHashCode() + -1608507720 : -1608507720);
				x = x ^ (formatExpr != null ? formatExpr.GetHashCode() + -1771080740 : -1771080740);
				// Zero is reserved to mean not yet computed, so a mix that comes out as zero is
				// stored as TYPE_HASH.
				hash = x != 0 ? x : TYPE_HASH;
			}
			return hash;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone() {
			// The value returned by ObjectImpl.clone is discarded. The copy comes from
			// base.MemberwiseClone, a shallow copy that shares the field references and any cached
			// hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
