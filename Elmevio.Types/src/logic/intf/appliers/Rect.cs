using System;

namespace elmevio.logic.intf.appliers
{
	using System;
	using StringBuffer = java.lang.StringBuffer;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	
	/// <summary> A Record-based type definition for 'Rect'.<p>
	/// 
	/// This class has entirely private constructors. 
	/// Instances of this class can only be created via 
	/// calls to the <tt>create(..)</tt> method!
	/// </summary>
	///
	/// <seealso cref='Rect.create(int, int, int, int)'/>

public class Rect : ImmObject
	{
		/// <summary>Member variable and method for gaining fast equals() and hashCode() </summary>	
		static private readonly int TYPE_HASH = 2543108;
		private int hash = 0;
		
		private readonly int x;
		private readonly int y;
		private readonly int w;
		private readonly int h;
		
		/// <summary>Constructor of a new Rect instance.
		/// To create a new instance, the create method should be used! </summary>
		///
		/// <seealso cref='Rect.create(int, int, int, int)'/>	
		///
		private Rect(int x, int y, int w, int h)
		{
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}
		
		/// <summary>Factory method for a new Rect instance.</summary>		
		///
		/// <param name='x'> a value of type 'int' </param>		
		/// <param name='y'> a value of type 'int' </param>		
		/// <param name='w'> a value of type 'int' </param>		
		/// <param name='h'> a value of type 'int' </param>		
		///
		public static Rect create(int x, int y, int w, int h)
		{
			// None of these checks depend on the arguments. Any position and negative widths or
			// heights are accepted.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		
		/// <summary>Reader method for the 'x' field of this Record.</summary>
		///
		public virtual int getX()
		{
			return x;
		}
		/// <summary>Reader method for the 'y' field of this Record.</summary>
		///
		public virtual int getY()
		{
			return y;
		}
		/// <summary>Reader method for the 'w' field of this Record.</summary>
		///
		public virtual int getW()
		{
			return w;
		}
		/// <summary>Reader method for the 'h' field of this Record.</summary>
		///
		public virtual int getH()
		{
			return h;
		}
		
		
		
		/// <summary>Wither method for the 'x' field of this Record.</summary>
		///
		public virtual Rect setX(int x)
		{
			SchemaException.ensure(true);
			// Returns a new Rect; the receiver keeps its old x.
			return new Rect(x, y, w, h);
		}
		
		/// <summary>Wither method for the 'y' field of this Record.</summary>
		///
		public virtual Rect setY(int y)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		/// <summary>Wither method for the 'w' field of this Record.</summary>
		///
		public virtual Rect setW(int w)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		/// <summary>Wither method for the 'h' field of this Record.</summary>
		///
		public virtual Rect setH(int h)
		{
			SchemaException.ensure(true);
			return new Rect(x, y, w, h);
		}
		
		
		/// <seealso cref='Object.Equals(object)'/>
		public override bool Equals(Object obj)
		{
			return obj is Rect && eq((Rect) obj);
		}
		/// <seealso cref='ImmObject.eq(ImmObject)'/>
		public virtual bool eq(Rect obj)
		{
			if (obj == null)
				return false;
			if (this == obj)
				return true;
			// All four fields must match, so a rectangle of the same size at another position is
			// unequal.
			return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
		}
		
		private static bool eqX(Rect o1, Rect o2)
		{
			int x1 = o1.getX();
			int x2 = o2.getX();
			return x1 == x2;
		}
		private static bool eqY(Rect o1, Rect o2)
		{
			int x1 = o1.getY();
			int x2 = o2.getY();
			return x1 == x2;
		}
		private static bool eqW(Rect o1, Rect o2)
		{
			int x1 = o1.getW();
			int x2 = o2.getW();
			return x1 == x2;
		}
		private static bool eqH(Rect o1, Rect o2)
		{
			int x1 = o1.getH();
			int x2 = o2.getH();
			return x1 == x2;
		}
		
		/// <seealso cref='Object.ToString()'/>
		public override String ToString()
		{
			StringBuffer buf = new StringBuffer();
			buf.append("{");
			buf.append("x").append("=").append(getX()).append(", ");
			buf.append("y").append("=").append(getY()).append(", ");
			buf.append("w").append("=").append(getW()).append(", ");
			buf.append("h").append("=").append(getH());
			buf.append("}");
			return buf.ToString();
		}
		
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		/// <seealso cref='Object.GetHashCode()'/>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				// The local h shadows the field h, so the height has to be read as this.h below.
				int h = TYPE_HASH;
				// Each field gets its own offset before the XOR. For example, x = 874699480 makes
				// this term 0 and leaves h unchanged.
				h ^= x + - 874699480;
				h ^= y + - 874699479;
				h ^= w + - 874699481;
				// Without "this.", the local would be combined with itself instead of with the
				// height.
				h ^= this.h + - 874699496;
				// A result of 0 is stored as TYPE_HASH, which keeps 0 as the "not computed"
				// marker.
				hash = h == 0?TYPE_HASH:h;
			}
			return hash;
		}
	}
}
