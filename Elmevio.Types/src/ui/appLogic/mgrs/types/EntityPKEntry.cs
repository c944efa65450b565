/*
 * Holds an immutable triple of an attribute name, a value string and a DataType, compared by
 * value. The create factory and each setter require their argument to be non-null and return a new
 * object, so all three fields are present in every instance and callers replace entries rather
 * than change them. Eq compares the attribute, then the value, then the type, stopping at the
 * first mismatch. GetHashCode mixes the same three fields, so equal entries hash alike and the
 * entry can serve as a dictionary key or be found in an ObjectArray.
 */
using elmevio.odl.intf.types.datatypes;
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using java.lang;
namespace elmevio.ui.appLogic.mgrs.types {
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class EntityPKEntry : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = -1782265388;
		private int hash;
		private readonly String attr;
		/// <summary>
		/// Stored as a string whatever the DataType is, so comparison and hashing of this part are
		/// textual.
		/// </summary>
		private readonly String value;
		private readonly DataType type;
		private EntityPKEntry(String attr, String value, DataType type) {
			this.hash = 0;
			this.attr = attr;
			this.value = value;
			this.type = type;
		}
		/// <summary>
		/// All three parts are required; a null in any of them fails here before an object exists.
		/// </summary>
		public static EntityPKEntry create(String attr, String value, DataType type) {
			schema.runtime.err.SchemaException.ensure(attr != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			schema.runtime.err.SchemaException.ensure(type != null);
			EntityPKEntry obj = new EntityPKEntry(attr, value, type);
			return obj;
		}
		public virtual String getAttr() {
			String attr = this.attr;
			return attr;
		}
		public virtual String getValue() {
			String value = this.value;
			return value;
		}
		public virtual DataType getType() {
			DataType type = this.type;
			return type;
		}
		public virtual EntityPKEntry setAttr(String attr) {
			schema.runtime.err.SchemaException.ensure(attr != null);
			EntityPKEntry obj = new EntityPKEntry(attr, value, type);
			return obj;
		}
		/// <summary>
		/// Replaces only the value string; the attribute and type are carried over from this entry.
		/// </summary>
		public virtual EntityPKEntry setValue(String value) {
			schema.runtime.err.SchemaException.ensure(value != null);
			EntityPKEntry obj = new EntityPKEntry(attr, value, type);
			return obj;
		}
		public virtual EntityPKEntry setType(DataType type) {
			schema.runtime.err.SchemaException.ensure(type != null);
			EntityPKEntry obj = new EntityPKEntry(attr, value, type);
			return obj;
		}
		public override bool Equals(System.Object obj) {
			bool result = obj is EntityPKEntry && eq((EntityPKEntry)(EntityPKEntry)obj);
			return result;
		}
		public virtual bool eq(EntityPKEntry obj) {
			if (obj == null) {
				return false;
			}
			if (this == obj) {
				return true;
			}
			// Short-circuits left to right, so eqValue runs only if the attributes match, and
			// eqType only if both strings match.
			bool result = eqAttr(this, obj) && eqValue(this, obj) && eqType(this, obj);
			return result;
		}
		private static bool eqAttr(EntityPKEntry o1, EntityPKEntry o2) {
			String attr = o1.getAttr();
			String attr1 = o2.getAttr();
			// Compares string content through StringImpl, not references.
			bool result = attr == null ? attr1 == null : attr1 != null && StringImpl.equals(attr, (System.Object)attr1);
			return result;
		}
		private static bool eqValue(EntityPKEntry o1, EntityPKEntry o2) {
			String value = o1.getValue();
			String value1 = o2.getValue();
			// Same content comparison as eqAttr. Because values are compared as text, two strings
			// that differ only in formatting count as different entries.
			bool result = value == null ? value1 == null : value1 != null && StringImpl.equals(value, (System.Object)value1);
			return result;
		}
		private static bool eqType(EntityPKEntry o1, EntityPKEntry o2) {
			DataType type = o1.getType();
			DataType type1 = o2.getType();
			// The type is compared with DataType.eq rather than reference equality.
			bool result = type == null ? type1 == null : type1 != null && type.eq(type1);
			return result;
		}
		public override System.String ToString() {
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("attr=");
			buf.append(getAttr());
			buf.append(", ");
			buf.append("value=");
			buf.append(getValue());
			buf.append(", ");
			buf.append("type=");
			// Appends the DataType's own text form, giving output such as {attr=a, value=v,
			// type=...}.
			buf.append(getType());
			buf.append("}");
			System.String result = buf.ToString();
			return result;
		}
		public override int GetHashCode() {
			// Built once by XOR of TYPE_HASH with each field's hash plus its own offset. A result
			// of 0 is swapped for TYPE_HASH so that the zero check above keeps meaning not
			// computed.
			if (hash == 0) {
				int h = TYPE_HASH;
				h ^= StringImpl.hashCode(attr) + -606193855;
				h ^= StringImpl.hashCode(value) + -1593319903;
				h ^= type.GetHashCode() + -605623158;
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
