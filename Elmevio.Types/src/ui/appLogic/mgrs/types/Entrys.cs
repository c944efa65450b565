/*
 * Holds an immutable ordered list of EntityElement values backed by an ObjectArray. Each change
 * builds a new Entrys around the array returned by the matching ObjectArray call, so lists can be
 * shared freely. Non-null elements are enforced on add, put and insert, while indices, equality,
 * lookup and hashing are delegated to ObjectArray.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
using schema.runtime.@internal.datatypes;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Entrys : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Shared empty instance, the same in content as new Entrys().
		/// </summary>
		public static readonly Entrys EMPTY = new Entrys();
		private readonly ObjectArray arr;
		private Entrys(ObjectArray arr) {
			this.arr = arr;
		}
		public Entrys() : this(ObjectArray.ZERO) {
		}
		public virtual bool eq(Entrys obj) {
			// Delegates to ObjectArray equality; Equals has already excluded null and other types.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj) {
			bool result = obj is Entrys && eq((Entrys)(Entrys)obj);
			return result;
		}
		public virtual int size() {
			int result = arr.size();
			return result;
		}
		/// <summary>
		/// Rejects null so every stored element can be cast and compared by get and find.
		/// </summary>
		public virtual Entrys add(EntityElement elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			Entrys result = new Entrys(arr.add(elem));
			return result;
		}
		/// <summary>
		/// Replaces the element at i in a new list; the receiver keeps its old element.
		/// </summary>
		public virtual Entrys put(int i, EntityElement elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			Entrys result = new Entrys(arr.put(i, elem));
			return result;
		}
		public virtual Entrys insert(int pos, EntityElement elem) {
			schema.runtime.err.SchemaException.ensure(elem != null);
			Entrys result = new Entrys(arr.insert(pos, elem));
			return result;
		}
		public virtual Entrys remove(int index) {
			Entrys result = new Entrys(arr.remove(index));
			return result;
		}
		public virtual Entrys move(int oldpos, int newpos) {
			Entrys result = new Entrys(arr.move(oldpos, newpos));
			return result;
		}
		/// <summary>
		/// Adds obj's elements one at a time, keeping their order after this list's elements. Since
		/// each add returns a new list, passing this list as obj is fine: [x].concat([x]) gives [x,
		/// x]. An empty obj returns this unchanged.
		/// </summary>
		public virtual Entrys concat(Entrys obj) {
			Entrys res = this;
			for (int i = 0; i < obj.size(); ++i) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		public virtual EntityElement get(int ix) {
			EntityElement result = (EntityElement)arr.get(ix);
			return result;
		}
		public virtual int find(EntityElement elem) {
			// The search runs in the backing ObjectArray, and what it returns when nothing is
			// found is decided there.
			int result = arr.find(elem);
			return result;
		}
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			// Separates items with ", " and prints an empty list as "[]".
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
