/*
 * Holds an immutable box of four int coordinates (llx, lly, urx, ury). create and every setter
 * build a fresh AFMBox instead of changing the receiver, so callers must keep the returned
 * instance. Equality compares the four coordinates one by one. GetHashCode mixes them into a value
 * that is computed once and then cached in the hash field.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMBox : ImmObject
	{
		private const int TYPE_HASH = 1927902179;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; GetHashCode therefore never stores 0.
		/// </summary>
		private int hash;
		private readonly int llx;
		private readonly int lly;
		private readonly int urx;
		private readonly int ury;
		private AFMBox(int llx, int lly, int urx, int ury)
		{
			this.hash = 0;
			this.llx = llx;
			this.lly = lly;
			this.urx = urx;
			this.ury = ury;
		}

		/// <summary>
		/// The constructor is private, so every instance comes from here or from a setter's copy.
		/// Any int is accepted for each coordinate, and nothing enforces that lower values stay
		/// below upper ones.
		/// </summary>
		public static AFMBox create(int llx, int lly, int urx, int ury)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			AFMBox that = new AFMBox(llx, lly, urx, ury);
			return that;
		}

		public virtual int getLlx()
		{
			int res = this.llx;
			return res;
		}

		public virtual int getLly()
		{
			int res = this.lly;
			return res;
		}

		public virtual int getUrx()
		{
			int res = this.urx;
			return res;
		}

		public virtual int getUry()
		{
			int res = this.ury;
			return res;
		}

		/// <summary>
		/// Returns a new box with llx replaced and the other three coordinates copied; the receiver
		/// stays unchanged, so discarding the result has no effect. The other three setters follow
		/// the same pattern.
		/// </summary>
		public virtual AFMBox setLlx(int llx)
		{
			SchemaException.ensure(true);
			AFMBox that = new AFMBox(llx, this.lly, this.urx, this.ury);
			return that;
		}

		public virtual AFMBox setLly(int lly)
		{
			SchemaException.ensure(true);
			AFMBox that = new AFMBox(this.llx, lly, this.urx, this.ury);
			return that;
		}

		public virtual AFMBox setUrx(int urx)
		{
			SchemaException.ensure(true);
			AFMBox that = new AFMBox(this.llx, this.lly, urx, this.ury);
			return that;
		}

		public virtual AFMBox setUry(int ury)
		{
			SchemaException.ensure(true);
			AFMBox that = new AFMBox(this.llx, this.lly, this.urx, ury);
			return that;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMBox && this.eq((AFMBox)obj);
			return res;
		}

		/// <summary>
		/// Null gives false and the same reference gives true without field checks; otherwise all
		/// four coordinates must match, and &amp;&amp; stops at the first difference.
		/// </summary>
		public virtual bool eq(AFMBox obj)
		{
			bool res;
			if (obj == null)
			{
				res = false;
			}
			else if (this == obj)
			{
				res = true;
			}
			else
			{
				res = eqLlx(this, obj) && eqLly(this, obj) && eqUrx(this, obj) && eqUry(this, obj);
			}

			return res;
		}

		private static bool eqLlx(AFMBox o1, AFMBox o2)
		{
			int p = o1.getLlx();
			int q = o2.getLlx();
			bool res = p == q;
			return res;
		}

		private static bool eqLly(AFMBox o1, AFMBox o2)
		{
			int p = o1.getLly();
			int q = o2.getLly();
			bool res = p == q;
			return res;
		}

		private static bool eqUrx(AFMBox o1, AFMBox o2)
		{
			int p = o1.getUrx();
			int q = o2.getUrx();
			bool res = p == q;
			return res;
		}

		private static bool eqUry(AFMBox o1, AFMBox o2)
		{
			int p = o1.getUry();
			int q = o2.getUry();
			bool res = p == q;
			return res;
		}

		/// <summary>
		/// A box created with (0, 0, 10, 20) prints as "{llx=0, lly=0, urx=10, ury=20}".
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("llx=");
			buf.Append(this.getLlx());
			buf.Append(", ");
			buf.Append("lly=");
			buf.Append(this.getLly());
			buf.Append(", ");
			buf.Append("urx=");
			buf.Append(this.getUrx());
			buf.Append(", ");
			buf.Append("ury=");
			buf.Append(this.getUry());
			buf.Append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>
		/// Starts from TYPE_HASH and XORs in each coordinate plus a per-field offset, so equal
		/// boxes hash alike. If the mix comes out as 0, TYPE_HASH is stored instead so that the
		/// cache test still treats the hash as computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (this.llx + 1227381672);
				h = h ^ (this.lly + 1227381673);
				h = h ^ (this.urx + 1227390507);
				h = h ^ (this.ury + 1227390508);
				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}

		/// <summary>
		/// The base call makes a shallow copy, so the clone carries the same coordinates and cached
		/// hash; the attribute lists CloneNotSupportedException as a possible throw.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	} // end of class: AFMBox
} // end of namespace: elmevio.pdfgenerator.types
