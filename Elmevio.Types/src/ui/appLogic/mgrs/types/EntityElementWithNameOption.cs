/*
 * Holds an immutable option that either wraps one EntityElementWithName or is empty. The variant
 * field selects the case: 0 means a value is present and 1 means none, and the two private
 * constructors are called only with these numbers. createNone always returns the shared CONST_NONE
 * instance, while createValue and mkValue build a new object each time. The is/as methods, match,
 * ToString, eq and GetHashCode all branch on the variant.
 */
using elmevio.ui.appLogic.mgrs.types;
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using ocean.common;
using java.lang;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityElementWithNameOption : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -232973793;
		private int hash;
		/// <summary>
		/// The single empty option returned by every createNone call, so two empty options are
		/// identical and eq returns true at the this == obj check.
		/// </summary>
		private static readonly EntityElementWithNameOption CONST_NONE = new EntityElementWithNameOption(1);
		private readonly int variant;
		/// <summary>
		/// Typed as Object but filled only by createValue, so when present it is an
		/// EntityElementWithName.
		/// </summary>
		private readonly Object value;
		private EntityElementWithNameOption(int variant) {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private EntityElementWithNameOption(int variant, Object value) {
			this.hash = 0;
			// A value option must carry a value; only the one-argument constructor leaves value
			// null.
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static EntityElementWithNameOption createValue(EntityElementWithName value) {
			EntityElementWithNameOption obj = new EntityElementWithNameOption(0, value);
			return obj;
		}
		public static EntityElementWithNameOption createNone() {
			EntityElementWithNameOption obj = CONST_NONE;
			return obj;
		}
		/// <summary>
		/// Shortcut for createValue(EntityElementWithName.create(name, element)), so null name or
		/// element is rejected by that factory.
		/// </summary>
		public static EntityElementWithNameOption mkValue(String name, EntityElement element) {
			EntityElementWithNameOption obj = createValue(EntityElementWithName.create(name, element));
			return obj;
		}
		public virtual bool isValue() {
			bool s = variant == 0;
			return s;
		}
		public virtual EntityElementWithName asValue() {
			// Fails through ensure when called on the empty option, so callers should check
			// isValue first.
			schema.runtime.err.SchemaException.ensure(isValue());
			EntityElementWithName r = (EntityElementWithName)value;
			return r;
		}
		public virtual bool isNone() {
			bool s = variant == 1;
			return s;
		}
		public virtual void match() {
			if (isValue()) {
			}
			else {
				if (isNone()) {
				}
				else {
					// Reached only if the variant is neither 0 nor 1.
					throw Err.errM(this);
				}
			}
		}
		public virtual void matchUnpack() {
			if (isValue()) {
				// Unpacking here runs the same ensure check as asValue, and the result is not
				// kept.
				asValue();
			}
			else {
				if (isNone()) {
				}
				else {
					throw Err.errM(this);
				}
			}
		}
		public override System.String ToString() {
			String result;
			if (isValue()) {
				// Nests the wrapped value's text, e.g. value({name=n, element={...}}); the empty
				// option prints none.
				result = "value(" + asValue() + ")";
			}
			else {
				if (isNone()) {
					result = "none";
				}
				else {
					throw schema.runtime.err.SchemaException.err();
				}
			}
			return result;
		}
		public virtual bool eq(EntityElementWithNameOption obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Options match only with the same variant and equal values; value.Equals dispatches
			// to EntityElementWithName.eq.
			bool result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
			return result;
		}
		public override bool Equals(System.Object obj) {
			bool result = obj is EntityElementWithNameOption && eq((EntityElementWithNameOption)(EntityElementWithNameOption)obj);
			return result;
		}
		public override int GetHashCode() {
			if (hash == 0) {
				// Gives the variant its own starting number: variant 0 gives 0*(0-79)+1601 = 1601,
				// and variant 1 gives 1*(1-79)+1601 = 1523. That starting number is then XORed
				// with the value's hash, or with TYPE_HASH when there is no value.
				int h = variant * (variant - 79) + 1601;
				if (value != null) {
					Object obj;
					// Strings are hashed by content through StringImpl; any other value, in
					// practice an EntityElementWithName, uses its own GetHashCode.
					h ^= (obj = value) is System.String ? StringImpl.hashCode((String)obj) : obj.GetHashCode();
				}
				else {
					h ^= TYPE_HASH;
				}
				// A mix of 0 is replaced by TYPE_HASH so the cache is not seen as empty on the
				// next call.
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
