/*
 * Holds one character's metrics as an immutable value: an int c, optional wx, wy, n and box b, and
 * a required ligature list l. create checks that l is present, and each setter returns a modified
 * copy, leaving the receiver unchanged. Equality and hashing treat null optional fields as a value
 * of their own. The nested AFMBox and AFMLigatures are compared with their own eq methods and
 * hashed with their own GetHashCode.
 */
namespace elmevio.pdfgenerator.types
{
	using System;
	using com.ms.vjsharp.cor;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using Integer = java.lang.Integer;
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AFMCharMetric : ImmObject
	{
		private const int TYPE_HASH = 296393614;
		/// <summary>
		/// Lazily computed hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		private readonly int c;
		/// <summary>
		/// Null when the width is absent; the same holds for wy, n and b, which the tryGet
		/// accessors may return as null.
		/// </summary>
		private readonly Integer wx;
		private readonly Integer wy;
		private readonly String n;
		private readonly AFMBox b;
		private readonly AFMLigatures l;
		private AFMCharMetric(int c, Integer wx, Integer wy, String n, AFMBox b, AFMLigatures l)
		{
			this.hash = 0;
			this.c = c;
			this.wx = wx;
			this.wy = wy;
			this.n = n;
			this.b = b;
			this.l = l;
		}

		/// <summary>
		/// The OrNull parameters may be null; only l is required, and passing null for it fails the
		/// ensure check before any object is built.
		/// </summary>
		public static AFMCharMetric create(int c, Integer wxOrNull, Integer wyOrNull, String nOrNull, AFMBox bOrNull, AFMLigatures l)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(l != null);
			AFMCharMetric that = new AFMCharMetric(c, wxOrNull, wyOrNull, nOrNull, bOrNull, l);
			return that;
		}
	
		public virtual int getC()
		{
			int res = this.c;
			return res;
		}

		/// <summary>
		/// May return null, so callers must check before unboxing or using the value.
		/// </summary>
		public virtual Integer tryGetWx()
		{
			Integer res = this.wx;
			return res;
		}

		public virtual Integer tryGetWy()
		{
			Integer res = this.wy;
			return res;
		}

		public virtual String tryGetN()
		{
			String res = this.n;
			return res;
		}

		public virtual AFMBox tryGetB()
		{
			AFMBox res = this.b;
			return res;
		}

		public virtual AFMLigatures getL()
		{
			AFMLigatures res = this.l;
			return res;
		}

		public virtual AFMCharMetric setC(int c)
		{
			SchemaException.ensure(true);
			AFMCharMetric that = new AFMCharMetric(c, this.wx, this.wy, this.n, this.b, this.l);
			return that;
		}

		/// <summary>
		/// No null check here, because wx is optional; passing null clears the width in the
		/// returned copy.
		/// </summary>
		public virtual AFMCharMetric setWx(Integer wxOrNull)
		{
			AFMCharMetric that = new AFMCharMetric(this.c, wxOrNull, this.wy, this.n, this.b, this.l);
			return that;
		}

		public virtual AFMCharMetric setWy(Integer wyOrNull)
		{
			AFMCharMetric that = new AFMCharMetric(this.c, this.wx, wyOrNull, this.n, this.b, this.l);
			return that;
		}

		public virtual AFMCharMetric setN(String nOrNull)
		{
			AFMCharMetric that = new AFMCharMetric(this.c, this.wx, this.wy, nOrNull, this.b, this.l);
			return that;
		}

		public virtual AFMCharMetric setB(AFMBox bOrNull)
		{
			AFMCharMetric that = new AFMCharMetric(this.c, this.wx, this.wy, this.n, bOrNull, this.l);
			return that;
		}

		/// <summary>
		/// Unlike the optional setters, this one rejects null, which keeps the invariant from
		/// create that l is always set.
		/// </summary>
		public virtual AFMCharMetric setL(AFMLigatures l)
		{
			SchemaException.ensure(l != null);
			AFMCharMetric that = new AFMCharMetric(this.c, this.wx, this.wy, this.n, this.b, l);
			return that;
		}

		public override bool Equals(Object obj)
		{
			bool res = obj is AFMCharMetric && this.eq((AFMCharMetric)obj);
			return res;
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise all six fields
		/// must match, checked in declaration order and stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(AFMCharMetric obj)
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
				res = eqC(this, obj) && eqWx(this, obj) && eqWy(this, obj) && eqN(this, obj) && eqB(this, obj) && eqL(this, obj);
			}

			return res;
		}

		private static bool eqC(AFMCharMetric o1, AFMCharMetric o2)
		{
			int p = o1.getC();
			int q = o2.getC();
			bool res = p == q;
			return res;
		}

		/// <summary>
		/// Null-aware comparison: two nulls are equal, null against a value is unequal, and two
		/// values are compared with Equals. For example, wx null vs null gives true, and null vs
		/// 500 gives false.
		/// </summary>
		private static bool eqWx(AFMCharMetric o1, AFMCharMetric o2)
		{
			Integer p = o1.tryGetWx();
			Integer q = o2.tryGetWx();
			bool res = p == null ? q == null : q != null && p.Equals(q);
			return res;
		}

		private static bool eqWy(AFMCharMetric o1, AFMCharMetric o2)
		{
			Integer p = o1.tryGetWy();
			Integer q = o2.tryGetWy();
			bool res = p == null ? q == null : q != null && p.Equals(q);
			return res;
		}

		private static bool eqN(AFMCharMetric o1, AFMCharMetric o2)
		{
			String p = o1.tryGetN();
			String q = o2.tryGetN();
			bool res = p == null ? q == null : q != null && com.ms.vjsharp.lang.StringImpl.equals(p, q);
			return res;
		}

		/// <summary>
		/// Delegates to AFMBox.eq, so boxes are compared by their coordinates, not by reference.
		/// </summary>
		private static bool eqB(AFMCharMetric o1, AFMCharMetric o2)
		{
			AFMBox p = o1.tryGetB();
			AFMBox q = o2.tryGetB();
			bool res = p == null ? q == null : q != null && p.eq(q);
			return res;
		}

		private static bool eqL(AFMCharMetric o1, AFMCharMetric o2)
		{
			AFMLigatures p = o1.getL();
			AFMLigatures q = o2.getL();
			bool res = p == null ? q == null : q != null && p.eq(q);
			return res;
		}

		/// <summary>
		/// Absent optional fields print as the text null, e.g. "{c=65, wx=null, wy=null, n=A,
		/// b=null, l=...}", where l is shown through its own ToString.
		/// </summary>
		public override string ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("{");
			buf.Append("c=");
			buf.Append(this.getC());
			buf.Append(", ");
			buf.Append("wx=");
			buf.Append((Object)this.tryGetWx() ?? "null");
			buf.Append(", ");
			buf.Append("wy=");
			buf.Append((Object)this.tryGetWy() ?? "null");
			buf.Append(", ");
			buf.Append("n=");
			buf.Append(this.tryGetN() ?? "null");
			buf.Append(", ");
			buf.Append("b=");
			buf.Append((Object)this.tryGetB() ?? "null");
			buf.Append(", ");
			buf.Append("l=");
			buf.Append(this.getL());
			buf.Append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>
		/// A null optional field contributes only its offset constant, so a null field and a value
		/// whose hash is 0 add the same amount. l is dereferenced directly because create and setL
		/// never let it be null.
		/// </summary>
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				h = h ^ (this.c + -874699501);
				h = h ^ ((this.wx != null ? this.wx.GetHashCode() + -1345880015 : -1345880015));
				h = h ^ ((this.wy != null ? this.wy.GetHashCode() + -1345880014 : -1345880014));
				h = h ^ ((this.n != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.n) + -874699490 : -874699490));
				h = h ^ ((this.b != null ? this.b.GetHashCode() + -874699502 : -874699502));
				h = h ^ (this.l.GetHashCode() + -874699492);
				this.hash = h != 0 ? h : TYPE_HASH;
			}

			return this.hash;
		}

		/// <summary>
		/// Shallow copy: the clone shares the nested box, the ligature list and the cached hash
		/// with the original.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	} // end of class: AFMCharMetric
} // end of namespace: elmevio.pdfgenerator.types
