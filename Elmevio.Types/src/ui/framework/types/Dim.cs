/*
 * Represents an immutable pair of integer width and height with value equality. Any int is
 * accepted, negatives included. setW and setH build a new Dim rather than changing the receiver,
 * and the hash is computed once from both fields and cached.
 */
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Dim : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 68712;
		private int hash;
		private readonly int w;
		private readonly int h;
		private Dim(int w, int h)
		{
			hash = 0;
			this.w = w;
			this.h = h;
		}
		/// <summary>
		/// Accepts any pair of values with no range enforced, so a zero or negative size passes
		/// through unchanged.
		/// </summary>
		public static Dim create(int w, int h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			Dim o = new Dim(w, h);
			return o;
		}
		public virtual int getW()
		{
			int retval = w;
			return retval;
		}
		public virtual int getH()
		{
			int retval = h;
			return retval;
		}
		public virtual Dim setW(int w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Dim o = new Dim(w, h);
			return o;
		}
		public virtual Dim setH(int h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			Dim o = new Dim(w, h);
			return o;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is Dim && eq((Dim) obj);
			return result;
		}
		/// <summary>
		/// Two Dims are equal only when both width and height match, so 3x4 equals 3x4 but not 4x3.
		/// </summary>
		public virtual bool eq(Dim obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool result = eqW(this, obj) && eqH(this, obj);
			return result;
		}
		private static bool eqW(Dim o1, Dim o2)
		{
			int a = o1.getW();
			int b = o2.getW();
			bool result = a == b;
			return result;
		}
		private static bool eqH(Dim o1, Dim o2)
		{
			int a = o1.getH();
			int b = o2.getH();
			bool result = a == b;
			return result;
		}
		/// <summary>
		/// For w=3, h=4 this yields {w=3, h=4}.
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("w=");
			sb.append(getW());
			sb.append(", ");
			sb.append("h=");
			sb.append(getH());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}
		/// <summary>
		/// Each field gets its own offset before the XOR. A zero result is swapped for TYPE_HASH so
		/// that a zero in the hash field keeps meaning not computed.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= w + -874699481;
				h ^= this.h + -874699496;
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
