/*
 * Describes a chart background with five required parts: a color string, an image string, a
 * gradient, a fill kind and a background kind. Instances are immutable. create checks all five
 * arguments, and each set method returns a new instance with one part replaced. Equality compares
 * the strings ordinally and the nested values through their eq methods. The hash is built from all
 * five parts and cached on first use. The nested types are themselves immutable records or
 * singleton kinds, so a shared reference cannot change under this object.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputChartBackground : ImmObject
	{
		/// <summary>
		/// Starting value of the hash, and its replacement when the combined result is zero.
		/// </summary>
		private const int TYPE_HASH = 842863266;
		
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		int hash;

		/// <summary>
		/// color and image are plain strings compared with String.Equals. The three fields after
		/// them are compared through their own eq methods.
		/// </summary>
		readonly String color;
		readonly String image;
		readonly elmevio.ui.appLogic.mgrs.types.InputChartGradient gradient;
		readonly elmevio.ui.appLogic.mgrs.types.InputChartFillKind kindFill;
		readonly elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind kind;

		private InputChartBackground (String color, String image, elmevio.ui.appLogic.mgrs.types.InputChartGradient gradient, elmevio.ui.appLogic.mgrs.types.InputChartFillKind kindFill, elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind kind) : base ()
		{
			this.hash = 0;			this.color = color;
			this.image = image;
			this.gradient = gradient;
			this.kindFill = kindFill;
			this.kind = kind;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartBackground create (String color, String image, elmevio.ui.appLogic.mgrs.types.InputChartGradient gradient, elmevio.ui.appLogic.mgrs.types.InputChartFillKind kindFill, elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind kind)
		{
			// All five parts are mandatory, so a caller that has no image or gradient in mind
			// still has to pass non-null values.
			SchemaException.ensure (color != null);
			SchemaException.ensure (image != null);
			SchemaException.ensure (gradient != null);
			SchemaException.ensure (kindFill != null);
			SchemaException.ensure (kind != null);

			elmevio.ui.appLogic.mgrs.types.InputChartBackground o = new elmevio.ui.appLogic.mgrs.types.InputChartBackground (color, image, gradient, kindFill, kind);
			return o;
		}

		public virtual String getColor ()
		{
			String o = this.color;
			return o;
		}

		public virtual String getImage ()
		{
			String o = this.image;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartGradient getGradient ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartGradient o = this.gradient;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartFillKind getKindFill ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartFillKind o = this.kindFill;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind getKind ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind o = this.kind;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackground setColor (String color)
		{
			// Each set method copies the other four fields into a new instance, and the receiver
			// and its cached hash stay untouched.
			SchemaException.ensure (color != null);
			elmevio.ui.appLogic.mgrs.types.InputChartBackground o =
				new elmevio.ui.appLogic.mgrs.types.InputChartBackground (color, this.image,
						this.gradient,
						this.kindFill,
						this.kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackground setImage (String image)
		{
			SchemaException.ensure (image != null);
			elmevio.ui.appLogic.mgrs.types.InputChartBackground o =
				new elmevio.ui.appLogic.mgrs.types.InputChartBackground (this.color,
						image,
						this.gradient,
						this.kindFill,
						this.kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackground setGradient (elmevio.ui.appLogic.mgrs.types.InputChartGradient gradient)
		{
			SchemaException.ensure (gradient != null);
			elmevio.ui.appLogic.mgrs.types.InputChartBackground o =
				new elmevio.ui.appLogic.mgrs.types.InputChartBackground (this.color,
						this.image,
						gradient,
						this.kindFill,
						this.kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackground setKindFill (elmevio.ui.appLogic.mgrs.types.InputChartFillKind kindFill)
		{
			SchemaException.ensure (kindFill != null);
			elmevio.ui.appLogic.mgrs.types.InputChartBackground o =
				new elmevio.ui.appLogic.mgrs.types.InputChartBackground (this.color,
						this.image,
						this.gradient,
						kindFill,
						this.kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartBackground setKind (elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind kind)
		{
			SchemaException.ensure (kind != null);
			elmevio.ui.appLogic.mgrs.types.InputChartBackground o =
				new elmevio.ui.appLogic.mgrs.types.InputChartBackground (this.color,
						this.image,
						this.gradient,
						this.kindFill,
						kind);
			return o;
		}

		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.InputChartBackground && this.eq ((elmevio.ui.appLogic.mgrs.types.InputChartBackground)obj);
			return o;
		}
		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.InputChartBackground obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else if (this == obj) {
				o = true;
			}
			else {
				// Fields are compared in declaration order. The && chain stops at the first
				// mismatch, so later comparisons are skipped.
				o = InputChartBackground.eqColor (this, obj) && InputChartBackground.eqImage (this, obj) && InputChartBackground.eqGradient (this, obj) && InputChartBackground.eqKindFill (this, obj) && InputChartBackground.eqKind (this, obj);
			}
			return o;
		}

		private static bool eqColor (elmevio.ui.appLogic.mgrs.types.InputChartBackground o1, elmevio.ui.appLogic.mgrs.types.InputChartBackground o2)
		{
			String v1 = o1.getColor ();
			String v2 = o2.getColor ();
			// String.Equals with a string argument is ordinal and case-sensitive, so "Red" and
			// "red" count as different colors.
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.Equals (v2));
			return o;
		}

		private static bool eqImage (elmevio.ui.appLogic.mgrs.types.InputChartBackground o1, elmevio.ui.appLogic.mgrs.types.InputChartBackground o2)
		{
			String v1 = o1.getImage ();
			String v2 = o2.getImage ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.Equals (v2));
			return o;
		}

		private static bool eqGradient (elmevio.ui.appLogic.mgrs.types.InputChartBackground o1, elmevio.ui.appLogic.mgrs.types.InputChartBackground o2)
		{
			elmevio.ui.appLogic.mgrs.types.InputChartGradient v1 = o1.getGradient ();
			elmevio.ui.appLogic.mgrs.types.InputChartGradient v2 = o2.getGradient ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.eq (v2));
			return o;
		}

		private static bool eqKindFill (elmevio.ui.appLogic.mgrs.types.InputChartBackground o1, elmevio.ui.appLogic.mgrs.types.InputChartBackground o2)
		{
			elmevio.ui.appLogic.mgrs.types.InputChartFillKind v1 = o1.getKindFill ();
			elmevio.ui.appLogic.mgrs.types.InputChartFillKind v2 = o2.getKindFill ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.eq (v2));
			return o;
		}

		private static bool eqKind (elmevio.ui.appLogic.mgrs.types.InputChartBackground o1, elmevio.ui.appLogic.mgrs.types.InputChartBackground o2)
		{
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind v1 = o1.getKind ();
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind v2 = o2.getKind ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.eq (v2));
			return o;
		}

		public override String ToString ()
		{
			// Produces text of the form {color=..., image=..., gradient={color1=..., color2=...},
			// kindFill=..., kind=...}, with the gradient rendered by InputChartGradient.ToString.
			java.lang.StringBuffer o = new java.lang.StringBuffer ();
			o.append ("{");
			o.append ("color=");
			o.append (this.getColor ());
			o.append (", ");
			o.append ("image=");
			o.append (this.getImage ());
			o.append (", ");
			o.append ("gradient=");
			o.append (this.getGradient ());
			o.append (", ");
			o.append ("kindFill=");
			o.append (this.getKindFill ());
			o.append (", ");
			o.append ("kind=");
			o.append (this.getKind ());
			o.append ("}");



			String o1 = o.ToString ();
			return o1;
		}
		public override int GetHashCode ()
		{
			if (this.hash == 0) {
				int o = TYPE_HASH;

				// Strings are hashed with StringImpl.hashCode. Equal strings, as eqColor defines
				// them, give equal terms.
				o = o ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color) + -1610449901);
				o = o ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.image) + -1604979189);
				// Each part adds a different constant before the XOR, so the same hash value in
				// different fields contributes different terms. Nested parts are dereferenced
				// without null checks, which relies on create and the set methods.
				o = o ^ (this.gradient.GetHashCode () + -1409733504);
				// InputChartFillKind's hash is a fixed value per case, so this term is one of only
				// two possible numbers.
				o = o ^ (this.kindFill.GetHashCode () + -2054885241);
				o = o ^ (this.kind.GetHashCode () + -605906716);



				// A zero result is replaced by TYPE_HASH so the cache marker is never stored as a
				// real hash.
				this.hash = o != 0 ? o : TYPE_HASH;

			}
			return this.hash;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The ObjectImpl.clone result is discarded, and a shallow copy is returned that shares
			// all five parts and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
