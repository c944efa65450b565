/*
 * Holds an immutable ordered list of EntityElementWithName items backed by an ObjectArray. Every
 * change (add, put, insert, remove, move, concat) returns a new list wrapping the array that the
 * ObjectArray operation returns. Add, put and insert reject null with SchemaException.ensure;
 * index handling is left to ObjectArray. Eq, Equals, GetHashCode and find all pass through to the
 * backing array, so list equality follows the ObjectArray rules for element order and content.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.@internal.datatypes;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntriesWithName : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// A shared empty list, built on ObjectArray.ZERO like any instance made with the public
		/// constructor.
		/// </summary>
		public static readonly EntriesWithName EMPTY = new EntriesWithName();
		private readonly ObjectArray arr;
		private EntriesWithName(ObjectArray arr) {
			this.arr = arr;
		}
		public EntriesWithName() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(EntriesWithName obj) {
			// Equality is the backing arrays' equality; Equals reaches this only with a non-null
			// EntriesWithName.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj) {
			bool result = obj is EntriesWithName && eq((EntriesWithName)(EntriesWithName)obj);
			return result;
		}
		public virtual int size() {
			int result = arr.size();
			return result;
		}
		/// <summary>
		/// Only non-null items enter the list, so get never yields null for a stored index.
		/// </summary>
		public virtual EntriesWithName add(EntityElementWithName elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			EntriesWithName result = new EntriesWithName(arr.add(elem));
			return result;
		}
		public virtual EntriesWithName put(int i, EntityElementWithName elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			EntriesWithName result = new EntriesWithName(arr.put(i, elem));
			return result;
		}
		public virtual EntriesWithName insert(int pos, EntityElementWithName elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			EntriesWithName result = new EntriesWithName(arr.insert(pos, elem));
			return result;
		}
		/// <summary>
		/// Unlike the insert methods, remove and move take only indices and do no checks of their
		/// own, leaving range handling to ObjectArray.
		/// </summary>
		public virtual EntriesWithName remove(int index) {
			EntriesWithName result = new EntriesWithName(arr.remove(index));
			return result;
		}
		public virtual EntriesWithName move(int oldpos, int newpos) {
			EntriesWithName result = new EntriesWithName(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Appends obj's items in order by repeated add, creating one intermediate list per item.
		/// Example: [a, b].concat([c]) gives [a, c] first as [a, b, c]. An empty obj returns this
		/// same instance, and obj itself is never changed.
		/// </summary>
		public virtual EntriesWithName concat(EntriesWithName obj) {
			EntriesWithName res = this;
			for (int i = 0; i < obj.size(); ++i) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual EntityElementWithName get(int ix) {
			// Casts the stored Object back; the casts are sound because only the typed add, put
			// and insert put items in.
			EntityElementWithName result = (EntityElementWithName)arr.get(ix);
			return result;
		}
		public virtual int find(EntityElementWithName elem) {
			int result = arr.find(elem);
			return result;
		}
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// The comma goes after every item except the last, so [a, b] prints as "[a, b]" and an
			// empty list as "[]".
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
