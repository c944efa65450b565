/*
 * Holds an immutable pair of a name string and an EntityElement, compared by value. The factory
 * and both setters reject null and always return a new object, so the receiver never changes and
 * both fields are present in every instance. Names are compared and hashed through StringImpl,
 * which works on string content rather than reference, and the element is compared through
 * EntityElement.eq, so nested equality follows keys and display representation.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityElementWithName : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 2069042442;
		/// <summary>
		/// Lazily filled hash cache, where 0 stands for not computed.
		/// </summary>
		private int hash;
		private readonly String name;
		private readonly EntityElement element;
		private EntityElementWithName(String name, EntityElement element) {
			this.hash = 0;
			this.name = name;
			this.element = element;
		}
		/// <summary>
		/// The null checks here and in the setters are what keep eqName and eqElement away from
		/// their null branches.
		/// </summary>
		public static EntityElementWithName create(String name, EntityElement element) {
			schema.runtime.err.SchemaException.ensure(name != null);
			schema.runtime.err.SchemaException.ensure(element != null);
			EntityElementWithName obj = new EntityElementWithName(name, element);
			return obj;
		}
		public virtual String getName() {
			String name = this.name;
			return name;
		}
		public virtual EntityElement getElement() {
			EntityElement element = this.element;
			return element;
		}
		/// <summary>
		/// Builds a copy with a new name and the same element reference.
		/// </summary>
		public virtual EntityElementWithName setName(String name) {
			schema.runtime.err.SchemaException.ensure(name != null);
			EntityElementWithName obj = new EntityElementWithName(name, element);
			return obj;
		}
		public virtual EntityElementWithName setElement(EntityElement element) {
			schema.runtime.err.SchemaException.ensure(element != null);
			EntityElementWithName obj = new EntityElementWithName(name, element);
			return obj;
		}
		public override bool Equals(System.Object obj) {
			// A null or foreign type fails the is-test, so Equals returns false without calling
			// eq.
			bool result = obj is EntityElementWithName && eq((EntityElementWithName)(EntityElementWithName)obj);
			return result;
		}
		public virtual bool eq(EntityElementWithName obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// The name is compared before the element, so the nested EntityElement comparison runs
			// only when the names are equal.
			bool result = eqName(this, obj) && eqElement(this, obj);
			return result;
		}
		private static bool eqName(EntityElementWithName o1, EntityElementWithName o2) {
			String name = o1.getName();
			String name1 = o2.getName();
			// Compares by string content, so two separately built but equal names match.
			bool result = name == null ? name1 == null : name1 != null && StringImpl.equals(name, (System.Object)name1);
			return result;
		}
		private static bool eqElement(EntityElementWithName o1, EntityElementWithName o2) {
			EntityElement element = o1.getElement();
			EntityElement element1 = o2.getElement();
			bool result = element == null ? element1 == null : element1 != null && element.eq(element1);
			return result;
		}
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("name=");
			buf.append(getName());
			buf.append(", ");
			buf.append("element=");
			// Appends the element's own ToString, giving output such as {name=n, element={pks=...,
			// displRepr=...}}.
			buf.append(getElement());
			buf.append("}");
			System.String result = buf.ToString();
			return result;
		}
		public override int GetHashCode() {
			// On the first call the hash is built by XOR from TYPE_HASH, the name's content hash
			// and the element's hash, each offset by a constant. A result of 0 is replaced by
			// TYPE_HASH so the cache never looks empty.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(name) + -605825061;
				h ^= element.GetHashCode() + 228458412;
				hash = h != 0 ? h : TYPE_HASH;
			}
			return hash;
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
