/*
 * Holds an immutable pair: a StringInput for the indentation amount and an IndentationKind. create
 * and both set methods reject null arguments. A set method returns a new Indentation with one
 * field replaced and leaves the receiver unchanged. Two values are equal when both fields match
 * through their own eq methods. The hash is computed on first use and cached in the instance.
 */
using System;

using schema.runtime.datatypes;
using schema.runtime.err;

using ocean.common;

using elmevio.ui.appLogic.mgrs.types;
using elmevio.ui.appLogic.dialog.types;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Indentation : ImmObject
	{
		/// <summary>
		/// Starting value of the hash, and its replacement when the XOR of the field terms is zero.
		/// </summary>
		private const int TYPE_HASH = -641434199;
		
		/// <summary>
		/// Zero means the hash has not been computed yet.
		/// </summary>
		int hash;

		/// <summary>
		/// Both fields are non-null in every instance built by the shown code. The constructor is
		/// private, and create and the set methods check the argument they supply and copy the
		/// other field from an existing instance.
		/// </summary>
		readonly elmevio.ui.appLogic.dialog.types.StringInput indentationBy;
		readonly elmevio.ui.appLogic.mgrs.types.IndentationKind kind;

		private Indentation (elmevio.ui.appLogic.dialog.types.StringInput indentationBy, elmevio.ui.appLogic.mgrs.types.IndentationKind kind) : base ()
		{
			this.hash = 0;			this.indentationBy = indentationBy;
			this.kind = kind;
		}

		public static elmevio.ui.appLogic.mgrs.types.Indentation create (elmevio.ui.appLogic.dialog.types.StringInput indentationBy, elmevio.ui.appLogic.mgrs.types.IndentationKind kind)
		{
			SchemaException.ensure (indentationBy != null);
			SchemaException.ensure (kind != null);

			elmevio.ui.appLogic.mgrs.types.Indentation o = new elmevio.ui.appLogic.mgrs.types.Indentation (indentationBy, kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.dialog.types.StringInput getIndentationBy ()
		{
			elmevio.ui.appLogic.dialog.types.StringInput o = this.indentationBy;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.IndentationKind getKind ()
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind o = this.kind;
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.Indentation setIndentationBy (elmevio.ui.appLogic.dialog.types.StringInput indentationBy)
		{
			// Returns a copy that keeps this instance's kind; the receiver is not modified.
			SchemaException.ensure (indentationBy != null);
			elmevio.ui.appLogic.mgrs.types.Indentation o =
				new elmevio.ui.appLogic.mgrs.types.Indentation (indentationBy,
						this.kind);
			return o;
		}

		public virtual elmevio.ui.appLogic.mgrs.types.Indentation setKind (elmevio.ui.appLogic.mgrs.types.IndentationKind kind)
		{
			// Returns a copy that keeps this instance's indentationBy.
			SchemaException.ensure (kind != null);
			elmevio.ui.appLogic.mgrs.types.Indentation o =
				new elmevio.ui.appLogic.mgrs.types.Indentation (this.indentationBy,
						kind);
			return o;
		}

		public override bool Equals (Object obj)
		{
			bool o = obj is elmevio.ui.appLogic.mgrs.types.Indentation && this.eq ((elmevio.ui.appLogic.mgrs.types.Indentation)obj);
			return o;
		}
		public virtual bool eq (elmevio.ui.appLogic.mgrs.types.Indentation obj)
		{
			bool o;
			if (obj == null) {
				o = false;
			}
			else if (this == obj) {
				o = true;
			}
			else {
				// Both fields must match. The && stops at the first mismatch, so eqKind is skipped
				// when the StringInputs differ.
				o = Indentation.eqIndentationBy (this, obj) && Indentation.eqKind (this, obj);
			}
			return o;
		}

		private static bool eqIndentationBy (elmevio.ui.appLogic.mgrs.types.Indentation o1, elmevio.ui.appLogic.mgrs.types.Indentation o2)
		{
			elmevio.ui.appLogic.dialog.types.StringInput v1 = o1.getIndentationBy ();
			elmevio.ui.appLogic.dialog.types.StringInput v2 = o2.getIndentationBy ();
			// The StringInputs are compared through StringInput.eq rather than Equals.
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.eq (v2));
			return o;
		}

		private static bool eqKind (elmevio.ui.appLogic.mgrs.types.Indentation o1, elmevio.ui.appLogic.mgrs.types.Indentation o2)
		{
			elmevio.ui.appLogic.mgrs.types.IndentationKind v1 = o1.getKind ();
			elmevio.ui.appLogic.mgrs.types.IndentationKind v2 = o2.getKind ();
			bool o = v1 == null ? v2 == null : (v2 == null ? false : v1.eq (v2));
			return o;
		}

		public override String ToString ()
		{
			// Produces text of the form {indentationBy=..., kind=...}. Each field is rendered by
			// its own ToString, for example kind=hanging.
			java.lang.StringBuffer o = new java.lang.StringBuffer ();
			o.append ("{");
			o.append ("indentationBy=");
			o.append (this.getIndentationBy ());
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

				// Each field hash is shifted by its own constant before the XOR. The fields are
				// dereferenced without a null check, which relies on the non-null rule enforced at
				// creation.
				o = o ^ (this.indentationBy.GetHashCode () + -1705497424);
				o = o ^ (this.kind.GetHashCode () + -605906716);



				// A zero result is replaced by TYPE_HASH so the cached value is never zero.
				this.hash = o != 0 ? o : TYPE_HASH;

			}
			return this.hash;
		}

		#region Clone
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// The ObjectImpl.clone result is discarded, and a shallow copy sharing both fields and
			// the cached hash is returned.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		#endregion

	}
} // end namespace elmevio.ui.appLogic.mgrs.types
