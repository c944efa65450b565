/*
 * Enumerates two fill kinds, color and more, as singleton instances numbered 0 and 1. The create
 * methods return the singletons and the is methods test the number. match rejects any other number
 * through Err.errM. eq and GetHashCode depend only on that number.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InputChartFillKind : ImmObject
	{
		private const int TYPE_HASH = -1755007445;
		
		/// <summary>
		/// The private constructor means these two objects and their clones are the only instances.
		/// </summary>
		private static readonly elmevio.ui.appLogic.mgrs.types.InputChartFillKind CONST_COLOR = new InputChartFillKind(0);
		private static readonly elmevio.ui.appLogic.mgrs.types.InputChartFillKind CONST_MORE = new InputChartFillKind(1);

		readonly int variant;

		private InputChartFillKind (int variant) : base ()
		{
			this.variant = variant;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartFillKind createColor ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartFillKind o = elmevio.ui.appLogic.mgrs.types.InputChartFillKind.CONST_COLOR;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.InputChartFillKind createMore ()
		{
			elmevio.ui.appLogic.mgrs.types.InputChartFillKind o = elmevio.ui.appLogic.mgrs.types.InputChartFillKind.CONST_MORE;
			return o;
		}

		public virtual void match ()
		{
			// Only validates the number; both branches do nothing.
			if (this.isColor ()) {
			}
			else if (this.isMore ()) {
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

		public virtual bool isMore ()
		{
			bool o = (this.variant == 1 ? true : false);
			return o;
		}

		public override String ToString ()
		{
			String o;
			if (this.isColor ()) {
				o = "color";
			}
			else if (this.isMore ()) {
				o = "more";
			}
			else {
				throw SchemaException.err ();
			}
			return o;
		}
		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.InputChartFillKind && this.eq ((elmevio.ui.appLogic.mgrs.types.InputChartFillKind)obj);
			return o;
		}

		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.InputChartFillKind obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else {
				// Compares the number rather than references, so a clone equals its singleton.
				o = this.variant == obj.variant;
			}
			return o;
		}
		
		public override int GetHashCode ()
		{
			// Worked values: color gives 0*(-79)+1601 = 1601 and more gives 1*(-78)+1601 = 1523,
			// each XORed with TYPE_HASH. The result is recomputed on each call, with no cache.
			int o = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;


			return o;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy carrying the same number.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
