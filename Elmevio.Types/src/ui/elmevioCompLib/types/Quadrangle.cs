using System;

namespace elmevio.ui.elmevioCompLib.types 
{

	//TYPE CONSTRUCTOR FOR Quadrangle
	/// <generated/>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Quadrangle : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Immutable four-cornered shape holding eight doubles, two per corner, in the order tl,
		/// tr, br, bl. The constructor, eq, ToString and GetHashCode all follow that order, so a
		/// new corner must be added to each. TYPE_HASH seeds the hash and replaces a zero result.
		/// </summary>
		private const int TYPE_HASH = -589849656;
		/// <summary>
		/// Cached hash, where zero means not yet computed. Immutable fields make a race here
		/// harmless.
		/// </summary>
		private int hash;

		private readonly double x_tl;
		private readonly double y_tl;
		private readonly double x_tr;
		private readonly double y_tr;
		private readonly double x_br;
		private readonly double y_br;
		private readonly double x_bl;
		private readonly double y_bl;
		
		/// <summary>
		/// Private; instances come only from create or the setters.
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
			
			// Each check is on a constant true, so every double is accepted, NaN and infinities
			// included. No rule ties the corners to each other, so crossed or degenerate shapes
			// are stored as given.
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0020 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0020;
		}
		//GETTER AND SETTER METHODS FOR Quadrangle
		
		public virtual double getX_tl()
		{
			double out_0021 = x_tl;
			return out_0021;
		}
		
		public virtual double getY_tl()
		{
			double out_0022 = y_tl;
			return out_0022;
		}
		
		public virtual double getX_tr()
		{
			double out_0023 = x_tr;
			return out_0023;
		}
		
		public virtual double getY_tr()
		{
			double out_0024 = y_tr;
			return out_0024;
		}
		
		public virtual double getX_br()
		{
			double out_0025 = x_br;
			return out_0025;
		}
		
		public virtual double getY_br()
		{
			double out_0026 = y_br;
			return out_0026;
		}
		
		public virtual double getX_bl()
		{
			double out_0027 = x_bl;
			return out_0027;
		}
		
		public virtual double getY_bl()
		{
			double out_0028 = y_bl;
			return out_0028;
		}
		
		/// <summary>
		/// The parameter shadows the field of the same name. Only this coordinate takes the new
		/// value, and the other seven are read from this instance's fields. Renaming the parameter
		/// without updating the constructor call would silently keep the old value.
		/// </summary>
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_tl( double x_tl)
		{
			// Always passes: a coordinate has no range rule.
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0029 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0029;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_tl( double y_tl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0030 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0030;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_tr( double x_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0031 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0031;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_tr( double y_tr)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0032 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0032;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_br( double x_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0033 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0033;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_br( double y_br)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0034 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0034;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setX_bl( double x_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0035 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0035;
		}
		
		public virtual elmevio.ui.elmevioCompLib.types.Quadrangle setY_bl( double y_bl)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			elmevio.ui.elmevioCompLib.types.Quadrangle out_0036 = new elmevio.ui.elmevioCompLib.types.Quadrangle(x_tl, y_tl, x_tr, y_tr, x_br, y_br, x_bl, y_bl);
			return out_0036;
		}
		//EQ-METHOD FOR Quadrangle
		
		public override bool Equals( System.Object obj)
		{
			bool out_0037 = (obj is elmevio.ui.elmevioCompLib.types.Quadrangle) && eq((elmevio.ui.elmevioCompLib.types.Quadrangle)obj);
			return out_0037;
		}
		
		/// <summary>
		/// Coordinates are compared in the fixed corner order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq( elmevio.ui.elmevioCompLib.types.Quadrangle obj)
		{
			bool out_0038;
			
			if (obj == null)
			{
				//not equal
				out_0038 = false;
			}
			else
			{
				if ((object)this == (object)obj)
				{
					//equal because these two represent the same object
					out_0038 = true;
				}
				else
				{
					//check the fields
					out_0038 = eqX_tl(this, obj) && eqY_tl(this, obj) && eqX_tr(this, obj) && eqY_tr(this, obj) && eqX_br(this, obj) && eqY_br(this, obj) && eqX_bl(this, obj) && eqY_bl(this, obj);
				}
			}
			return out_0038;
		}
		
		private static bool eqX_tl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0037 = o1.getX_tl();
			double f_0038 = o2.getX_tl();
			// Plain == on doubles means 0.0 equals -0.0, and NaN never equals itself. A shape
			// holding NaN is unequal even to a field-by-field copy, and equals only itself through
			// the reference test in eq.
			bool out_0040 = f_0037 == f_0038;
			return out_0040;
		}
		
		private static bool eqY_tl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0039 = o1.getY_tl();
			double f_0040 = o2.getY_tl();
			bool out_0041 = f_0039 == f_0040;
			return out_0041;
		}
		
		private static bool eqX_tr( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0041 = o1.getX_tr();
			double f_0042 = o2.getX_tr();
			bool out_0042 = f_0041 == f_0042;
			return out_0042;
		}
		
		private static bool eqY_tr( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0043 = o1.getY_tr();
			double f_0044 = o2.getY_tr();
			bool out_0043 = f_0043 == f_0044;
			return out_0043;
		}
		
		private static bool eqX_br( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0045 = o1.getX_br();
			double f_0046 = o2.getX_br();
			bool out_0044 = f_0045 == f_0046;
			return out_0044;
		}
		
		private static bool eqY_br( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0047 = o1.getY_br();
			double f_0048 = o2.getY_br();
			bool out_0045 = f_0047 == f_0048;
			return out_0045;
		}
		
		private static bool eqX_bl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0049 = o1.getX_bl();
			double f_0050 = o2.getX_bl();
			bool out_0046 = f_0049 == f_0050;
			return out_0046;
		}
		
		private static bool eqY_bl( elmevio.ui.elmevioCompLib.types.Quadrangle o1, elmevio.ui.elmevioCompLib.types.Quadrangle o2)
		{
			double f_0051 = o1.getY_bl();
			double f_0052 = o2.getY_bl();
			bool out_0047 = f_0051 == f_0052;
			return out_0047;
		}
		//TOSTRING AND GETHASHCODE FOR Quadrangle
		
		public override System.String ToString()
		{
			// Coordinates print through StringBuffer.append(double) in the fixed corner order.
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
			
			System.String out_0048 = sb.ToString();
			return out_0048;
		}
		
		public override int GetHashCode()
		{
			// Zero is reserved for "not computed", so the store below never caches it.
			if (hash == 0)
			{
				int i = TYPE_HASH;
				// + binds tighter than ^, so the constant is added to the inner XOR before the sum
				// is folded into i. The scaled copy brings fractional digits into integer range:
				// x_tl = 0.5 gives 0.5 * -2147483648.0 = -1073741824.0. Sums wrap in the default
				// unchecked context.
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_tl * -2147483648.0))  + -605528849;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_tl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_tl * -2147483648.0))  + -605499058;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_tr * -2147483648.0))  + -605528843;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_tr) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_tr * -2147483648.0))  + -605499052;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_br * -2147483648.0))  + -605529401;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_br) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_br * -2147483648.0))  + -605499610;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(x_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(x_bl * -2147483648.0))  + -605529407;
				i = i ^ (com.ms.vjsharp.util.Utilities.doubleToInt(y_bl) ^ com.ms.vjsharp.util.Utilities.doubleToInt(y_bl * -2147483648.0))  + -605499616;
				// A zero result is replaced by TYPE_HASH so the cache never looks uncomputed.
				this.hash = i != 0 ? i : TYPE_HASH;
			}
			return hash;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions(@"1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			// ObjectImpl.clone runs first, so an exception it raises, declared as
			// CloneNotSupportedException, prevents the shallow copy.
			com.ms.vjsharp.lang.ObjectImpl.clone((object)this);
			System.Object out_0049 =  base.MemberwiseClone();
			return out_0049;
		}
	}
}
