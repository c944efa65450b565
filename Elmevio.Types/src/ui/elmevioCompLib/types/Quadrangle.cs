/*
 * Holds an immutable four-corner shape as eight doubles: one x and one y for each corner named by
 * the tl, tr, br and bl suffixes. create and the set methods are the only ways to build one. Each
 * set method returns a new instance with one coordinate replaced, copying the other seven from the
 * receiver. eq compares all eight coordinates with double ==. GetHashCode folds them into a hash
 * that is computed on first use and cached in the hash field. The code places no condition on the
 * coordinate values or on how the corners relate to each other.
 */
using System;

namespace elmevio.ui.elmevioCompLib.types 
{

	//TYPE CONSTRUCTOR FOR Quadrangle
	/// <generated/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Quadrangle : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Hash seed, and the value stored when the mixed hash is 0, so the cache never holds 0.
		/// </summary>
		private const int TYPE_HASH = -589849656;
		/// <summary>
		/// Zero until GetHashCode first runs; it is the only field that changes after construction.
		/// </summary>
		private int hash;

		/// <summary>
		/// Coordinates are kept in tl, tr, br, bl order, the same order used by the constructor,
		/// create, eq, ToString and GetHashCode.
		/// </summary>
		private readonly double x_tl;
		private readonly double y_tl;
		private readonly double x_tr;
		private readonly double y_tr;
		private readonly double x_br;
		private readonly double y_br;
		private readonly double x_bl;
		private readonly double y_bl;
		
		/// <summary>
		/// Private. Argument order matters here, because all eight parameters are doubles and a
		/// swapped pair would still compile.
		/// </summary>
		private Quadrangle( double x_tl, double y_tl, double x_tr, double y_tr, double x_br, double y_br, double x_bl, double y_bl)
		{
			this.hash = 0;
			this.x_tl = x_tl;
			this.y_tl = y_tl;
			this.x_tr = x_tr;
			this.y_tr = y_tr;
			this.x_br = x_br;
			this.y_br = y_br;
			this.x_bl = x_bl;
			this.y_bl = y_bl;
		}

		public static elmevio.ui.elmevioCompLib.types.Quadrangle create( double x_tl, double y_tl, double x_tr, double y_tr, double x_br, double y_br, double x_bl, double y_bl)
		{
			
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			
			// Builds the instance directly from the eight arguments in corner order, with hash
			// starting at 0.
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		//GETTER AND SETTER METHODS FOR Quadrangle
		
		public virtual double getX_tl()
		{
			double result = x_tl;
			return result;
		}
		
		public virtual double getY_tl()
		{
			double result = y_tl;
			return result;
		}
		
		public virtual double getX_tr()
		{
			double result = x_tr;
			return result;
		}
		
		public virtual double getY_tr()
		{
			double result = y_tr;
			return result;
		}
		
		public virtual double getX_br()
		{
			double result = x_br;
			return result;
		}
		
		public virtual double getY_br()
		{
			double result = y_br;
			return result;
		}
		
		public virtual double getX_bl()
		{
			double result = x_bl;
			return result;
		}
		
		public virtual double getY_bl()
		{
			double result = y_bl;
			return result;
		}
		
		/// <summary>
		/// The parameter shadows the field, so the new value goes into the x_tl slot while the
		/// other seven come from this instance's fields; the receiver is unchanged.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_tl( double x_tl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		/// <summary>
		/// Same pattern: only y_tl comes from the argument. For example, setY_tl(5) on a quadrangle
		/// with y_tl 1 yields a new one with y_tl 5, while the old one stays at 1.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_tl( double y_tl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_tr( double x_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_tr( double y_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		/// <summary>
		/// Renaming any of these parameters would make the constructor call read the field instead,
		/// returning an unchanged copy without a compile error.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_br( double x_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_br( double y_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_bl( double x_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		
		/// <summary>
		/// Last of the eight setters; like the others, it relies on the parameter name matching the
		/// field it replaces.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_bl( double y_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle result = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return result;
		}
		//EQ-METHOD FOR Quadrangle
		
		public override bool Equals( System.Object obj)
		{
			// The type test comes first, so null or another type is unequal and the cast cannot
			// fail.
			bool result = (obj is elmevio.ui.elmevioCompLib.types.Quadrangle) && eq((elmevio.ui.elmevioCompLib.types.Quadrangle)obj);
			return result;
		}
		
		public virtual bool eq( elmevio.ui.elmevioCompLib.types.Quadrangle obj)
		{
			bool result;
			
			if (obj == null)
			{
				//not equal
				result = false;
			}
			else
			{
				// The same-instance check comes before the fields. This also makes an instance
				// equal to itself when a coordinate is NaN, which the == helpers alone would
				// reject.
				if ((object)this == (object)obj)
				{
					//equal because these two represent the same object
					result = true;
				}
				else
				{
					//check the fields
					result = eqX_tl(this, obj) && eqY_tl(this, obj) && eqX_tr(this, obj) && eqY_tr(this, obj) && eqX_br(this, obj) && eqY_br(this, obj) && eqX_bl(this, obj) && eqY_bl(this, obj);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Exact double comparison: 0.0 and -0.0 count as equal, NaN never equals anything, and
		/// values that differ only by rounding are unequal. The other seven helpers behave the same
		/// way.
		/// </summary>
		private static bool eqX_tl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getX_tl();
			double v2 = o2.getX_tl();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqY_tl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getY_tl();
			double v2 = o2.getY_tl();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqX_tr( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getX_tr();
			double v2 = o2.getX_tr();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqY_tr( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getY_tr();
			double v2 = o2.getY_tr();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqX_br( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getX_br();
			double v2 = o2.getX_br();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqY_br( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getY_br();
			double v2 = o2.getY_br();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqX_bl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getX_bl();
			double v2 = o2.getX_bl();
			bool result = v1 == v2;
			return result;
		}
		
		private static bool eqY_bl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double v1 = o1.getY_bl();
			double v2 = o2.getY_bl();
			bool result = v1 == v2;
			return result;
		}
		//TOSTRING AND GETHASHCODE FOR Quadrangle
		
		public override System.String ToString()
		{
			// Output has the form {x_tl=..., y_tl=..., ...} with the coordinates in corner order;
			// each double goes through StringBuffer.append(double).
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("x_tl=");
			sb.append(getX_tl());
			sb.append(", ");
			sb.append("y_tl=");
			sb.append(getY_tl());
			sb.append(", ");
			sb.append("x_tr=");
			sb.append(getX_tr());
			sb.append(", ");
			sb.append("y_tr=");
			sb.append(getY_tr());
			sb.append(", ");
			sb.append("x_br=");
			sb.append(getX_br());
			sb.append(", ");
			sb.append("y_br=");
			sb.append(getY_br());
			sb.append(", ");
			sb.append("x_bl=");
			sb.append(getX_bl());
			sb.append(", ");
			sb.append("y_bl=");
			sb.append(getY_bl());
			sb.append("}");
			
			System.String result = sb.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			// The hash is computed once per instance; the fields are readonly, so the cached value
			// stays correct.
			if (hash == 0)
			{
				int i = TYPE_HASH;
				// For each coordinate, doubleToInt of the value and of the value times the
				// constant are XORed, and the per-field constant is added before the XOR into i.
				// Because + binds tighter than ^, each step is i ^ ((a ^ b) + c).
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_tl * -2147483648.0))  + -605528849;
				// Each coordinate has its own added constant, so the same value in different slots
				// contributes differently.
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_tl * -2147483648.0))  + -605499058;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_tr * -2147483648.0))  + -605528843;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_tr * -2147483648.0))  + -605499052;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_br * -2147483648.0))  + -605529401;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_br * -2147483648.0))  + -605499610;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_bl * -2147483648.0))  + -605529407;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_bl * -2147483648.0))  + -605499616;
				// A result of 0 is replaced by TYPE_HASH, so 0 keeps meaning not computed.
				this.hash = i != 0 ? i : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy of all fields, including any cached hash, which stays valid because the
			// copy has the same coordinates.
			System.Object result =  base.MemberwiseClone();
			return result;
		}
	}
}
