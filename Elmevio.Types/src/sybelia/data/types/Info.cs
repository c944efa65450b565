
/*
 * Enumerates two variants, moredata (0) and other (1), each returned as a shared constant by its
 * create method. The is-methods test the variant number, and ToString returns the variant's name.
 * eq and GetHashCode depend only on the variant.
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
	public class Info : ImmObject {
		private const int TYPE_HASH = 2283726;
		
		private static readonly elmevio.sybelia.data.types.Info CONST_MOREDATA = new Info(0);
		
		private static readonly elmevio.sybelia.data.types.Info CONST_OTHER = new Info(1);
		
		private readonly int variant;
		
		private Info(int variant) : base() {
			this.variant = variant;
		}
		public static elmevio.sybelia.data.types.Info createMoredata() {
			elmevio.sybelia.data.types.Info res = elmevio.sybelia.data.types.Info.CONST_MOREDATA;
			return res;
		}
		public static elmevio.sybelia.data.types.Info createOther() {
			elmevio.sybelia.data.types.Info res = elmevio.sybelia.data.types.Info.CONST_OTHER;
			return res;
		}
		/// <summary>
		/// Returns for both known variants. The throw is reached only by some other variant number.
		/// </summary>
		public virtual void match() {
			if (this.isMoredata()) {
				return;
			}
			if (this.isOther()) {
				return;
			}
			throw ocean.common.Err.errM(this);
		}
		public virtual bool isMoredata() {
			bool res = this.variant == 0;
			return res;
		}
		public virtual bool isOther() {
			bool res = this.variant == 1;
			return res;
		}
		public override String ToString() {
			if (this.isMoredata()) {
				return "moredata";
			}
			if (this.isOther()) {
				return "other";
			}
			throw SchemaException.err();
		}
		/// <summary>
		/// Compares variant numbers only, so it does not rely on the shared constants being the
		/// only instances.
		/// </summary>
		public virtual bool eq(elmevio.sybelia.data.types.Info obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				res = this.variant == obj.variant;
			}
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.Info && this.eq((Info)obj);
			return res;
		}
		public override int GetHashCode() {
			// Computed on every call, with no cache. Since + binds tighter than ^, moredata gives
			// 1601 ^ TYPE_HASH and other gives 1523 ^ TYPE_HASH.
			int res = (int) (this.variant * (this.variant - 79) + 1601 ^ Info.TYPE_HASH);
			return res;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
