/*
 * Groups the inputs of an image-size form: width and height as StringInput, horizontal and
 * vertical scale as IntInput, and a preserve-ratio flag. Instances are immutable. create and each
 * set method check their reference arguments for null and return a new object, leaving the old one
 * unchanged. Equality walks the fields in a fixed order through per-field helpers that call each
 * field type's eq. GetHashCode folds the field hashes into one value and caches it in the only
 * mutable field.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;

namespace elmevio.ui.appLogic.mgrs.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public  class ImageSizeInputs : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seeds the hash before the fields are mixed in, and replaces a result that comes out as
		/// zero.
		/// </summary>
		private const  int TYPE_HASH = -399232795;
		/// <summary>
		/// Zero means "not computed yet"; the first GetHashCode call stores the value here.
		/// </summary>
		private  int hash;

		private  readonly elmevio.ui.appLogic.dialog.types.StringInput width;
		private  readonly elmevio.ui.appLogic.dialog.types.StringInput height;
		private  readonly elmevio.ui.appLogic.dialog.types.IntInput horizontalScale;
		private  readonly elmevio.ui.appLogic.dialog.types.IntInput verticalScale;
		private  readonly bool preserveRatio;

		// field constructor:

		private  ImageSizeInputs(elmevio.ui.appLogic.dialog.types.StringInput width, elmevio.ui.appLogic.dialog.types.StringInput height, elmevio.ui.appLogic.dialog.types.IntInput horizontalScale, elmevio.ui.appLogic.dialog.types.IntInput verticalScale, bool preserveRatio)
		{
			// The constructor does no checks itself; create and every setter check their arguments
			// before calling it, so none of the four reference fields can end up null.
			this.hash = 0;
			this.width = width;
			this.height = height;
			this.horizontalScale = horizontalScale;
			this.verticalScale = verticalScale;
			this.preserveRatio = preserveRatio;
		}

		// factory method:

		public static ImageSizeInputs create(elmevio.ui.appLogic.dialog.types.StringInput width, elmevio.ui.appLogic.dialog.types.StringInput height, elmevio.ui.appLogic.dialog.types.IntInput horizontalScale, elmevio.ui.appLogic.dialog.types.IntInput verticalScale, bool preserveRatio)
		{
			// A null field would later break GetHashCode, which calls GetHashCode on each
			// reference field without testing it for null.
			schema.runtime.err.SchemaException.ensure(width != null);
			schema.runtime.err.SchemaException.ensure(height != null);
			schema.runtime.err.SchemaException.ensure(horizontalScale != null);
			schema.runtime.err.SchemaException.ensure(verticalScale != null);
			// preserveRatio is a bool and cannot be null, so its check always passes.
			schema.runtime.err.SchemaException.ensure(true);
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(width, height, horizontalScale, verticalScale, preserveRatio);
			return result;
		}

		// getters:

		public virtual elmevio.ui.appLogic.dialog.types.StringInput getWidth()
		{
			// Returns the stored StringInput itself, so the result is immutable only as far as
			// StringInput is.
			elmevio.ui.appLogic.dialog.types.StringInput result = this.width;
			return result;
		}

		public virtual elmevio.ui.appLogic.dialog.types.StringInput getHeight()
		{
			elmevio.ui.appLogic.dialog.types.StringInput result = this.height;
			return result;
		}

		public virtual elmevio.ui.appLogic.dialog.types.IntInput getHorizontalScale()
		{
			elmevio.ui.appLogic.dialog.types.IntInput result = this.horizontalScale;
			return result;
		}

		public virtual elmevio.ui.appLogic.dialog.types.IntInput getVerticalScale()
		{
			elmevio.ui.appLogic.dialog.types.IntInput result = this.verticalScale;
			return result;
		}

		public virtual bool getPreserveRatio()
		{
			bool result = this.preserveRatio;
			return result;
		}

		// setters:

		public virtual ImageSizeInputs setWidth(elmevio.ui.appLogic.dialog.types.StringInput width)
		{
			// Copies every other field unchanged into a new instance; callers must keep the
			// returned object, because this one is not modified.
			schema.runtime.err.SchemaException.ensure(width != null);
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(width, this.height, this.horizontalScale, this.verticalScale, this.preserveRatio);
			return result;
		}

		public virtual ImageSizeInputs setHeight(elmevio.ui.appLogic.dialog.types.StringInput height)
		{
			schema.runtime.err.SchemaException.ensure(height != null);
			// Same pattern as setWidth: check the new height, then rebuild with the other four
			// fields carried over.
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(this.width, height, this.horizontalScale, this.verticalScale, this.preserveRatio);
			return result;
		}

		public virtual ImageSizeInputs setHorizontalScale(elmevio.ui.appLogic.dialog.types.IntInput horizontalScale)
		{
			schema.runtime.err.SchemaException.ensure(horizontalScale != null);
			// Same copy-on-set pattern; the replacement scale must be non-null.
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(this.width, this.height, horizontalScale, this.verticalScale, this.preserveRatio);
			return result;
		}

		public virtual ImageSizeInputs setVerticalScale(elmevio.ui.appLogic.dialog.types.IntInput verticalScale)
		{
			schema.runtime.err.SchemaException.ensure(verticalScale != null);
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(this.width, this.height, this.horizontalScale, verticalScale, this.preserveRatio);
			return result;
		}

		public virtual ImageSizeInputs setPreserveRatio(bool preserveRatio)
		{
			schema.runtime.err.SchemaException.ensure(true);
			// The only setter with nothing to check; it still returns a new object instead of
			// changing this one.
			elmevio.ui.appLogic.mgrs.types.ImageSizeInputs result = new elmevio.ui.appLogic.mgrs.types.ImageSizeInputs(this.width, this.height, this.horizontalScale, this.verticalScale, preserveRatio);
			return result;
		}

		// equals:

		public override  bool Equals(object obj)
		{
			// A null argument or an object of another type fails the type test before eq is
			// reached.
			if (!(obj is elmevio.ui.appLogic.mgrs.types.ImageSizeInputs) || !eq((elmevio.ui.appLogic.mgrs.types.ImageSizeInputs)obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		public virtual bool eq(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (this == obj)
			{
				// Reference identity is a shortcut; equal but distinct objects continue to the
				// field checks.
				return true;
			}
			else if (!elmevio.ui.appLogic.mgrs.types.ImageSizeInputs.eqWidth(this, obj))
			{
				// Fields are compared in declaration order, and the first mismatch ends the walk
				// with false.
				return false;
			}
			else if (!elmevio.ui.appLogic.mgrs.types.ImageSizeInputs.eqHeight(this, obj))
			{
				return false;
			}
			else if (!elmevio.ui.appLogic.mgrs.types.ImageSizeInputs.eqHorizontalScale(this, obj))
			{
				return false;
			}
			else if (!elmevio.ui.appLogic.mgrs.types.ImageSizeInputs.eqVerticalScale(this, obj))
			{
				return false;
			}
			else if (!elmevio.ui.appLogic.mgrs.types.ImageSizeInputs.eqPreserveRatio(this, obj))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		private static  bool eqWidth(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o1, elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o2)
		{
			elmevio.ui.appLogic.dialog.types.StringInput x = o1.getWidth();
			elmevio.ui.appLogic.dialog.types.StringInput y = o2.getWidth();
			// Two nulls count as equal and one null as unequal; since the factories reject null,
			// both values are set and the decision falls to StringInput's eq.
			if (x == null)
			{
				if (y != null)
				{
					return false;
				}
			}
			else if (y == null || !x.eq(y))
			{
				return false;
			}

			return true;
		}

		private static  bool eqHeight(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o1, elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o2)
		{
			elmevio.ui.appLogic.dialog.types.StringInput x = o1.getHeight();
			elmevio.ui.appLogic.dialog.types.StringInput y = o2.getHeight();
			if (x == null)
			{
				if (y != null)
				{
					return false;
				}
			}
			else if (y == null || !x.eq(y))
			{
				return false;
			}

			return true;
		}

		private static  bool eqHorizontalScale(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o1, elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o2)
		{
			// Scale fields follow the same null rules as the string fields, delegating to
			// IntInput's eq.
			elmevio.ui.appLogic.dialog.types.IntInput x = o1.getHorizontalScale();
			elmevio.ui.appLogic.dialog.types.IntInput y = o2.getHorizontalScale();
			if (x == null)
			{
				if (y != null)
				{
					return false;
				}
			}
			else if (y == null || !x.eq(y))
			{
				return false;
			}

			return true;
		}

		private static  bool eqVerticalScale(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o1, elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o2)
		{
			elmevio.ui.appLogic.dialog.types.IntInput x = o1.getVerticalScale();
			elmevio.ui.appLogic.dialog.types.IntInput y = o2.getVerticalScale();
			if (x == null)
			{
				if (y != null)
				{
					return false;
				}
			}
			else if (y == null || !x.eq(y))
			{
				return false;
			}

			return true;
		}

		private static  bool eqPreserveRatio(elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o1, elmevio.ui.appLogic.mgrs.types.ImageSizeInputs o2)
		{
			bool x = o1.getPreserveRatio();
			bool y = o2.getPreserveRatio();
			// Plain bool comparison, because this field has no null case.
			bool result = x == y;
			return result;
		}

		public override  string ToString()
		{
			// Builds text of the form {width=..., height=..., horizontalScale=...,
			// verticalScale=..., preserveRatio=true}, using each field's own ToString.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("width=");
			// The object cast selects the append overload that uses the field's ToString.
			sb.append((object) this.getWidth());
			sb.append(", ");
			sb.append("height=");
			sb.append((object) this.getHeight());
			sb.append(", ");
			sb.append("horizontalScale=");
			sb.append((object) this.getHorizontalScale());
			sb.append(", ");
			sb.append("verticalScale=");
			sb.append((object) this.getVerticalScale());
			sb.append(", ");
			sb.append("preserveRatio=");
			// The bool overload appends the word true or false.
			sb.append(this.getPreserveRatio());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}

		// hashing:

		public override  int GetHashCode()
		{
			if (hash == 0)
			{
				// Starts from the type constant, so the field hashes are XORed onto a non-zero
				// seed.
				hash = TYPE_HASH;
				// Each field adds its own offset before the XOR, so two fields with the same hash
				// give different terms and do not cancel each other out.
				hash ^= width.GetHashCode() + -1592165770;
				hash ^= height.GetHashCode() + 1749473911;
				hash ^= horizontalScale.GetHashCode() + 636990518;
				hash ^= verticalScale.GetHashCode() + 207849508;
				// false and true XOR different constants, so flipping only preserveRatio always
				// changes the hash.
				hash ^= !preserveRatio ? -1701993936 : 1701993935;
				// Zero is reserved as the "not computed" marker, so a real zero becomes TYPE_HASH.
				if (hash == 0)
				{
					hash = TYPE_HASH;
				}
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  object MemberwiseClone()
		{
			// The runtime clone call runs first so that any exception it raises stops the copy;
			// the copy is shallow, sharing all four input objects and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
    }
}
