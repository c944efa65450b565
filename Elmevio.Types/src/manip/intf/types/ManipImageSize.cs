/*
 * Holds an immutable image size: an integer width and height plus a required ManipImageScale.
 * create and the set methods build new instances through the private constructor and check only
 * that scale is non-null. Width and height are stored exactly as given. Equality compares the two
 * ints directly and compares the scale through ManipImageScale.Equals. The hash mixes all three
 * values and is cached after the first call.
 */
using System;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace elmevio.manip.intf.types
{

	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ManipImageSize : schema.runtime.datatypes.ImmObject
	{
		public new virtual object MemberwiseClone() {
		   ObjectImpl.clone(this);
		   return base.MemberwiseClone();
		}
		private const int TYPE_HASH = unchecked((int)-759631589);
		private int hash = 0;

		private readonly int width;
		private readonly int height;
		private readonly ManipImageScale scale;

		private ManipImageSize(int width, int height, ManipImageScale scale) {
			this.width = width;
			this.height = height;
			this.scale = scale;
			return;
		}

		/// <summary>
		/// Only scale is required; a null scale is rejected before any object is built.
		/// </summary>
		public static ManipImageSize create(int width, int height, ManipImageScale scale) {
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(scale != null);
			ManipImageSize res = new ManipImageSize(width, height, scale);
			return res;
		}

		public virtual int getWidth() {
			int res = width;
			return res;
		}

		public virtual int getHeight() {
			int res = height;
			return res;
		}

		public virtual ManipImageScale getScale() {
			ManipImageScale res = scale;
			return res;
		}

		/// <summary>
		/// Returns a copy with the new width and the same height and scale; the receiver is
		/// unchanged.
		/// </summary>
		public virtual ManipImageSize setWidth(int width) {
			SchemaException.ensure(true);
			ManipImageSize res = new ManipImageSize(width, this.height, this.scale);
			return res;
		}

		public virtual ManipImageSize setHeight(int height) {
			SchemaException.ensure(true);
			ManipImageSize res = new ManipImageSize(this.width, height, this.scale);
			return res;
		}

		public virtual ManipImageSize setScale(ManipImageScale scale) {
			SchemaException.ensure(scale != null);
			ManipImageSize res = new ManipImageSize(this.width, this.height, scale);
			return res;
		}

		public override bool Equals(object obj) {
			bool res = ((obj is ManipImageSize) && eq((ManipImageSize)obj));
			return res;
		}

		public virtual bool eq(/*NULLABLE*/ ManipImageSize obj) {
			bool res;
			if(obj == null) {
				res = false;
			} else if((Object)this == (Object)obj) {
				res = true;
			} else {
				// The cheap int comparisons run before the scale comparison, and && stops at the
				// first mismatch.
				res = (eqWidth(this, obj) && eqHeight(this, obj) && eqScale(this, obj));
			}
			return res;

		}

		private static bool eqWidth(ManipImageSize o1, ManipImageSize o2) {
			int v1 = o1.getWidth();
			int v2 = o2.getWidth();
			bool res = (v1 == v2);
			return res;
		}

		private static bool eqHeight(ManipImageSize o1, ManipImageSize o2) {
			int v1 = o1.getHeight();
			int v2 = o2.getHeight();
			bool res = (v1 == v2);
			return res;
		}

		private static bool eqScale(ManipImageSize o1, ManipImageSize o2) {
			ManipImageScale v1 = o1.getScale();
			ManipImageScale v2 = o2.getScale();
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
			buf.append("width=");
			// Uses the int overload of append, so width and height print as numbers, for example
			// {width=640, height=480, scale={horizontalSize=..., verticalSize=...}}.
			buf.append(getWidth());
			buf.append(", ");
			buf.append("height=");
			buf.append(getHeight());
			buf.append(", ");
			buf.append("scale=");
			buf.append((object)getScale());
			buf.append("}");
			String res = buf.ToString();
			return res;
		}

		public override int GetHashCode() {
			int res;
			if(hash == 0) {
				res = TYPE_HASH;
				res ^= width + -1592165770;
				res ^= height + 1749473911;
				// scale is used without a null check, which holds because create and setScale both
				// reject a null scale.
				res ^= scale.GetHashCode() + -1596041734;
				// A zero result is stored as TYPE_HASH so that 0 keeps meaning not yet computed.
				this.hash = (res != 0) ? res : TYPE_HASH;
			}
			res = this.hash;
			return res;
		}
	}
}
