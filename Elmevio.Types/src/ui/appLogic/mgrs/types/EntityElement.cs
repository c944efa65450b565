/*
 * Holds an immutable pair of primary-key entries and a display representation, compared by value.
 * Instances come only from create or the set methods, and each of these checks its argument with
 * SchemaException.ensure before building a new object, so both fields are non-null in every
 * instance. Eq, Equals and GetHashCode all read the same two fields, so equal instances give equal
 * hashes.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityElement : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1980600967;
		/// <summary>
		/// Cached hash code: 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly EntityPKEntries pks;
		private readonly DisplRepr displRepr;
		private EntityElement(EntityPKEntries pks, DisplRepr displRepr) {
			this.hash = 0;
			this.pks = pks;
			this.displRepr = displRepr;
		}
		/// <summary>
		/// This is the only public way in, and the private constructor checks nothing, so the null
		/// checks here protect every instance.
		/// </summary>
		public static EntityElement create(EntityPKEntries pks, DisplRepr displRepr) {
			schema.runtime.err.SchemaException.ensure(pks != null);
			schema.runtime.err.SchemaException.ensure(displRepr != null);
			EntityElement obj = new EntityElement(pks, displRepr);
			return obj;
		}
		public virtual EntityPKEntries getPks() {
			EntityPKEntries pks = this.pks;
			return pks;
		}
		public virtual DisplRepr getDisplRepr() {
			DisplRepr displRepr = this.displRepr;
			return displRepr;
		}
		/// <summary>
		/// Returns a new element that pairs the given keys with this element's display
		/// representation; the receiver is unchanged.
		/// </summary>
		public virtual EntityElement setPks(EntityPKEntries pks) {
			schema.runtime.err.SchemaException.ensure(pks != null);
			EntityElement obj = new EntityElement(pks, displRepr);
			return obj;
		}
		/// <summary>
		/// Same pattern as setPks: the keys are kept and only the display representation is
		/// replaced in the copy.
		/// </summary>
		public virtual EntityElement setDisplRepr(DisplRepr displRepr) {
			schema.runtime.err.SchemaException.ensure(displRepr != null);
			EntityElement obj = new EntityElement(pks, displRepr);
			return obj;
		}
		public override bool Equals(System.Object obj) {
			// A null or an object of another type fails the type test, so eq is reached only with
			// a real EntityElement.
			bool result = obj is EntityElement && eq((EntityElement)(EntityElement)obj);
			return result;
		}
		public virtual bool eq(EntityElement obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Checks identity first, then keys, then display representation; eqDisplRepr runs only
			// when the keys match.
			bool result = eqPks(this, obj) && eqDisplRepr(this, obj);
			return result;
		}
		private static bool eqPks(EntityElement o1, EntityElement o2) {
			EntityPKEntries pks = o1.getPks();
			EntityPKEntries pks1 = o2.getPks();
			// Since create and the setters reject null, this comes down to pks.eq(pks1); the null
			// branches treat two nulls as equal.
			bool result = pks == null ? pks1 == null : pks1 != null && pks.eq(pks1);
			return result;
		}
		private static bool eqDisplRepr(EntityElement o1, EntityElement o2) {
			DisplRepr displRepr = o1.getDisplRepr();
			DisplRepr displRepr1 = o2.getDisplRepr();
			bool result = displRepr == null ? displRepr1 == null : displRepr1 != null && displRepr.eq(displRepr1);
			return result;
		}
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("pks=");
			buf.append(getPks());
			buf.append(", ");
			buf.append("displRepr=");
			buf.append(getDisplRepr());
			buf.append("}");
			System.String result = buf.ToString();
			return result;
		}
		public override int GetHashCode() {
			// A zero hash means not yet computed. If the XOR mix comes out as 0, TYPE_HASH is
			// stored instead, so a computed hash is never 0 and later calls return the cached
			// value without recomputing.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= pks.GetHashCode() + 1227385480;
				h ^= displRepr.GetHashCode() + 1010849359;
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
