/*
 * Holds an immutable description of a link change: a required ContentSelPtr, an optional title
 * string and an optional RptLinkDest. Only ptr is checked for null, in create and setPtr. Title
 * and dest may be null, and the comparison and hashing code handles null for both. Each set method
 * returns a new instance that copies the other two fields. The title is compared and hashed by its
 * string value through StringImpl, and the combined hash is cached on first use.
 */
using System;
using schema.runtime.err;
using elmevio.reportschema;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.manip.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipLinkModifier : schema.runtime.datatypes.ImmObject
	{
		public new virtual object MemberwiseClone() {
		   ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		}
		private const int TYPE_HASH = unchecked((int)2127354738);
		private int hash = 0;

		private readonly ContentSelPtr ptr;
		private readonly String title;
		private readonly RptLinkDest dest;

		private ManipLinkModifier(ContentSelPtr ptr, String title, RptLinkDest dest) {
			this.ptr = ptr;
			this.title = title;
			this.dest = dest;
			return;
		}

		/// <summary>
		/// A null ptr is rejected by SchemaException.ensure; a null title or dest is stored as
		/// given.
		/// </summary>
		public static ManipLinkModifier create(ContentSelPtr ptr, /*NULLABLE*/ String titleOrNull, /*NULLABLE*/ RptLinkDest destOrNull) {
			SchemaException.ensure(ptr != null);
			ManipLinkModifier res = new ManipLinkModifier(ptr, titleOrNull, destOrNull);
			return res;
		}

		public virtual ContentSelPtr getPtr() {
			ContentSelPtr res = ptr;
			return res;
		}

		/*NULLABLE*/ public virtual String tryGetTitle() {
			String res = title;
			return res;
		}

		/*NULLABLE*/ public virtual RptLinkDest tryGetDest() {
			RptLinkDest res = dest;
			return res;
		}

		public virtual ManipLinkModifier setPtr(ContentSelPtr ptr) {
			SchemaException.ensure(ptr != null);
			ManipLinkModifier res = new ManipLinkModifier(ptr, this.title, this.dest);
			return res;
		}

		/// <summary>
		/// Passing null clears the title in the returned copy; ptr and dest are kept from this
		/// instance.
		/// </summary>
		public virtual ManipLinkModifier setTitle(/*NULLABLE*/ String titleOrNull) {
			ManipLinkModifier res = new ManipLinkModifier(this.ptr, titleOrNull, this.dest);
			return res;
		}

		public virtual ManipLinkModifier setDest(/*NULLABLE*/ RptLinkDest destOrNull) {
			ManipLinkModifier res = new ManipLinkModifier(this.ptr, this.title, destOrNull);
			return res;
		}

		public override bool Equals(object obj) {
			bool res = ((obj is ManipLinkModifier) && eq((ManipLinkModifier)obj));
			return res;
		}

		public virtual bool eq(/*NULLABLE*/ ManipLinkModifier obj) {
			bool res;
			if(obj == null) {
				res = false;
			} else if((Object)this == (Object)obj) {
				res = true;
			} else {
				// Fields are compared in the order ptr, title, dest, and the comparison stops at
				// the first mismatch.
				res = (eqPtr(this, obj) && eqTitle(this, obj) && eqDest(this, obj));
			}
			return res;

		}

		private static bool eqPtr(ManipLinkModifier o1, ManipLinkModifier o2) {
			ContentSelPtr v1 = o1.getPtr();
			ContentSelPtr v2 = o2.getPtr();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				res = v1.Equals(v2);
			}
			return res;
		}

		private static bool eqTitle(ManipLinkModifier o1, ManipLinkModifier o2) {
			String v1 = o1.tryGetTitle();
			String v2 = o2.tryGetTitle();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				// Compares string contents through StringImpl.equals rather than references, so
				// two separately built titles with the same text match.
				res = StringImpl.equals(v1, v2);
			}
			return res;
		}

		private static bool eqDest(ManipLinkModifier o1, ManipLinkModifier o2) {
			RptLinkDest v1 = o1.tryGetDest();
			RptLinkDest v2 = o2.tryGetDest();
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
			buf.append("ptr=");
			buf.append((object)getPtr());
			buf.append(", ");
			buf.append("title=");
			// The title goes to the String overload of append, unlike the object casts used for
			// ptr and dest.
			buf.append(tryGetTitle());
			buf.append(", ");
			buf.append("dest=");
			buf.append((object)tryGetDest());
			buf.append("}");
			String res = buf.ToString();
			return res;
		}

		public override int GetHashCode() {
			int res;
			if(hash == 0) {
				res = TYPE_HASH;
				// ptr needs no null guard because create and setPtr both reject null.
				res ^= ptr.GetHashCode() + 1227385758;
				// A null title contributes only the constant, which matches eqTitle's rule that
				// two null titles are equal; a non-null title uses StringImpl.hashCode so equal
				// strings hash alike.
				res ^= (title != null) ? (StringImpl.hashCode(title) + -1594921208) : -1594921208;
				res ^= (dest != null) ? (dest.GetHashCode() + -606118926) : -606118926;
				// Storing TYPE_HASH in place of a zero result keeps 0 as the marker for a hash
				// that has not been computed.
				this.hash = (res != 0) ? res : TYPE_HASH;
			}
			res = this.hash;
			return res;
		}
	}
}
