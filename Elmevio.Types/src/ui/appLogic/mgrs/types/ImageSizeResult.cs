/*
 * Represents the result of an image-size step as one of three cases. OK carries an ImageScale,
 * while CANCEL and ERROR carry nothing. Callers build a value with the create methods and test it
 * with the is methods. They read the scale through asOK only after isOK holds. CANCEL and ERROR
 * are shared static instances, so every call returns the same object, while each createOK builds a
 * new one. Equality compares the case number and the payload, and the hash is computed once per
 * instance and then cached.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.logic.intf.types;
using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImageSizeResult : ImmObject
	{
		/// <summary>
		/// XORed into the hash of the payload-free cases, and stored in place of a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -149792999;
		
		/// <summary>
		/// Lazily filled hash cache; zero means not yet computed.
		/// </summary>
		int hash;

		private static readonly elmevio.ui.appLogic.mgrs.types.ImageSizeResult CONST_CANCEL = new ImageSizeResult(1);
		private static readonly elmevio.ui.appLogic.mgrs.types.ImageSizeResult CONST_ERROR = new ImageSizeResult(2);

		/// <summary>
		/// 0 is OK, 1 is CANCEL and 2 is ERROR; the is methods, eq and GetHashCode all read this
		/// number.
		/// </summary>
		readonly int variant;
		readonly Object value;

		private ImageSizeResult (int variant) : base ()
		{
			this.hash = 0;			this.variant = variant;
			this.value = null;
		}

		private ImageSizeResult (int variant, Object value) : base ()
		{
			// An OK result must carry a scale, so a null payload fails this check before the case
			// number and value are stored.
			this.hash = 0;			SchemaException.ensure (value != null);
			this.variant = variant;
			this.value = value;
		}

		public static elmevio.ui.appLogic.mgrs.types.ImageSizeResult createOK (elmevio.logic.intf.types.ImageScale value)
		{
			elmevio.ui.appLogic.mgrs.types.ImageSizeResult o = new elmevio.ui.appLogic.mgrs.types.ImageSizeResult (0, (Object)value);
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.ImageSizeResult createCANCEL ()
		{
			elmevio.ui.appLogic.mgrs.types.ImageSizeResult o = elmevio.ui.appLogic.mgrs.types.ImageSizeResult.CONST_CANCEL;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.ImageSizeResult createERROR ()
		{
			elmevio.ui.appLogic.mgrs.types.ImageSizeResult o = elmevio.ui.appLogic.mgrs.types.ImageSizeResult.CONST_ERROR;
			return o;
		}

		public virtual bool isOK ()
		{
			bool o = (this.variant == 0 ? true : false);
			return o;
		}

		public virtual elmevio.logic.intf.types.ImageScale asOK ()
		{
			// Asking a CANCEL or ERROR value for its scale fails here instead of returning null.
			SchemaException.ensure (this.isOK ());
			elmevio.logic.intf.types.ImageScale o = (elmevio.logic.intf.types.ImageScale)this.value;
			return o;
		}

		public virtual bool isCANCEL ()
		{
			bool o = (this.variant == 1 ? true : false);
			return o;
		}

		public virtual bool isERROR ()
		{
			bool o = (this.variant == 2 ? true : false);
			return o;
		}

		public virtual void match ()
		{
			// Only confirms that the case number is one of the three known ones; any other number
			// raises Err.errM.
			if (this.isOK ()) {
			}
			else if (this.isCANCEL ()) {
			}
			else if (this.isERROR ()) {
			}
			else {
				throw Err.errM (this);
			}
		}

		public virtual void matchUnpack ()
		{
			if (this.isOK ()) {
				// The scale is fetched and discarded, so only the isOK check inside asOK has an
				// effect.
				this.asOK ();
			}
			else if (this.isCANCEL ()) {
			}
			else if (this.isERROR ()) {
			}
			else {
				throw Err.errM (this);
			}
		}

		public override String ToString ()
		{
			String o;
			if (this.isOK ()) {
				// Renders as OK(...) with the scale's own ToString inside the parentheses.
				o = "OK(" + this.asOK () + ")";
			}
			else if (this.isCANCEL ()) {
				o = "CANCEL";
			}
			else if (this.isERROR ()) {
				o = "ERROR";
			}
			else {
				throw SchemaException.err ();
			}
			return o;
		}
		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.ImageSizeResult && this.eq ((elmevio.ui.appLogic.mgrs.types.ImageSizeResult)obj);
			return o;
		}

		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.ImageSizeResult obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else if (this == obj) {
				o = true;
			}
			else {
				// Different cases never compare equal. CANCEL and ERROR have null payloads, so the
				// case number alone decides for them. Two OK results compare their scales with
				// Equals.
				o = (this.variant == obj.variant) && (this.value == null ? obj.value == null : (obj.value == null ? false : this.value.Equals (obj.value)));
			}
			return o;
		}
		
		public override int GetHashCode ()
		{
			if (this.hash == 0) {
				// Worked values: case 0 gives 0*(-79)+1601 = 1601, case 1 gives 1*(-78)+1601 =
				// 1523 and case 2 gives 2*(-77)+1601 = 1447.
				int o = (this.variant * (this.variant - 79) + 1601);

				if (this.value != null) {
					// String payloads are hashed with StringImpl.hashCode, and any other payload
					// uses its own GetHashCode.
					o = o ^ ((Object)this.value is String ? com.ms.vjsharp.lang.StringImpl.hashCode((String)(Object)this.value) : ((Object)this.value).GetHashCode());
				}
				else {
					o = o ^ TYPE_HASH;
				}


				// If the XOR comes out as 0, TYPE_HASH is stored instead, so the cache never holds
				// its "not computed" marker after this runs.
				this.hash = o != 0 ? o : TYPE_HASH;

			}
			return this.hash;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is discarded. The returned object is the shallow
			// copy made by Object.MemberwiseClone, which shares the payload and the cached hash.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
