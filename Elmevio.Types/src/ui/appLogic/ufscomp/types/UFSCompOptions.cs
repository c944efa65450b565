/*
 * Wraps a single UFSWorkingMode in an immutable options object. create and setUfsWorkingMode both
 * check the value with SchemaException.ensure and build a new instance. Equality defers to the
 * working mode's eq, and the hash code is cached after its first computation.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.ufscomp.types {
	public class UFSCompOptions : ImmObject {
		
		private const int TYPE_HASH = 1160326989;
		
		private int hash = 0;
		
		private readonly UFSWorkingMode ufsWorkingMode;
		
		private UFSCompOptions(UFSWorkingMode ufsWorkingMode) {
			this.ufsWorkingMode = ufsWorkingMode;
		}
		
		public static UFSCompOptions create(UFSWorkingMode ufsWorkingMode) {
			SchemaException.ensure(ufsWorkingMode != null);
			UFSCompOptions res = new UFSCompOptions(ufsWorkingMode);
			return res;
		}
		
		public virtual UFSWorkingMode getUfsWorkingMode() {
			UFSWorkingMode res = ufsWorkingMode;
			return res;
		}
		
		/// <summary>
		/// Builds a fresh instance and leaves the receiver unchanged. Since there is only one
		/// field, the result keeps nothing from the receiver.
		/// </summary>
		public virtual UFSCompOptions setUfsWorkingMode(UFSWorkingMode ufsWorkingMode) {
			SchemaException.ensure(ufsWorkingMode != null);
			UFSCompOptions res = new UFSCompOptions(ufsWorkingMode);
			return res;
		}
		
		public  override bool Equals(Object obj) {
			bool res = obj is UFSCompOptions && eq((UFSCompOptions)obj);
			return res;
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference; otherwise it compares the
		/// working modes.
		/// </summary>
		public virtual bool eq(UFSCompOptions obj) {
			bool res = false;
			if (null == obj) {
				res = false;
			}
			else if ((Object)this == (Object)obj) {
				res = true;
			}
			else {
				res = eqUfsWorkingMode(this, obj);
			}
			return res;
		}
		
		private static bool eqUfsWorkingMode(UFSCompOptions o1, UFSCompOptions o2) {
			UFSWorkingMode v1 = o1.getUfsWorkingMode();
			UFSWorkingMode v2 = o2.getUfsWorkingMode();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		public  override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("ufsWorkingMode=");
			sb.Append(getUfsWorkingMode());
			sb.Append("}");
			string res = sb.ToString();
			return res;
		}
		
		public  override int GetHashCode() {
			int h = hash;
			if (h == 0) {
				int h1 = TYPE_HASH;
				h1 = h1 ^ ufsWorkingMode.GetHashCode() + -1097695134;
				// A result of 0 becomes TYPE_HASH, so 0 in hash keeps meaning not yet computed.
				h = h1 == 0?TYPE_HASH:h1;
				hash = h;
			}
			return h;
		}
		
		public new virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
