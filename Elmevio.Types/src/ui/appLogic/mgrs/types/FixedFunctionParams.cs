/*
 * Holds an immutable ordered list of ValueExpr items backed by an ObjectArray. Add, put and insert
 * refuse null and, like remove, move and concat, return a new FixedFunctionParams wrapping the
 * array that ObjectArray produces, leaving the receiver unchanged. Get casts the stored objects
 * back to ValueExpr, which holds because only those typed methods store elements. Equality, search
 * and hashing defer to the backing array, so two lists with equal items in the same order compare
 * equal.
 */
using elmevio.odl.intf.types.query;
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.@internal.datatypes;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class FixedFunctionParams : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list; new FixedFunctionParams() gives an equal but separate object.
		/// </summary>
		public static readonly FixedFunctionParams EMPTY = new FixedFunctionParams();
		private readonly ObjectArray arr;
		private FixedFunctionParams(ObjectArray arr) {
			this.arr = arr;
		}
		public FixedFunctionParams() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(FixedFunctionParams obj) {
			// Compares the backing arrays, so item order and content decide equality.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj) {
			bool result = obj is FixedFunctionParams && eq((FixedFunctionParams)(FixedFunctionParams)obj);
			return result;
		}
		public virtual int size() {
			int result = arr.size();
			return result;
		}
		/// <summary>
		/// Null expressions are refused at the boundary; ObjectArray receives only real ValueExpr
		/// items.
		/// </summary>
		public virtual FixedFunctionParams add(ValueExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			FixedFunctionParams result = new FixedFunctionParams(arr.add(elem));
			return result;
		}
		public virtual FixedFunctionParams put(int i, ValueExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			FixedFunctionParams result = new FixedFunctionParams(arr.put(i, elem));
			return result;
		}
		public virtual FixedFunctionParams insert(int pos, ValueExpr elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			FixedFunctionParams result = new FixedFunctionParams(arr.insert(pos, elem));
			return result;
		}
		/// <summary>
		/// No checks of its own: an out-of-range index is handled, or not, by ObjectArray.remove.
		/// </summary>
		public virtual FixedFunctionParams remove(int index) {
			FixedFunctionParams result = new FixedFunctionParams(arr.remove(index));
			return result;
		}
		/// <summary>
		/// Moves the item at oldpos to newpos in a copy; what happens to the positions in between
		/// is defined by ObjectArray.move.
		/// </summary>
		public virtual FixedFunctionParams move(int oldpos, int newpos) {
			FixedFunctionParams result = new FixedFunctionParams(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Appends obj's items in order. Example: [p].concat([q, r]) builds [p, q] then [p, q, r].
		/// With an empty obj the result is this instance itself.
		/// </summary>
		public virtual FixedFunctionParams concat(FixedFunctionParams obj) {
			FixedFunctionParams res = this;
			for (int i = 0; i < obj.size(); ++i) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual ValueExpr get(int ix) {
			ValueExpr result = (ValueExpr)arr.get(ix);
			return result;
		}
		public virtual int find(ValueExpr elem) {
			int result = arr.find(elem);
			return result;
		}
		/// <summary>
		/// Prints items in order with ", " between them, e.g. [p, q], and "[]" when empty.
		/// </summary>
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++) {
				buf.append(get(i));
				if (i < size() - 1) {
					buf.append(", ");
				}
			}
			buf.append("]");
			System.String result = buf.ToString();
			return result;
		}
		public override int GetHashCode() {
			// Taken from the array so it matches eq: equal backing arrays give equal hashes.
			int result = arr.GetHashCode();
			return result;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
