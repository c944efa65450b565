/*
 * Holds an immutable pair of lengths, topSpace and bottomSpace, for a header or footer style.
 * create and both set methods reject null through SchemaException.ensure, so every instance has
 * two non-null Length values. GetHashCode relies on this when it calls their GetHashCode without a
 * guard. The set methods return a new instance. Equality compares both lengths with Length.Equals,
 * and the hash is computed once and cached.
 */
using System;
using schema.runtime.err;
using elmevio.reportschema.@base;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.manip.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipHeaderFooterStyle : schema.runtime.datatypes.ImmObject
	{
		public new virtual object MemberwiseClone() {
		   ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		}
		private const int TYPE_HASH = 1049552424;
		private int hash = 0;

		private readonly Length topSpace;
		private readonly Length bottomSpace;

		private ManipHeaderFooterStyle(Length topSpace, Length bottomSpace) {
			this.topSpace = topSpace;
			this.bottomSpace = bottomSpace;
			return;
		}

		/// <summary>
		/// The null checks run before construction, so a failing check produces no object; the
		/// private constructor does no checking of its own.
		/// </summary>
		public static ManipHeaderFooterStyle create(Length topSpace, Length bottomSpace) {
			SchemaException.ensure(topSpace != null);
			SchemaException.ensure(bottomSpace != null);
			ManipHeaderFooterStyle res = new ManipHeaderFooterStyle(topSpace, bottomSpace);
			return res;
		}

		public virtual Length getTopSpace() {
			Length res = topSpace;
			return res;
		}

		public virtual Length getBottomSpace() {
			Length res = bottomSpace;
			return res;
		}

		/// <summary>
		/// Repeats the non-null check because the private constructor does not check; the receiver
		/// keeps its old value.
		/// </summary>
		public virtual ManipHeaderFooterStyle setTopSpace(Length topSpace) {
			SchemaException.ensure(topSpace != null);
			ManipHeaderFooterStyle res = new ManipHeaderFooterStyle(topSpace, this.bottomSpace);
			return res;
		}

		public virtual ManipHeaderFooterStyle setBottomSpace(Length bottomSpace) {
			SchemaException.ensure(bottomSpace != null);
			ManipHeaderFooterStyle res = new ManipHeaderFooterStyle(this.topSpace, bottomSpace);
			return res;
		}

		public override bool Equals(object obj) {
			bool res = ((obj is ManipHeaderFooterStyle) && eq((ManipHeaderFooterStyle)obj));
			return res;
		}

		/// <summary>
		/// The reference check lets an instance compare equal to itself without looking at the
		/// lengths.
		/// </summary>
		public virtual bool eq(/*NULLABLE*/ ManipHeaderFooterStyle obj) {
			bool res;
			if(obj == null) {
				res = false;
			} else if((Object)this == (Object)obj) {
				res = true;
			} else {
				res = (eqTopSpace(this, obj) && eqBottomSpace(this, obj));
			}
			return res;

		}

		private static bool eqTopSpace(ManipHeaderFooterStyle o1, ManipHeaderFooterStyle o2) {
			Length v1 = o1.getTopSpace();
			Length v2 = o2.getTopSpace();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				res = v1.Equals(v2);
			}
			return res;
		}

		private static bool eqBottomSpace(ManipHeaderFooterStyle o1, ManipHeaderFooterStyle o2) {
			Length v1 = o1.getBottomSpace();
			Length v2 = o2.getBottomSpace();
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
			buf.append("topSpace=");
			buf.append((object)getTopSpace());
			buf.append(", ");
			buf.append("bottomSpace=");
			buf.append((object)getBottomSpace());
			buf.append("}");
			String res = buf.ToString();
			return res;
		}

		public override int GetHashCode() {
			int res;
			// Zero marks a hash that has not been computed; a zero result is replaced by TYPE_HASH
			// so the cache stays filled.
			if(hash == 0) {
				res = TYPE_HASH;
				// No null guard is needed because each path to the constructor checks the new
				// length for null and copies the other one from an already checked instance.
				res ^= topSpace.GetHashCode() + 1818362369;
				res ^= bottomSpace.GetHashCode() + -1123806645;
				this.hash = (res != 0) ? res : TYPE_HASH;
			}
			res = this.hash;
			return res;
		}
	}
}
