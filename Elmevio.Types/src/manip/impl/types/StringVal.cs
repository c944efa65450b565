/*
 * Wraps a single non-null string as an immutable value. create and setVal both reject null and
 * build a fresh instance. Equality, hashing and ToString all derive from that one string, so two
 * instances with the same text are equal and hash alike.
 */
using System;
using java.lang;
using com.ms.vjsharp.util;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.manip.impl.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class StringVal : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1814677808;

		/// <summary>
		/// Cached hash code. Zero means it has not been computed yet.
		/// </summary>
		private int hash;

		private readonly string val;

		////  Constructors  ////
		
		private StringVal(string val)
		{
			this.hash = 0;
			this.val = val;
		}

		////  Creators  ////
		
		public static elmevio.manip.impl.types.StringVal create(string val)
		{
			SchemaException.ensure(val == null ? false : true);
			elmevio.manip.impl.types.StringVal en = new elmevio.manip.impl.types.StringVal(val);
			return en;
		}

		////  Methods  ////
		
		public virtual string getVal()
		{
			string r = this.val;
			return r;
		}

		public virtual elmevio.manip.impl.types.StringVal setVal(string val)
		{
			// The receiver's current value plays no part, so the result is the same as calling
			// create(val).
			SchemaException.ensure(val == null ? false : true);
			elmevio.manip.impl.types.StringVal en = new elmevio.manip.impl.types.StringVal(val);
			return en;
		}

		public override bool Equals(object obj)
		{
			bool r;
			int flag;
			if ((!(obj is elmevio.manip.impl.types.StringVal)) || (!this.eq((elmevio.manip.impl.types.StringVal)obj)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		public virtual bool eq(elmevio.manip.impl.types.StringVal obj)
		{
			bool r;
			if (obj == null)
			{
				r = false;
			}
			else if ((object)this == (object)obj)
			{
				r = true;
			}
			else
			{
				r = StringVal.eqVal(this, obj);
			}
			return r;
		}

		private static bool eqVal(elmevio.manip.impl.types.StringVal o1, elmevio.manip.impl.types.StringVal o2)
		{
			string v1 = o1.getVal();
			string v2 = o2.getVal();
			bool r;
			int flag;
			// Two null strings count as equal. Otherwise the strings must match by string Equals,
			// an ordinal, case-sensitive comparison.
			if (v1 == null)
			{
				if (v2 != null)
				{
					flag = 0;
				}
				else
				{
					flag = 1;
				}
			}
			else if ((v2 == null) || (!(v1).Equals(v2)))
			{
				flag = 0;
			}
			else
			{
				flag = 1;
			}
			r = (flag != 0);
			return r;
		}

		public override string ToString()
		{
			StringBuffer v = new StringBuffer();
			// For val abc the result is {val=abc}.
			v.append("{");
			v.append("val=");
			v.append(this.getVal());
			v.append("}");
			string r = v.ToString();
			return r;
		}

		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				// TYPE_HASH is XORed with the string's hash plus a fixed offset. A zero result is
				// stored as TYPE_HASH, so the zero check keeps meaning "not computed".
				int v = TYPE_HASH;
				v = v ^ (StringImpl.hashCode(this.val) + 1227390929);
				this.hash = ((v != 0) ? v : TYPE_HASH);
			}
			return this.hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public new virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
