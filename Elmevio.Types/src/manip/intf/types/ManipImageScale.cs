/*
 * Holds an immutable pair of Length values, a horizontal and a vertical size, for scaling an
 * image. Both are required: create and the set methods check for null with SchemaException.ensure
 * before calling the private constructor. Each set method returns a new instance that takes the
 * other field from the receiver. ManipImageSize keeps one of these as its scale and uses its
 * Equals and GetHashCode, which compare and hash both lengths.
 */
using System;
using schema.runtime.err;
using elmevio.reportschema.@base;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.manip.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipImageScale : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Calls ObjectImpl.clone first, then makes a shallow copy that shares both Length
		/// references and the cached hash.
		/// </summary>
		public new virtual object MemberwiseClone() {
		   ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		}
		private const int TYPE_HASH = unchecked((int)-2073945232);
		/// <summary>
		/// Filled lazily by GetHashCode; 0 means the hash is not set yet.
		/// </summary>
		private int hash = 0;

		private readonly Length horizontalSize;
		private readonly Length verticalSize;

		private ManipImageScale(Length horizontalSize, Length verticalSize) {
			this.horizontalSize = horizontalSize;
			this.verticalSize = verticalSize;
			return;
		}

		public static ManipImageScale create(Length horizontalSize, Length verticalSize) {
			SchemaException.ensure(horizontalSize != null);
			SchemaException.ensure(verticalSize != null);
			ManipImageScale res = new ManipImageScale(horizontalSize, verticalSize);
			return res;
		}

		public virtual Length getHorizontalSize() {
			Length res = horizontalSize;
			return res;
		}

		public virtual Length getVerticalSize() {
			Length res = verticalSize;
			return res;
		}

		/// <summary>
		/// Only the horizontal value changes; verticalSize is carried over from this instance,
		/// which stays as it was.
		/// </summary>
		public virtual ManipImageScale setHorizontalSize(Length horizontalSize) {
			SchemaException.ensure(horizontalSize != null);
			ManipImageScale res = new ManipImageScale(horizontalSize, this.verticalSize);
			return res;
		}

		public virtual ManipImageScale setVerticalSize(Length verticalSize) {
			SchemaException.ensure(verticalSize != null);
			ManipImageScale res = new ManipImageScale(this.horizontalSize, verticalSize);
			return res;
		}

		public override bool Equals(object obj) {
			bool res = ((obj is ManipImageScale) && eq((ManipImageScale)obj));
			return res;
		}

		/// <summary>
		/// Both lengths must be equal for a match; eqHorizontalSize runs first, and a mismatch
		/// there skips the vertical check.
		/// </summary>
		public virtual bool eq(/*NULLABLE*/ ManipImageScale obj) {
			bool res;
			if(obj == null) {
				res = false;
			} else if((Object)this == (Object)obj) {
				res = true;
			} else {
				res = (eqHorizontalSize(this, obj) && eqVerticalSize(this, obj));
			}
			return res;

		}

		private static bool eqHorizontalSize(ManipImageScale o1, ManipImageScale o2) {
			Length v1 = o1.getHorizontalSize();
			Length v2 = o2.getHorizontalSize();
			bool res;
			if(v1 == null) {
				res = (v2 == null);
			} else {
				res = v1.Equals(v2);
			}
			return res;
		}

		private static bool eqVerticalSize(ManipImageScale o1, ManipImageScale o2) {
			Length v1 = o1.getVerticalSize();
			Length v2 = o2.getVerticalSize();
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
			buf.append("horizontalSize=");
			buf.append((object)getHorizontalSize());
			buf.append(", ");
			buf.append("verticalSize=");
			buf.append((object)getVerticalSize());
			buf.append("}");
			String res = buf.ToString();
			return res;
		}

		public override int GetHashCode() {
			int res;
			// Each field's hash gets its own added constant before the XOR, so the same Length
			// contributes differently in the horizontal and in the vertical slot.
			if(hash == 0) {
				res = TYPE_HASH;
				res ^= horizontalSize.GetHashCode() + 1128933269;
				res ^= verticalSize.GetHashCode() + 1530732007;
				// A zero result is swapped for TYPE_HASH so the 0 marker is never stored and the
				// value is computed only once.
				this.hash = (res != 0) ? res : TYPE_HASH;
			}
			res = this.hash;
			return res;
		}
	}
}
