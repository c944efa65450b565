/*
 * Keeps an immutable ordered list of DataEdge values in an ObjectArray. Each editing method (add,
 * put, insert, remove, move) passes its index or element to the matching ObjectArray call. It then
 * wraps the returned array in a new DataRowPtr, so the receiver keeps its own field reference.
 * EMPTY and the public constructor both start from ObjectArray.ZERO. Equality and hashing come
 * straight from the wrapped array.
 */
using System;
using elmevio;
using ocean;
using schema;
using java.lang;
using java.io;
using java.util;
using java.math;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using java.lang.reflect;
using schema.runtime.@internal.datatypes;
using java.util.zip;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.data.types {
	public class DataRowPtr : ImmObject {
		public static readonly elmevio.sybelia.data.types.DataRowPtr EMPTY = new elmevio.sybelia.data.types.DataRowPtr();
		
		private readonly ObjectArray arr;
		
		private DataRowPtr(ObjectArray arr) : base() {
			this.arr = arr;
		}
		public DataRowPtr() : this(ObjectArray.ZERO) {
		}
		/// <summary>
		/// obj must not be null, because its arr field is read directly. Equals calls this only
		/// after its type check.
		/// </summary>
		public virtual bool eq(DataRowPtr obj) {
			bool res = this.arr.Equals(obj.arr);
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.DataRowPtr && this.eq((DataRowPtr)obj);
			return res;
		}
		public virtual int size() {
			int res = this.arr.size();
			return res;
		}
		/// <summary>
		/// add, put and insert reject a null element before the array is touched. remove and move
		/// take only positions.
		/// </summary>
		public virtual elmevio.sybelia.data.types.DataRowPtr add(elmevio.sybelia.data.types.DataEdge elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.DataRowPtr res = new DataRowPtr(this.arr.add(elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataRowPtr put(int i, elmevio.sybelia.data.types.DataEdge elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.DataRowPtr res = new DataRowPtr(this.arr.put(i, elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataRowPtr insert(int pos, elmevio.sybelia.data.types.DataEdge elem) {
			SchemaException.ensure(elem != null);
			elmevio.sybelia.data.types.DataRowPtr res = new DataRowPtr(this.arr.insert(pos, elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataRowPtr remove(int index) {
			elmevio.sybelia.data.types.DataRowPtr res = new DataRowPtr(this.arr.remove(index));
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataRowPtr move(int oldpos, int newpos) {
			elmevio.sybelia.data.types.DataRowPtr res = new DataRowPtr(this.arr.move(oldpos, newpos));
			return res;
		}
		/// <summary>
		/// Appends obj's elements one at a time, and each add produces a new intermediate instance.
		/// For example, a 2-element receiver concatenated with a 3-element obj gives a 5-element
		/// result after three adds. obj must not be null.
		/// </summary>
		public virtual elmevio.sybelia.data.types.DataRowPtr concat(elmevio.sybelia.data.types.DataRowPtr obj) {
			elmevio.sybelia.data.types.DataRowPtr res = this;
			for (int i = 0; i < obj.size(); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataEdge get(int ix) {
			// Casts the stored object back to DataEdge.
			DataEdge res = ((DataEdge)(this.arr.get(ix)));
			return res;
		}
		public virtual int find(elmevio.sybelia.data.types.DataEdge elem) {
			int res = this.arr.find(elem);
			return res;
		}
		/// <summary>
		/// Joins the elements with ", " inside brackets, e.g. "[{exprId=a, rowNo=1}, {exprId=b,
		/// rowNo=2}]". An empty list gives "[]".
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
