/*
 * Wraps an ObjectArray as an immutable list of Row values. The modifying methods add, put, insert,
 * remove, move and concat each return a new Rows built from what the ObjectArray call returns, so
 * the receiver keeps its contents. add, put and insert refuse null elements, and get casts each
 * element back to Row. Equality, hashing and find are passed on to the ObjectArray.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace BrateTec.types {
	#pragma warning disable 626

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rows : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, and the public constructor builds an equal but
		/// separate instance.
		/// </summary>
		public static readonly BrateTec.types.Rows EMPTY = new BrateTec.types.Rows();

		private readonly ObjectArray arr;

		private Rows(ObjectArray arr) {
			this.arr = arr;
		}

		public Rows() : this(ObjectArray.ZERO) {
		}

		/// <summary>
		/// Compares the wrapped arrays through ObjectArray.Equals, so equality depends on how that
		/// class compares elements.
		/// </summary>
		public virtual bool eq(BrateTec.types.Rows obj) {
			bool tmpr = this.arr.Equals(obj.arr);
			return tmpr;
		}

		public override bool Equals(object obj) {
			bool tmpr = obj is BrateTec.types.Rows && this.eq((BrateTec.types.Rows)obj);
			return tmpr;
		}

		public virtual int size() {
			int tmpr = this.arr.size();
			return tmpr;
		}

		public virtual BrateTec.types.Rows add(BrateTec.types.Row elem) {
			SchemaException.ensure(elem != null);
			Rows tmpr = new Rows(this.arr.add(elem));
			return tmpr;
		}

		public virtual BrateTec.types.Rows put(int i, BrateTec.types.Row elem) {
			SchemaException.ensure(elem != null);
			Rows tmpr = new Rows(this.arr.put(i, elem));
			return tmpr;
		}

		public virtual BrateTec.types.Rows insert(int pos, BrateTec.types.Row elem) {
			SchemaException.ensure(elem != null);
			Rows tmpr = new Rows(this.arr.insert(pos, elem));
			return tmpr;
		}

		public virtual BrateTec.types.Rows remove(int index) {
			Rows tmpr = new Rows(this.arr.remove(index));
			return tmpr;
		}

		public virtual BrateTec.types.Rows move(int oldpos, int newpos) {
			Rows tmpr = new Rows(this.arr.move(oldpos, newpos));
			return tmpr;
		}

		/// <summary>
		/// Appends the elements of obj in order, one add per element, and each add creates a new
		/// Rows. For example, [a] concat [b, c] goes [a], then [a, b], then [a, b, c]. When obj is
		/// empty, the receiver itself is returned.
		/// </summary>
		public virtual BrateTec.types.Rows concat(BrateTec.types.Rows obj) {
			BrateTec.types.Rows tmpr = this;
			for (int i = 0; i < obj.size(); i++) {
				tmpr = tmpr.add(obj.get(i));
			}
			return tmpr;
		}

		public virtual BrateTec.types.Row get(int ix) {
			BrateTec.types.Row v = (BrateTec.types.Row)this.arr.get(ix);
			BrateTec.types.Row tmpr = v;
			return tmpr;
		}

		public virtual int find(BrateTec.types.Row elem) {
			int tmpr = this.arr.find(elem);
			return tmpr;
		}

		public override String ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.@append("[");
			// A separator follows every element except the last, so two rows print as [r0, r1] and
			// an empty list prints as [].
			for (int i = 0; i < this.size(); i++) {
				buffer.append(this.get(i));
				if (i < this.size() - 1) {
					buffer.@append(", ");
				}
			}
			buffer.@append("]");
			String text = buffer.ToString();
			return text;
		}

		/// <summary>
		/// The hash is not cached: each call asks the ObjectArray again, which matches how eq also
		/// hands off to it.
		/// </summary>
		public override int GetHashCode() {
			int tmpr = this.arr.GetHashCode();
			return tmpr;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			ObjectImpl.clone(this);
			object tmpr = base.MemberwiseClone();
			return tmpr;
		}
	}
}
