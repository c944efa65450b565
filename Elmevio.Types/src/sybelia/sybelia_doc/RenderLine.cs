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
	/// <summary>
	/// Either a page break, which is tag 0 with no value, or a line of tokens, which is tag 1
	/// wrapping a PosTokenLine.
	/// </summary>
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RenderLine : ImmObject
	{
		/// <summary>
		/// Every page break returned here is the same shared CONST_PAGEBR instance, not a new
		/// object.
		/// </summary>
		public static RenderLine createPagebr()
		{
			RenderLine OceanTmpVar__172 = RenderLine.CONST_PAGEBR;
			return OceanTmpVar__172;
		}

		private static readonly RenderLine CONST_PAGEBR = new RenderLine(0);
		public static RenderLine createLine(PosTokenLine value)
		{
			RenderLine OceanTmpVar__173 = new RenderLine(1, value);
			return OceanTmpVar__173;
		}

		/// <summary>
		/// Builds the PosTokenLine and wraps it, so PosTokenLine.create rejects a null tokens list.
		/// </summary>
		public static RenderLine mkLine(long height, long baseline, PosTokens tokens)
		{
			RenderLine OceanTmpVar__174 = RenderLine.createLine(PosTokenLine.create(height, baseline, tokens));
			return OceanTmpVar__174;
		}

		public virtual bool isPagebr()
		{
			bool OceanTmpVar__175 = ((((this.variant) == (0))) ? (true) : (false));
			return OceanTmpVar__175;
		}

		public virtual bool isLine()
		{
			bool OceanTmpVar__176 = ((((this.variant) == (1))) ? (true) : (false));
			return OceanTmpVar__176;
		}

		/// <summary>
		/// Page breaks carry no value, so asking one for its line fails this ensure.
		/// </summary>
		public virtual PosTokenLine asLine()
		{
			SchemaException.ensure(this.isLine());
			PosTokenLine OceanTmpVar__179 = ((PosTokenLine)(this.value));
			return OceanTmpVar__179;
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
		/// A page break has nothing to unpack. Only the line branch runs asLine.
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

		/// <summary>
		/// Prints pagebr, or line({height=..., baseline=..., tokens=[...]}) for a line.
		/// </summary>
		public override String ToString()
		{
			String OceanTmpVar__180;
			if (this.isPagebr())
			{
				OceanTmpVar__180 = ("pagebr");
			}
			else
				if (this.isLine())
				{
					OceanTmpVar__180 = new StringBuffer().append(new StringBuffer().append(("line(")).append(this.asLine()).ToString()).append((")")).ToString();
				}
				else
					throw SchemaException.err();
			return OceanTmpVar__180;
		}

		public virtual bool eq(RenderLine obj)
		{
			bool OceanTmpVar__181;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					// Two page breaks both have null values and so compare equal. Lines compare
					// their PosTokenLine with Equals.
					OceanTmpVar__181 = ((((((this.variant) == (obj.variant)) ? (((((this.value == null)) ? (((obj.value == null)) ? true : (false)) : (((((obj.value == null)) ? (false) : ((this.value.Equals(obj.value) ? true : false)))))))) : (false)))) ? (true) : (false));
				}
				else
					OceanTmpVar__181 = true;
			}
			else
				OceanTmpVar__181 = false;
			return OceanTmpVar__181;
		}

		public override bool Equals(Object obj)
		{
			bool OceanTmpVar__184 = ((obj is RenderLine) && this.eq(((RenderLine)(obj))));
			return OceanTmpVar__184;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// The seed is 1601 for a page break and 1523 for a line. A page break has no
				// value, so TYPE_HASH is folded in instead.
				int h = ((this.variant) * ((((this.variant) - (79))))) + (1601);
				if ((!((this.value == null))))
				{
					h = h ^ ((((!((this.value is String)))) ? (this.value.GetHashCode()) : (StringImpl.hashCode((String)this.value))));
				}
				else
					h = h ^ (TYPE_HASH);
				// Zero is reserved for "not computed", so a zero result is replaced by TYPE_HASH.
				this.hash = ((((h) != (0))) ? (h) : (TYPE_HASH));
			}
			int OceanTmpVar__185 = this.hash;
			return OceanTmpVar__185;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object OceanTmpVar__187 = (base.MemberwiseClone());
			return OceanTmpVar__187;
		}

		private const int TYPE_HASH = -1107654966;
		private int hash;
		private readonly int variant;
		private readonly System.Object value;
		/// <summary>
		/// Constructor for the valueless page-break tag. value stays null.
		/// </summary>
		private RenderLine(int variant)
		{
			this.hash = 0;
			this.variant = variant;
			value = null;
		}

		private RenderLine(int variant, System.Object value)
		{
			this.hash = 0;
			// Line values must be non-null, unlike those built by the page-break constructor
			// above.
			SchemaException.ensure(!((value == null)));
			this.variant = variant;
			this.value = value;
		}
	}
}
