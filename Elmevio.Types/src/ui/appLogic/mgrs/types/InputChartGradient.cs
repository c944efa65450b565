/*
 * Holds an immutable pair of color strings, color1 and color2. Both are required by create and by
 * the set methods, and each set method returns a new instance with one color replaced. Equality
 * compares both strings ordinally and in position. The hash is computed on first use and cached.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputChartGradient : ImmObject
	{
		private const int TYPE_HASH = -936017500;
		
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		int hash;

		readonly String color1;
		readonly String color2;

		/// <summary>
		/// The null checks live in create and the set methods; this private constructor stores
		/// whatever it is given.
		/// </summary>
		private InputChartGradient (String color1, String color2) : base ()
		{
			this.hash = 0;			this.color1 = color1;
			this.color2 = color2;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartGradient create (String color1, String color2)
		{
			SchemaException.ensure (color1 != null);
			SchemaException.ensure (color2 != null);

			elmevio.ui.appLogic.mgrs.types.InputChartGradient o = new elmevio.ui.appLogic.mgrs.types.InputChartGradient (color1, color2);
			return o;
		}

		public virtual String getColor1 ()
		{
			String o = this.color1;
			return o;
		}

		public virtual String getColor2 ()
		{
			String o = this.color2;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartGradient setColor1 (String color1)
		{
			// Returns a copy that keeps color2; the receiver and its cached hash are unchanged.
			SchemaException.ensure (color1 != null);
			elmevio.ui.appLogic.mgrs.types.InputChartGradient o =
				new elmevio.ui.appLogic.mgrs.types.InputChartGradient (color1, this.color2);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.InputChartGradient setColor2 (String color2)
		{
			SchemaException.ensure (color2 != null);
			elmevio.ui.appLogic.mgrs.types.InputChartGradient o =
				new elmevio.ui.appLogic.mgrs.types.InputChartGradient (this.color1,
						color2);
			return o;
		}

		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.InputChartGradient && this.eq ((elmevio.ui.appLogic.mgrs.types.InputChartGradient)obj);
			return o;
		}
		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.InputChartGradient obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else if (this == obj) {
				o = true;
			}
			else {
				// The comparison is positional, so a gradient from "a" to "b" is not equal to one
				// from "b" to "a".
				o = InputChartGradient.eqColor1 (this, obj) && InputChartGradient.eqColor2 (this, obj);
			}
			return o;
		}

		private static bool eqColor1 (elmevio.ui.appLogic.mgrs.types.InputChartGradient o1, elmevio.ui.appLogic.mgrs.types.InputChartGradient o2)
		{
			String v1 = o1.getColor1 ();
			String v2 = o2.getColor1 ();
			// Ordinal and case-sensitive: "Red" and "red" differ.
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.Equals (v2));
			return o;
		}

		private static bool eqColor2 (elmevio.ui.appLogic.mgrs.types.InputChartGradient o1, elmevio.ui.appLogic.mgrs.types.InputChartGradient o2)
		{
			String v1 = o1.getColor2 ();
			String v2 = o2.getColor2 ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.Equals (v2));
			return o;
		}

		public override String ToString ()
		{
			// Produces text of the form {color1=..., color2=...}.
			java.lang.StringBuffer o = new java.lang.StringBuffer ();
			o.append ("{");
			o.append ("color1=");
			o.append (this.getColor1 ());
			o.append (", ");
			o.append ("color2=");
			o.append (this.getColor2 ());
			o.append ("}");



			String o1 = o.ToString ();
			return o1;
		}
		public override int GetHashCode ()
		{
			if (this.hash == 0) {
				int o = TYPE_HASH;

				// The two offsets differ by one, so the color1 and color2 terms are not the same
				// function of their string.
				o = o ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color1) + 1615660670);
				o = o ^ (com.ms.vjsharp.lang.StringImpl.hashCode(this.color2) + 1615660671);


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
			// both strings and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
