using java.lang;
using elmevio.reportschema.document;
using schema.runtime.err;
using elmevio.reportschema.selAndPtrs;
using schema.runtime;
using schema.runtime.datatypes;
using elmevio.logic.intf;
using java.util;
using System.Runtime.CompilerServices;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;

namespace elmevio.logic.intf.types
{
	/// <summary>
	/// Immutable colour triple. Setters return a new instance with one component replaced.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RGBColor : ImmObject
	{
		private const int TYPE_HASH = 1719592630;
		/// <summary>
		/// Hash cache, where 0 means "not yet computed".
		/// </summary>
		private int hash;

		private readonly int r;
		private readonly int g;
		private readonly int b;

		/// <summary>Constructor.</summary>
		private RGBColor(int r, int g, int b)
		{
			hash = 0;
			this.r = r;
			this.g = g;
			this.b = b;
		}

		/// <summary>Create an instance of this type.</summary>
		public static RGBColor create(int r, int g, int b)
		{
			// There is no range check: any int, including negatives or values above 255, is stored
			// as given.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			RGBColor res = new RGBColor(r, g, b);
			return res;
		}

		/// <summary>Getter for field r.</summary>
		public virtual int getR()
		{
			int res = r;
			return res;
		}

		/// <summary>Getter for field g.</summary>
		public virtual int getG()
		{
			int res = g;
			return res;
		}

		/// <summary>Getter for field b.</summary>
		public virtual int getB()
		{
			int res = b;
			return res;
		}

		/// <summary>Setter for field r.</summary>
		public virtual RGBColor setR(int r)
		{
			SchemaException.ensure(true);
			RGBColor res = new RGBColor(r, g, b);
			return res;
		}

		/// <summary>Setter for field g.</summary>
		public virtual RGBColor setG(int g)
		{
			SchemaException.ensure(true);
			RGBColor res = new RGBColor(r, g, b);
			return res;
		}

		/// <summary>Setter for field b.</summary>
		public virtual RGBColor setB(int b)
		{
			SchemaException.ensure(true);
			RGBColor res = new RGBColor(r, g, b);
			return res;
		}

		public override System.Boolean Equals(System.Object obj)
		{
			System.Boolean res = (obj is RGBColor) && eq((RGBColor) obj);
			return res;
		}

		/// <summary>Check for equality.</summary>
		public virtual System.Boolean eq(RGBColor obj)
		{
			System.Boolean res;
			if (((object) obj) == null)
				res = false;
			else if (((object) this) == ((object) obj))
				res = true;
			else
				res = eqR(this, obj) && eqG(this, obj) && eqB(this, obj);
			return res;
		}

		/// <summary>Check field r for equality.</summary>
		private static System.Boolean eqR(RGBColor o1, RGBColor o2)
		{
			int f1 = o1.getR();
			int f2 = o2.getR();
			System.Boolean res = f1 == f2;
			return res;
		}

		/// <summary>Check field g for equality.</summary>
		private static System.Boolean eqG(RGBColor o1, RGBColor o2)
		{
			int f1 = o1.getG();
			int f2 = o2.getG();
			System.Boolean res = f1 == f2;
			return res;
		}

		/// <summary>Check field b for equality.</summary>
		private static System.Boolean eqB(RGBColor o1, RGBColor o2)
		{
			int f1 = o1.getB();
			int f2 = o2.getB();
			System.Boolean res = f1 == f2;
			return res;
		}

		public override System.String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("r=");
			buf.append(getR());
			buf.append(", ");
			buf.append("g=");
			buf.append(getG());
			buf.append(", ");
			buf.append("b=");
			buf.append(getB());
			buf.append("}");
			string res = buf.ToString();
			return res;
		}

		/// <summary>Implementation of <code>hashCode</code> for immutable structural
		/// data.  The hash value is computed once and then cached for
		/// future use.  The hash caching works as long as all immutables are
		/// constructed via the <code>create*</code> methods.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// Each component has its own offset, so the hash is not symmetric in r, g and b
				// the way a plain r^g^b would be.
				h ^= r + (- 874699486);
				h ^= g + (- 874699497);
				h ^= b + (- 874699502);
				// A computed 0 is replaced by TYPE_HASH so the cache test above stays meaningful.
				hash = (h != 0)?h:TYPE_HASH;
			}
			return hash;
		}

		/// <summary>Shallow copying.</summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// The shallow copy carries over r, g, b and the cached hash unchanged.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
