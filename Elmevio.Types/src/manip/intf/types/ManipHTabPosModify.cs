/*
 * Holds an immutable pair of optional horizontal tab-position changes: an RSHTabPosArray to add
 * and an HTabPosToRemove. Either one may be null. Instances come only from create or from the two
 * set methods, which build a new object and leave the receiver untouched. Equality and hashing
 * compare both fields by value and treat two nulls as equal. The hash is computed once and then
 * cached in the mutable hash field.
 */
using System;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.manip.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipHTabPosModify : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Calls ObjectImpl.clone on this object before making the shallow copy, so the copy shares
		/// the same posToAdd and posToRemove references and the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone() {
		   ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		}
		private const int TYPE_HASH = unchecked((int)2147322432);
		/// <summary>
		/// Zero means the hash is not yet computed; GetHashCode never stores zero here, so a
		/// computed value is not recomputed.
		/// </summary>
		private int hash = 0;

		private readonly elmevio.reportschema.document.RSHTabPosArray posToAdd;
		private readonly HTabPosToRemove posToRemove;

		private ManipHTabPosModify(elmevio.reportschema.document.RSHTabPosArray posToAdd, HTabPosToRemove posToRemove) {
			this.posToAdd = posToAdd;
			this.posToRemove = posToRemove;
			return;
		}

		/// <summary>
		/// Accepts null for either argument with no validation, so an object with nothing to add
		/// and nothing to remove is allowed.
		/// </summary>
		public static ManipHTabPosModify create(/*NULLABLE*/ elmevio.reportschema.document.RSHTabPosArray posToAddOrNull, /*NULLABLE*/ HTabPosToRemove posToRemoveOrNull) {
			ManipHTabPosModify res = new ManipHTabPosModify(posToAddOrNull, posToRemoveOrNull);
			return res;
		}

		/*NULLABLE*/ public virtual elmevio.reportschema.document.RSHTabPosArray tryGetPosToAdd() {
			elmevio.reportschema.document.RSHTabPosArray res = posToAdd;
			return res;
		}

		/*NULLABLE*/ public virtual HTabPosToRemove tryGetPosToRemove() {
			HTabPosToRemove res = posToRemove;
			return res;
		}

		/// <summary>
		/// Returns a new instance that keeps the current posToRemove; the receiver is unchanged, so
		/// callers must use the returned value.
		/// </summary>
		public virtual ManipHTabPosModify setPosToAdd(/*NULLABLE*/ elmevio.reportschema.document.RSHTabPosArray posToAddOrNull) {
			ManipHTabPosModify res = new ManipHTabPosModify(posToAddOrNull, this.posToRemove);
			return res;
		}

		public virtual ManipHTabPosModify setPosToRemove(/*NULLABLE*/ HTabPosToRemove posToRemoveOrNull) {
			ManipHTabPosModify res = new ManipHTabPosModify(this.posToAdd, posToRemoveOrNull);
			return res;
		}

		public override bool Equals(object obj) {
			bool res = ((obj is ManipHTabPosModify) && eq((ManipHTabPosModify)obj));
			return res;
		}

		public virtual bool eq(/*NULLABLE*/ ManipHTabPosModify obj) {
			bool res;
			if(obj == null) {
				res = false;
			} else if((Object)this == (Object)obj) {
				res = true;
			} else {
				res = (eqPosToAdd(this, obj) && eqPosToRemove(this, obj));
			}
			return res;

		}

		/// <summary>
		/// Two null arrays count as equal, a null on only one side counts as unequal, and otherwise
		/// RSHTabPosArray.Equals decides.
		/// </summary>
		private static bool eqPosToAdd(ManipHTabPosModify o1, ManipHTabPosModify o2) {
			elmevio.reportschema.document.RSHTabPosArray v1 = o1.tryGetPosToAdd();
			elmevio.reportschema.document.RSHTabPosArray v2 = o2.tryGetPosToAdd();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				res = v1.Equals(v2);
			}
			return res;
		}

		private static bool eqPosToRemove(ManipHTabPosModify o1, ManipHTabPosModify o2) {
			HTabPosToRemove v1 = o1.tryGetPosToRemove();
			HTabPosToRemove v2 = o2.tryGetPosToRemove();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				res = v1.Equals(v2);
			}
			return res;
		}

		public override string ToString() {
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("posToAdd=");
			buf.append((object)tryGetPosToAdd());
			buf.append(", ");
			buf.append("posToRemove=");
			buf.append((object)tryGetPosToRemove());
			buf.append("}");
			String res = buf.ToString();
			return res;
		}

		public override int GetHashCode() {
			int res;
			// Example: if the XOR below came out as 0, the hash field would get TYPE_HASH instead,
			// which keeps 0 free as the not-computed marker.
			if(hash == 0) {
				res = TYPE_HASH;
				// A null field contributes just its constant, which keeps the hash consistent with
				// eqPosToAdd treating two nulls as equal.
				res ^= (posToAdd != null) ? (posToAdd.GetHashCode() + -771161214) : -771161214;
				res ^= (posToRemove != null) ? (posToRemove.GetHashCode() + 604337667) : 604337667;
				this.hash = (res != 0) ? res : TYPE_HASH;
			}
			res = this.hash;
			return res;
		}
	}
}
