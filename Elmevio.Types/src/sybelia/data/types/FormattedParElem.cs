
/*
 * Pairs a report-schema paragraph element with a hidden flag as an immutable value. create
 * requires a non-null element, and setElem and setIsHidden each return a new instance with one
 * field replaced. eq compares the elements with RSParElem.eq and the flags directly. GetHashCode
 * combines the element's hash with one of two constants picked by the flag, and caches the result.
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
	public class FormattedParElem : ImmObject {
		private const int TYPE_HASH = 547395476;
		/// <summary>
		/// A value of 0 marks the cached hash as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly elmevio.reportschema.document.RSParElem elem;
		private readonly bool isHidden;
		
		private FormattedParElem(elmevio.reportschema.document.RSParElem elem, bool isHidden) : base() {
			this.hash = 0;
			this.elem = elem;
			this.isHidden = isHidden;
		}
		/// <summary>
		/// A null elem fails the ensure check; isHidden accepts either value.
		/// </summary>
		public static elmevio.sybelia.data.types.FormattedParElem create(elmevio.reportschema.document.RSParElem elem, bool isHidden) {
			SchemaException.ensure(elem != null);
			SchemaException.ensure(true);
			elmevio.sybelia.data.types.FormattedParElem res = new FormattedParElem(elem, isHidden);
			return res;
		}
		public virtual elmevio.reportschema.document.RSParElem getElem() {
			elmevio.reportschema.document.RSParElem res = this.elem;
			return res;
		}
		public virtual bool getIsHidden() {
			bool res = this.isHidden;
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElem setElem(elmevio.reportschema.document.RSParElem elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.FormattedParElem res = new FormattedParElem(elem, this.isHidden);
			return res;
		}
		/// <summary>
		/// Returns a new instance with the given flag. The original keeps its own flag and its
		/// cached hash.
		/// </summary>
		public virtual elmevio.sybelia.data.types.FormattedParElem setIsHidden(bool isHidden) {
			SchemaException.ensure(true);
			elmevio.sybelia.data.types.FormattedParElem res = new FormattedParElem(this.elem, isHidden);
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.FormattedParElem && this.eq((FormattedParElem)obj);
			return res;
		}
		public virtual bool eq(FormattedParElem obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				if (this == obj) {
					res = true;
					} else {
					res = eqElem(this, obj) && eqIsHidden(this, obj);
				}
			}
			return res;
		}
		/// <summary>
		/// Compares the elements with RSParElem.eq rather than by reference.
		/// </summary>
		private static bool eqElem(elmevio.sybelia.data.types.FormattedParElem o1, elmevio.sybelia.data.types.FormattedParElem o2) {
			elmevio.reportschema.document.RSParElem lhsVal = o1.getElem();
			elmevio.reportschema.document.RSParElem rhsVal = o2.getElem();
			bool res;
			if (lhsVal == null) {
				res = rhsVal == null;
				} else {
				res = rhsVal != null && lhsVal.eq(rhsVal);
			}
			return res;
		}
		private static bool eqIsHidden(elmevio.sybelia.data.types.FormattedParElem o1, elmevio.sybelia.data.types.FormattedParElem o2) {
			bool lhsVal = o1.getIsHidden();
			bool rhsVal = o2.getIsHidden();
			bool res = (lhsVal == rhsVal);
			return res;
		}
		/// <summary>
		/// The output has the form {elem=…, isHidden=…}, with the element printed by its own
		/// ToString.
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("elem=");
			sb.append(this.getElem());
			sb.append(", ");
			sb.append("isHidden=");
			sb.append(this.getIsHidden());
			sb.append("}");
			String res = sb.ToString();
			return res;
		}
		public override int GetHashCode() {
			if (this.hash == 0) {
				int res = FormattedParElem.TYPE_HASH;
				// elem is read without a null check, because create and setElem keep it non-null.
				res ^= (int) (elem.GetHashCode() + -606082849);
				// The flag picks one of two different constants, so elements that differ only in
				// isHidden get different hashes. A total of zero is stored as TYPE_HASH.
				res ^= (int) (!this.isHidden ? 2042837819 : -2042837820);
				this.hash = res != 0 ? res : FormattedParElem.TYPE_HASH;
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
