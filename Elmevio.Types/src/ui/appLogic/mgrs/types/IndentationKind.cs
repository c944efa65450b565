/*
 * Enumerates four indentation kinds: noChanges, none, firstLine and hanging. Each is a shared
 * singleton numbered 0 to 3. The create methods hand out those singletons and the is methods test
 * the number. match rejects any other number through Err.errM. Equality and the hash depend only
 * on the number, and the hash is recomputed on every call.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IndentationKind : ImmObject
	{
		private const int TYPE_HASH = 1118777565;
		
		/// <summary>
		/// Built once when the type is initialized. The constructor is private, so these four
		/// objects and their clones are the only instances.
		/// </summary>
		private static readonly elmevio.ui.appLogic.mgrs.types.IndentationKind CONST_NOCHANGES = new IndentationKind(0);
		private static readonly elmevio.ui.appLogic.mgrs.types.IndentationKind CONST_NONE = new IndentationKind(1);
		private static readonly elmevio.ui.appLogic.mgrs.types.IndentationKind CONST_FIRSTLINE = new IndentationKind(2);
		private static readonly elmevio.ui.appLogic.mgrs.types.IndentationKind CONST_HANGING = new IndentationKind(3);

		/// <summary>
		/// 0 is noChanges, 1 is none, 2 is firstLine and 3 is hanging.
		/// </summary>
		readonly int variant;

		private IndentationKind (int variant) : base ()
		{
			this.variant = variant;
		}

		public static elmevio.ui.appLogic.mgrs.types.IndentationKind createNoChanges ()
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind o = elmevio.ui.appLogic.mgrs.types.IndentationKind.CONST_NOCHANGES;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.IndentationKind createNone ()
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind o = elmevio.ui.appLogic.mgrs.types.IndentationKind.CONST_NONE;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.IndentationKind createFirstLine ()
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind o = elmevio.ui.appLogic.mgrs.types.IndentationKind.CONST_FIRSTLINE;
			return o;
		}

		public static elmevio.ui.appLogic.mgrs.types.IndentationKind createHanging ()
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind o = elmevio.ui.appLogic.mgrs.types.IndentationKind.CONST_HANGING;
			return o;
		}

		public virtual void match ()
		{
			// Only validates the number; the branches do nothing.
			if (this.isNoChanges ()) {
			}
			else if (this.isNone ()) {
			}
			else if (this.isFirstLine ()) {
			}
			else if (this.isHanging ()) {
			}
			else {
				throw Err.errM (this);
			}
		}

		public virtual bool isNoChanges ()
		{
			bool o = (this.variant == 0 ? true : false);
			return o;
		}

		public virtual bool isNone ()
		{
			bool o = (this.variant == 1 ? true : false);
			return o;
		}

		public virtual bool isFirstLine ()
		{
			bool o = (this.variant == 2 ? true : false);
			return o;
		}

		public virtual bool isHanging ()
		{
			bool o = (this.variant == 3 ? true : false);
			return o;
		}

		public override String ToString ()
		{
			String o;
			// These lower-case names are what appears, for example, as kind=hanging inside
			// Indentation's ToString output.
			if (this.isNoChanges ()) {
				o = "noChanges";
			}
			else if (this.isNone ()) {
				o = "none";
			}
			else if (this.isFirstLine ()) {
				o = "firstLine";
			}
			else if (this.isHanging ()) {
				o = "hanging";
			}
			else {
				throw SchemaException.err ();
			}
			return o;
		}
		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.IndentationKind && this.eq ((elmevio.ui.appLogic.mgrs.types.IndentationKind)obj);
			return o;
		}

		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.IndentationKind obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else {
				// Comparing the number gives the same answer for a singleton and a clone of it, so
				// no identity check comes first.
				o = this.variant == obj.variant;
			}
			return o;
		}
		
		public override int GetHashCode ()
		{
			// Worked values before the XOR: noChanges 1601, none 1523, firstLine 1447 and hanging
			// 3*(-76)+1601 = 1373. The four base values differ, so the four hashes differ too.
			int o = (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;


			return o;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			// Returns a shallow copy, which still compares equal to its singleton through eq.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
