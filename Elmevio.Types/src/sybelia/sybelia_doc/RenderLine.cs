/*
 * Models one entry in a rendered sequence as a two-case union: a page break with no payload, or a
 * line carrying a PosTokenLine. Every page break is the single CONST_PAGEBR instance, while each
 * createLine or mkLine call wraps its line in a new object. Callers use isPagebr or isLine and
 * then asLine to read the line. Equality and hashing follow the same tag-plus-value scheme as
 * RCElemRgn.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using java.util;
using schema.runtime;
using schema.runtime.err;
using ocean.common;





using schema.runtime.datatypes;
namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RenderLine : ImmObject
	{
		public static RenderLine createPagebr()
		{
			RenderLine result = RenderLine.CONST_PAGEBR;
			return result;
		}

		/// <summary>
		/// Built with the one-argument constructor, so value stays null and createPagebr returns
		/// this same reference every time.
		/// </summary>
		private static readonly RenderLine CONST_PAGEBR = new RenderLine(0);
		public static RenderLine createLine(PosTokenLine value)
		{
			RenderLine result = new RenderLine(1, value);
			return result;
		}

		/// <summary>
		/// Goes through PosTokenLine.create, so a null tokens list is rejected before any
		/// RenderLine is built.
		/// </summary>
		public static RenderLine mkLine(long height, long baseline, PosTokens tokens)
		{
			RenderLine result = RenderLine.createLine(PosTokenLine.create(height, baseline, tokens));
			return result;
		}

		public virtual bool isPagebr()
		{
			bool result = ((((this.variant) == (0))) ? (true) : (false));
			return result;
		}

		public virtual bool isLine()
		{
			bool result = ((((this.variant) == (1))) ? (true) : (false));
			return result;
		}

		public virtual PosTokenLine asLine()
		{
			SchemaException.ensure(this.isLine());
			PosTokenLine result = ((PosTokenLine)(this.value));
			return result;
		}

		public virtual void match()
		{
			if (this.isPagebr())
			{
				;
			}
			else
				if (this.isLine())
				{
					;
				}
				else
					throw Err.errM(this);
		}

		/// <summary>
		/// A page break has no value to unpack, so its branch does nothing, while the line branch
		/// runs asLine and its tag check.
		/// </summary>
		public virtual void matchUnpack()
		{
			if (this.isPagebr())
			{
				;
			}
			else
				if (this.isLine())
				{
					this.asLine();
				}
				else
					throw Err.errM(this);
		}

		public override String ToString()
		{
			String result;
			if (this.isPagebr())
			{
				result = ("pagebr");
			}
			else
				if (this.isLine())
				{
					result = new StringBuffer().append(new StringBuffer().append(("line(")).append(this.asLine()).ToString()).append((")")).ToString();
				}
				else
					throw SchemaException.err();
			return result;
		}

		public virtual bool eq(RenderLine obj)
		{
			bool result;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// Two page breaks compare equal because both values are null. A page break
					// never equals a line, because their tags differ.
					result = ((((((this.variant) == (obj.variant)) ? (((((this.value == null)) ? (((obj.value == null)) ? true : (false)) : (((((obj.value == null)) ? (false) : ((this.value.Equals(obj.value) ? true : false)))))))) : (false)))) ? (true) : (false));
				}
				else
					result = true;
			}
			else
				result = false;
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is RenderLine) && this.eq(((RenderLine)(obj))));
			return result;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed is 1601 for pagebr and 1523 for line. A pagebr has no value, so its
				// seed is XORed with TYPE_HASH instead.
				int h = ((this.variant) * ((((this.variant) - (79))))) + (1601);
				if ((!((this.value == null))))
				{
					h = h ^ ((((!((this.value is String)))) ? (this.value.GetHashCode()) : (StringImpl.hashCode((String)this.value))));
				}
				else
					h = h ^ (TYPE_HASH);
				this.hash = ((((h) != (0))) ? (h) : (TYPE_HASH));
			}
			int result = this.hash;
			return result;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = (base.MemberwiseClone());
			return result;
		}

		private const int TYPE_HASH = -1107654966;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		private RenderLine(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			value = null;
		}

		private RenderLine(int variant, System.Object value)
		{
			this.hash = 0;
			SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value = value;
		}
	}
}
