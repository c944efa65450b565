
/*
 * Represents a tag with three variants: normal (0), info (1), which carries an Info value, and err
 * (2). Normal and err come from shared constants, while createInfo builds a new instance on every
 * call. Because of that, callers must compare kinds with eq or Equals, not by reference. The
 * is-methods test the variant number, and asInfo returns the carried Info only for the info
 * variant. ToString, eq and GetHashCode all branch on variant and value.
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
	public class DataStringKind : ImmObject {
		private const int TYPE_HASH = 1589652143;
		private int hash;
		
		private static readonly elmevio.sybelia.data.types.DataStringKind CONST_NORMAL = new DataStringKind(0);
		
		private static readonly elmevio.sybelia.data.types.DataStringKind CONST_ERR = new DataStringKind(2);
		
		private readonly int variant;
		/// <summary>
		/// Null for normal and err. For the info variant it holds the Info, which the two-argument
		/// constructor requires to be non-null.
		/// </summary>
		private readonly Object value;
		
		private DataStringKind(int variant) : base() {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private DataStringKind(int variant, Object value) : base() {
			this.hash = 0;
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static elmevio.sybelia.data.types.DataStringKind createNormal() {
			elmevio.sybelia.data.types.DataStringKind res = elmevio.sybelia.data.types.DataStringKind.CONST_NORMAL;
			return res;
		}
		public static elmevio.sybelia.data.types.DataStringKind createInfo(elmevio.sybelia.data.types.Info value) {
			elmevio.sybelia.data.types.DataStringKind res = new DataStringKind(1, (Object)value);
			return res;
		}
		public static elmevio.sybelia.data.types.DataStringKind createErr() {
			elmevio.sybelia.data.types.DataStringKind res = elmevio.sybelia.data.types.DataStringKind.CONST_ERR;
			return res;
		}
		public virtual bool isNormal() {
			bool res = this.variant == 0;
			return res;
		}
		public virtual bool isInfo() {
			bool res = this.variant == 1;
			return res;
		}
		/// <summary>
		/// Fails the ensure check unless the variant is info.
		/// </summary>
		public virtual elmevio.sybelia.data.types.Info asInfo() {
			SchemaException.ensure(this.isInfo());
			elmevio.sybelia.data.types.Info res = (elmevio.sybelia.data.types.Info)this.value;
			return res;
		}
		public virtual bool isErr() {
			bool res = this.variant == 2;
			return res;
		}
		/// <summary>
		/// Returns for each of the three known variants. The throw is reached only by some other
		/// variant number.
		/// </summary>
		public virtual void match() {
			if (this.isNormal()) {
				return;
			}
			if (this.isInfo()) {
				return;
			}
			if (this.isErr()) {
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		/// <summary>
		/// Works like match, but for the info variant it also calls asInfo and discards the result.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isNormal()) {
				return;
			}
			if (this.isInfo()) {
				this.asInfo();
				return;
			}
			if (this.isErr()) {
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		public override String ToString() {
			String res;
			if (this.isNormal()) {
				return "normal";
			}
			if (this.isInfo()) {
				res = new StringBuffer().append(new StringBuffer().append("info(").append(this.asInfo()).ToString()).append(")").ToString();
				return res;
			}
			if (this.isErr()) {
				return "err";
			}
			throw SchemaException.err();
		}
		public virtual bool eq(elmevio.sybelia.data.types.DataStringKind obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				if (this == obj) {
					res = true;
					} else {
					// Requires the same variant and, when a value is present, Equals on the two
					// values. For normal and err both values are null, so matching variants are
					// enough.
					res = this.variant == obj.variant && (this.value == null ? obj.value == null : obj.value != null && this.value.Equals(obj.value));
				}
			}
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.DataStringKind && this.eq((DataStringKind)obj);
			return res;
		}
		public override int GetHashCode() {
			if (this.hash == 0) {
				// The seed depends only on variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and
				// 2 gives 2*(-77)+1601 = 1447. Info kinds then XOR in the hash of their value, and
				// the others XOR in TYPE_HASH.
				int seed = (int) (this.variant * (this.variant - 79) + 1601);
				int res = seed;
				if (this.value != null) {
					int prev = res;
					Object obj = this.value;
					res = prev ^ (int)(obj is String ? StringImpl.hashCode((String)obj) : obj.GetHashCode());
					} else {
					res ^= (int) (DataStringKind.TYPE_HASH);
				}
				this.hash = res != 0 ? res : DataStringKind.TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
