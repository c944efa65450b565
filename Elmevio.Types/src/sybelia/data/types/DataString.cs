/*
 * Pairs a non-null string value with a DataStringKind tag as an immutable value object. create and
 * both setters check their arguments with SchemaException.ensure. Each setter returns a new
 * instance that keeps the other field unchanged. eq compares the string with Equals and the kind
 * with DataStringKind.eq. GetHashCode mixes the string hash with the kind's own hash and caches
 * the result in the hash field.
 */
using System;
using elmevio;
using ocean;
using schema;
using java.lang;
using java.io;
using java.util;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using java.lang.reflect;
using schema.runtime.@internal.datatypes;
using java.util.zip;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.data.types {
	public class DataString : ImmObject {
		private const int TYPE_HASH = -1024511877;
		/// <summary>
		/// A value of 0 marks the hash as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly String val;
		private readonly elmevio.sybelia.data.types.DataStringKind kind;
		
		private DataString(String val, elmevio.sybelia.data.types.DataStringKind kind) : base() {
			this.hash = 0;
			this.val = val;
			this.kind = kind;
		}
		/// <summary>
		/// Both arguments must be non-null, or the ensure check fails.
		/// </summary>
		public static elmevio.sybelia.data.types.DataString create(String val, elmevio.sybelia.data.types.DataStringKind kind) {
			SchemaException.ensure(val != null);
			SchemaException.ensure(kind != null);
			elmevio.sybelia.data.types.DataString res = new DataString(val, kind);
			return res;
		}
		public virtual String getVal() {
			String res = this.val;
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataStringKind getKind() {
			elmevio.sybelia.data.types.DataStringKind res = this.kind;
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataString setVal(String val) {
			SchemaException.ensure(val != null);
			elmevio.sybelia.data.types.DataString res = new DataString(val, this.kind);
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataString setKind(elmevio.sybelia.data.types.DataStringKind kind) {
			SchemaException.ensure(kind != null);
			elmevio.sybelia.data.types.DataString res = new DataString(this.val, kind);
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.DataString && this.eq((DataString)obj);
			return res;
		}
		public virtual bool eq(DataString obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				if (this == obj) {
					res = true;
					} else {
					res = eqVal(this, obj) && eqKind(this, obj);
				}
			}
			return res;
		}
		private static bool eqVal(elmevio.sybelia.data.types.DataString o1, elmevio.sybelia.data.types.DataString o2) {
			String lhsVal = o1.getVal();
			String rhsVal = o2.getVal();
			bool res;
			if (lhsVal == null) {
				res = rhsVal == null;
				} else {
				res = rhsVal != null && lhsVal.Equals(rhsVal);
			}
			return res;
		}
		/// <summary>
		/// Kinds are compared with DataStringKind.eq rather than by reference. So two info kinds
		/// created separately around the same Info variant still count as equal.
		/// </summary>
		private static bool eqKind(elmevio.sybelia.data.types.DataString o1, elmevio.sybelia.data.types.DataString o2) {
			elmevio.sybelia.data.types.DataStringKind lhsVal = o1.getKind();
			elmevio.sybelia.data.types.DataStringKind rhsVal = o2.getKind();
			bool res;
			if (lhsVal == null) {
				res = rhsVal == null;
				} else {
				res = rhsVal != null && lhsVal.eq(rhsVal);
			}
			return res;
		}
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("val=");
			sb.append(this.getVal());
			sb.append(", ");
			sb.append("kind=");
			// Appending the kind calls its ToString. This gives output such as "{val=abc,
			// kind=normal}" or "{val=abc, kind=info(moredata)}".
			sb.append(new StringBuffer().append(this.getKind()).ToString());
			sb.append("}");
			String res = sb.ToString();
			return res;
		}
		/// <summary>
		/// Each field is offset by its own constant before being XORed into TYPE_HASH. A zero
		/// result is replaced by TYPE_HASH, so the hash == 0 check stays a reliable "not computed"
		/// marker.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int res = DataString.TYPE_HASH;
				res ^= (StringImpl.hashCode(this.val) + 1227390929);
				res ^= (int) (this.kind.GetHashCode() + -605906716);
				this.hash = res != 0 ? res : DataString.TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
