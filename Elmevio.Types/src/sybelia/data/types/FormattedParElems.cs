/*
 * Keeps an immutable ordered list of FormattedParElem values in an ObjectArray. add, put, insert,
 * remove and move pass their arguments to the matching ObjectArray call. Each then wraps the
 * returned array in a new instance and leaves the receiver's field as it was. EMPTY and the public
 * constructor start from ObjectArray.ZERO. Equality and hashing come straight from the wrapped
 * array.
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
	public class FormattedParElems : ImmObject {
		public static readonly elmevio.sybelia.data.types.FormattedParElems EMPTY = new elmevio.sybelia.data.types.FormattedParElems();
		
		private readonly ObjectArray arr;
		
		private FormattedParElems(ObjectArray arr) : base() {
			this.arr = arr;
		}
		public FormattedParElems() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// obj must not be null, because its arr field is read directly.
		/// </summary>
		public virtual bool eq(FormattedParElems obj) {
			bool res = this.arr.Equals(obj.arr);
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.FormattedParElems && this.eq((FormattedParElems)obj);
			return res;
		}
		public virtual int size() {
			int res = this.arr.size();
			return res;
		}
		/// <summary>
		/// add, put and insert reject a null element. No index check is made here.
		/// </summary>
		public virtual elmevio.sybelia.data.types.FormattedParElems add(elmevio.sybelia.data.types.FormattedParElem elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.FormattedParElems res = new FormattedParElems(this.arr.add(elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElems put(int i, elmevio.sybelia.data.types.FormattedParElem elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.FormattedParElems res = new FormattedParElems(this.arr.put(i, elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElems insert(int pos, elmevio.sybelia.data.types.FormattedParElem elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.FormattedParElems res = new FormattedParElems(this.arr.insert(pos, elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElems remove(int index) {
			elmevio.sybelia.data.types.FormattedParElems res = new FormattedParElems(this.arr.remove(index));
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElems move(int oldpos, int newpos) {
			elmevio.sybelia.data.types.FormattedParElems res = new FormattedParElems(this.arr.move(oldpos, newpos));
			return res;
		}
		/// <summary>
		/// Appends obj's elements one by one through add, so each element passes the null check
		/// again. For example, sizes 1 and 2 give a 3-element result after two adds.
		/// </summary>
		public virtual elmevio.sybelia.data.types.FormattedParElems concat(elmevio.sybelia.data.types.FormattedParElems obj) {
			elmevio.sybelia.data.types.FormattedParElems res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual elmevio.sybelia.data.types.FormattedParElem get(int ix) {
			// Casts the stored object back to FormattedParElem.
			FormattedParElem res = ((FormattedParElem)(this.arr.get(ix)));
			return res;
		}
		public virtual int find(elmevio.sybelia.data.types.FormattedParElem elem) {
			int res = this.arr.find(elem);
			return res;
		}
		/// <summary>
		/// Joins the elements with ", " inside brackets; an empty list gives "[]".
		/// </summary>
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < this.size(); i++) {
				sb.append(this.get(i));
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			String res = sb.ToString();
			return res;
		}
		/// <summary>
		/// Uses the array's hash, which matches eq, since eq uses the array's Equals.
		/// </summary>
		public override int GetHashCode() {
			int res = this.arr.GetHashCode();
			return res;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
