/*
 * Holds an immutable rectangle as four doubles x, y, w and h. create builds it, and each set
 * method returns a copy with one value replaced. eq compares all four values with ==, and
 * GetHashCode caches a hash of the four values. No condition is placed on the values, so a
 * negative w or h is kept as given.
 */
using System;

namespace elmevio.ui.elmevioCompLib.types 
{
	//TYPE CONSTRUCTOR FOR Rect
	/// <generated/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rect : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the cached hash, and the value stored when the mixed hash is zero.
		/// </summary>
		private const int TYPE_HASH = 2543108;
		private int hash;

		private readonly double x;
		private readonly double y;
		private readonly double w;
		private readonly double h;
		
		/// <summary>
		/// Private, so instances come only from create and the set methods.
		/// </summary>
		private Rect( double x, double y, double w, double h)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

		public static elmevio.ui.elmevioCompLib.types.Rect create( double x, double y, double w, double h)
		{
			
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Rect result = new elmevio.ui.elmevioCompLib.types.Rect(x, y, w, h);
			return result;
		}
		//GETTER AND SETTER METHODS FOR Rect
		
		public virtual double getX()
		{
			double result = x;
			return result;
		}
		
		public virtual double getY()
		{
			double result = y;
			return result;
		}
		
		public virtual double getW()
		{
			double result = w;
			return result;
		}
		
		public virtual double getH()
		{
			double result = h;
			return result;
		}
		
		/// <summary>
		/// The parameter shadows the field, so the constructor receives the new x and the current
		/// y, w and h. For example, setX(3) on {x=1, y=2, w=4, h=5} gives {x=3, y=2, w=4, h=5}.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Rect setX( double x)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Rect result = new elmevio.ui.elmevioCompLib.types.Rect(x, y, w, h);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Rect setY( double y)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Rect result = new elmevio.ui.elmevioCompLib.types.Rect(x, y, w, h);
			return result;
		}
		
		/// <summary>
		/// Same shadowing pattern as setX; renaming the parameter would make the call pass the old
		/// field value.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Rect setW( double w)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Rect result = new elmevio.ui.elmevioCompLib.types.Rect(x, y, w, h);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Rect setH( double h)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Rect result = new elmevio.ui.elmevioCompLib.types.Rect(x, y, w, h);
			return result;
		}
		//EQ-METHOD FOR Rect
		
		public override bool Equals( System.Object obj)
		{
			bool result = (obj is elmevio.ui.elmevioCompLib.types.Rect) && eq((elmevio.ui.elmevioCompLib.types.Rect)obj);
			return result;
		}
		
		public virtual bool eq( elmevio.ui.elmevioCompLib.types.Rect obj)
		{
			bool result;
			
			if (obj == null)
			{
				//not equal
				result = false;
			}
			else
			{
				// The same-instance check comes first, so a Rect holding a NaN still equals
				// itself, which the field helpers alone would reject.
				if ((object)this == (object)obj)
				{
					//equal because these two represent the same object
					result = true;
				}
				else
				{
					//check the fields
					result = eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Exact == comparison, so values that differ only by rounding make two rects unequal.
		/// </summary>
		private static bool eqX( elmevio.ui.elmevioCompLib.types.Rect o1, elmevio.ui.elmevioCompLib.types.Rect o2)
		{
			double v1 = o1.getX();
			double v2 = o2.getX();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqY( elmevio.ui.elmevioCompLib.types.Rect o1, elmevio.ui.elmevioCompLib.types.Rect o2)
		{
			double v1 = o1.getY();
			double v2 = o2.getY();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqW( elmevio.ui.elmevioCompLib.types.Rect o1, elmevio.ui.elmevioCompLib.types.Rect o2)
		{
			double v1 = o1.getW();
			double v2 = o2.getW();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqH( elmevio.ui.elmevioCompLib.types.Rect o1, elmevio.ui.elmevioCompLib.types.Rect o2)
		{
			double v1 = o1.getH();
			double v2 = o2.getH();
			bool result = v1 == v2;
			return result;
		}
		//TOSTRING AND GETHASHCODE FOR Rect
		
		public override System.String ToString()
		{
			// Writes {x=..., y=..., w=..., h=...} in field order.
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("x=");
			sb.append(getX());
			sb.append(", ");
			sb.append("y=");
			sb.append(getY());
			sb.append(", ");
			sb.append("w=");
			sb.append(getW());
			sb.append(", ");
			sb.append("h=");
			sb.append(getH());
			sb.append("}");
			
			System.String result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int i = TYPE_HASH;
				// Each step is i ^ ((doubleToInt(v) ^ doubleToInt(v * constant)) + fieldConstant),
				// because + binds tighter than ^.
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x * -2147483648.0))  + -874699480;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y * -2147483648.0))  + -874699479;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(w) ^ com.ms.vjsharp.util.Utilities.doubleToInt(w * -2147483648.0))  + -874699481;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(h) ^ com.ms.vjsharp.util.Utilities.doubleToInt(h * -2147483648.0))  + -874699496;
				// Zero is replaced by TYPE_HASH, so the hash == 0 check keeps meaning not
				// computed.
				this.hash = i != 0 ? i : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result =  base.MemberwiseClone();
			return result;
		}
	}
}
