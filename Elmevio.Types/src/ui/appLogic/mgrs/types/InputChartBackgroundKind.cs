/*
 * Models the chart background style as an immutable three-way choice held in one variant number.
 * Factories hand out instances built once when the type loads, and the is-methods test the stored
 * number. match and ToString test the variants in the same order and throw on any other number.
 * Equality and hashing read only the variant, so a clone equals and hashes like its source.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	/// <summary>
	/// Which background style applies: color (0), gradient (1) or image (2). Each factory returns a
	/// shared static instance.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputChartBackgroundKind : ImmObject
	{
		/// <summary>
		/// XORed into every hash, so variant numbers this type shares with other kind types map to
		/// different hash values.
		/// </summary>
		private const int TYPE_HASH = -764239530;
		
		/// <summary>
		/// The constructor is private, so these three objects and their clones are the only
		/// instances; factories return them by reference, which lets callers also compare by
		/// identity.
		/// </summary>
		private static readonly elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind CONST_COLOR = new InputChartBackgroundKind(0);
		private static readonly elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind CONST_GRADIENT = new InputChartBackgroundKind(1);
		private static readonly elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind CONST_IMAGE = new InputChartBackgroundKind(2);

		/// <summary>
		/// Set only by the static fields above, so it always holds 0, 1 or 2 unless a clone copies
		/// it.
		/// </summary>
		readonly int variant;

		private InputChartBackgroundKind (int variant) : base ()
		{
			this.variant = variant;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind createColor ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind o = elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind.CONST_COLOR;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind createGradient ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind o = elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind.CONST_GRADIENT;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind createImage ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind o = elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind.CONST_IMAGE;
			return o;
		}

		/// <summary>
		/// Throws through Err.errM for any variant outside 0..2.
		/// </summary>
		public virtual void match ()
		{
			if (this.isColor ()) {
			}
			else if (this.isGradient ()) {
			}
			else if (this.isImage ()) {
			}
			else {
				throw Err.errM (this);
			}
		}

		public virtual bool isColor ()
		{
			bool o = (this.variant == 0 ? true : false);
			return o;
		}

		public virtual bool isGradient ()
		{
			bool o = (this.variant == 1 ? true : false);
			return o;
		}

		public virtual bool isImage ()
		{
			bool o = (this.variant == 2 ? true : false);
			return o;
		}

		public override String ToString ()
		{
			String o;
			if (this.isColor ()) {
				o = "color";
			}
			else if (this.isGradient ()) {
				o = "gradient";
			}
			else if (this.isImage ()) {
				o = "image";
			}
			else {
				// Reached only for a variant outside 0..2.
				throw SchemaException.err ();
			}
			return o;
		}
		public override bool Equals (Object obj)
		{
			// The type test rejects null and every other type, including InputChartFillKind, whose
			// color also uses variant 0.
			bool o = obj is elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind && this.eq ((elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind)obj);
			return o;
		}

		/// <summary>
		/// Compares the variant number only.
		/// </summary>
		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.InputChartBackgroundKind obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else {
				o = this.variant == obj.variant;
			}
			return o;
		}
		
		/// <summary>
		/// Recomputed on every call. Variants 0, 1 and 2 give 1601, 1523 and 1447 before the XOR
		/// with TYPE_HASH.
		/// </summary>
		public override int GetHashCode ()
		{
			int o = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;


			return o;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Java clone rules run first and may throw CloneNotSupportedException; the copy keeps
			// the variant, so eq reports it equal to the source.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
