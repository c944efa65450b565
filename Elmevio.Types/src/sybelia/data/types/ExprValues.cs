
/*
 * Maps string keys to DataString values inside an immutable ObjectRecord. put and remove check
 * their arguments and return a new ExprValues wrapping the record returned by the matching
 * ObjectRecord call. EMPTY and the public constructor start from ObjectRecord.ZERO. tryGet returns
 * the stored value as is, while tryGetEntry checks hasKey first and returns an Entry or null.
 * getAll and getAllValues copy the entries into arrays in the record's iteration order. Equality
 * and the cached hash do not depend on that order.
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
	public class ExprValues : ImmObject {
		public static readonly elmevio.sybelia.data.types.ExprValues EMPTY = new elmevio.sybelia.data.types.ExprValues();
		
		private const int TYPE_HASH = -248245353;
		/// <summary>
		/// Hash cache that is filled on first use; 0 means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly schema.runtime.@internal.datatypes.ObjectRecord map;
		
		private ExprValues(schema.runtime.@internal.datatypes.ObjectRecord map) : base() {
			this.hash = 0;
			this.map = map;
		}
		public ExprValues() : this(schema.runtime.@internal.datatypes.ObjectRecord.ZERO) {
		}
		/// <summary>
		/// Two maps are equal when they have the same size and every key of this one is present in
		/// obj with an eq value. The loop stops at the first missing key or differing value. For
		/// example, {a=x} against {b=x} has equal sizes, but tryGetEntry("a") on obj returns null,
		/// so the result is false.
		/// </summary>
		public virtual bool eq(elmevio.sybelia.data.types.ExprValues obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				if (this == obj) {
					res = true;
					} else {
					if (this.map.size() != obj.map.size()) {
						res = false;
						} else {
						schema.runtime.@internal.datatypes.ObjectRecord.Entry e;
						elmevio.sybelia.data.types.ExprValues.Entry lhsE;
						java.util.Iterator it = this.map.iterator();
						res = true;
						while (res && it.hasNext()) {
							e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next()));
							lhsE = obj.tryGetEntry(e.key);
							if (lhsE == null) {
								res = false;
							} else if (!eqElem(castElem(e.value), lhsE.value)) {
								res = false;
							}
						}
					}
				}
			}
			return res;
		}
		private static bool eqElem(elmevio.sybelia.data.types.DataString o1, elmevio.sybelia.data.types.DataString o2) {
			bool res;
			if (o1 == null) {
				res = o2 == null;
				} else {
				res = o2 != null && o1.eq(o2);
			}
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.ExprValues && this.eq((ExprValues)obj);
			return res;
		}
		public virtual bool hasKey(String key) {
			bool res = this.map.hasField(key);
			return res;
		}
		private static elmevio.sybelia.data.types.DataString castElem(Object obj) {
			elmevio.sybelia.data.types.DataString res = (DataString)obj;
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataString tryGet(String key) {
			elmevio.sybelia.data.types.DataString res = ((DataString)(this.map.get(key)));
			return res;
		}
		/// <summary>
		/// Checks hasKey before reading. An absent key gives null, and a present key gives a new
		/// Entry holding the key and its value.
		/// </summary>
		public virtual elmevio.sybelia.data.types.ExprValues.Entry tryGetEntry(String key) {
			elmevio.sybelia.data.types.ExprValues.Entry res;
			if (this.hasKey(key)) {
				res = new Entry(key, castElem(this.map.get(key)));
				} else {
				res = null;
			}
			return res;
		}
		public virtual elmevio.sybelia.data.types.ExprValues.Entry[] getAll() {
			int n = this.map.size();
			// A negative size from the record raises NegativeArraySizeException before the array
			// is allocated.
			if (n >= 0) {
				} else {
				throw new NegativeArraySizeException();
			}
			elmevio.sybelia.data.types.ExprValues.Entry[] entries = new ExprValues.Entry[n];
			elmevio.sybelia.data.types.ExprValues.Entry[] res = entries;
			int i = 0;
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext()) {
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next()));
				// i moves forward once per iterated entry, so the array is filled from index 0 in
				// iteration order.
				res[i++] = new Entry(e.key, castElem(e.value));
			}
			elmevio.sybelia.data.types.ExprValues.Entry[] result = res;
			return result;
		}
		public virtual elmevio.sybelia.data.types.DataString[] getAllValues() {
			int n = this.map.size();
			if (n >= 0) {
				} else {
				throw new NegativeArraySizeException();
			}
			elmevio.sybelia.data.types.DataString[] values = new DataString[n];
			elmevio.sybelia.data.types.DataString[] res = values;
			int i = 0;
			java.util.Iterator it = this.map.iterator();
			while (it.hasNext()) {
				Object v = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next())).value;
				res[i++] = castElem(v);
			}
			elmevio.sybelia.data.types.DataString[] result = res;
			return result;
		}
		/// <summary>
		/// Both the key and the element must be non-null.
		/// </summary>
		public virtual elmevio.sybelia.data.types.ExprValues put(String key, elmevio.sybelia.data.types.DataString elem) {
			SchemaException.ensure(elem != null && key != null);
			elmevio.sybelia.data.types.ExprValues res = new ExprValues(this.map.put(key, elem));
			return res;
		}
		public virtual elmevio.sybelia.data.types.ExprValues remove(String key) {
			SchemaException.ensure(key != null);
			elmevio.sybelia.data.types.ExprValues res = new ExprValues(this.map.removeKey(key));
			return res;
		}
		public virtual int size() {
			int res = this.map.size();
			return res;
		}
		public override String ToString() {
			elmevio.sybelia.data.types.ExprValues.Entry[] all = this.getAll();
			StringBuffer sb = new StringBuffer();
			sb.append("[");
			for (int i = 0; i < all.Length; i++) {
				// Each entry prints as "key = value", e.g. "[a = {val=x, kind=normal}, b = {val=y,
				// kind=err}]".
				sb.append(new StringBuffer().append(new StringBuffer().append(all[i].key).append(" = ").ToString()).append(all[i].value).ToString());
				if (i < this.size() - 1) {
					sb.append(", ");
				}
			}
			sb.append("]");
			String res = sb.ToString();
			return res;
		}
		public override int GetHashCode() {
			if (this.hash == 0) {
				int res = 1;
				int hash_key;
				int hash_value;
				schema.runtime.@internal.datatypes.ObjectRecord.Entry e;
				java.util.Iterator it = this.map.iterator();
				while (it.hasNext()) {
					e = ((schema.runtime.@internal.datatypes.ObjectRecord.Entry)(it.next()));
					hash_key = StringImpl.hashCode(e.key);
					Object v = e.value;
					hash_value = v is String ? StringImpl.hashCode((String)v) : v.GetHashCode();
					// Because | binds looser than ^, this is hash_value | (hash_key ^ -1), that
					// is, the value hash ORed with the bitwise complement of the key hash. Each
					// entry is XORed into res, so the result does not depend on iteration order. A
					// total of zero is stored as TYPE_HASH.
					res ^= (int) (hash_value | hash_key ^ -1);
				}
				this.hash = res != 0 ? res : TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <summary>
		/// A plain key/value pair returned by tryGetEntry and getAll.
		/// </summary>
		public sealed class Entry {
			public readonly String key;
			
			public readonly elmevio.sybelia.data.types.DataString value;
			
			public Entry(String key, elmevio.sybelia.data.types.DataString value) : base() {
				this.key = key;
				this.value = value;
			}
			public new Object MemberwiseClone() {
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			public override String ToString() {
				String res = ObjectImpl.jloToString(this);
				return res;
			}
		}
	}
}
