/*
 * Describes a rectangle as four immutable long values x, y, w and h, with copy-on-write setters,
 * field-by-field equality and a text form. Each set method returns a new Rect with one coordinate
 * replaced, so r.setW(100) leaves r unchanged. create and the setters accept any long values,
 * because all their ensure checks are the constant true.
 */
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
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Rect : ImmObject
	{
		public virtual long getX()
		{
			long result = this.x;
			return result;
		}

		public virtual long getY()
		{
			long result = this.y;
			return result;
		}

		public virtual long getW()
		{
			long result = this.w;
			return result;
		}

		public virtual long getH()
		{
			long result = this.h;
			return result;
		}

		public virtual Rect setX(long x)
		{
			SchemaException.ensure(true);
			Rect result = new Rect(x, this.y, this.w, this.h);
			return result;
		}

		public virtual Rect setY(long y)
		{
			SchemaException.ensure(true);
			Rect result = new Rect(this.x, y, this.w, this.h);
			return result;
		}

		public virtual Rect setW(long w)
		{
			SchemaException.ensure(true);
			Rect result = new Rect(this.x, this.y, w, this.h);
			return result;
		}

		public virtual Rect setH(long h)
		{
			SchemaException.ensure(true);
			Rect result = new Rect(this.x, this.y, this.w, h);
			return result;
		}

		public override bool Equals(Object obj)
		{
			bool result = ((obj is Rect) && this.eq(((Rect)(obj))));
			return result;
		}

		/// <summary>
		/// Null yields false and the same reference yields true. Otherwise x, y, w and h are
		/// compared in turn, and the first mismatch ends the check.
		/// </summary>
		public virtual bool eq(Rect obj)
		{
			bool result;
			if ((!((obj == null))))
			{
				if ((!(System.Object.ReferenceEquals(this, obj))))
				{
					result = ((((((Rect.eqX(this, obj)) && (Rect.eqY(this, obj)))) && (Rect.eqW(this, obj)))) && (Rect.eqH(this, obj)));
				}
				else
					result = true;
			}
			else
				result = false;
			return result;
		}

		private static bool eqX(Rect o1, Rect o2)
		{
			long l1 = o1.getX();
			long l2 = o2.getX();
			// The +1/-1 step reduces to plain equality: x values 5 and 5 give +1 and true, while 5
			// and 6 give -1 and false. eqY, eqW and eqH apply the same pattern to their own field.
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		private static bool eqY(Rect o1, Rect o2)
		{
			long l1 = o1.getY();
			long l2 = o2.getY();
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		private static bool eqW(Rect o1, Rect o2)
		{
			long l1 = o1.getW();
			long l2 = o2.getW();
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		private static bool eqH(Rect o1, Rect o2)
		{
			long l1 = o1.getH();
			long l2 = o2.getH();
			bool result = ((((l1) == (l2) ? +1 : -1)) == +1);
			return result;
		}

		/// <summary>
		/// Builds text such as {x=0, y=10, w=200, h=40}, always in the order x, y, w, h.
		/// </summary>
		public override String ToString()
		{
			StringBuffer sb = new StringBuffer();
			sb.append(("{"));
			sb.append(("x="));
			sb.append(this.getX());
			sb.append((", "));
			sb.append(("y="));
			sb.append(this.getY());
			sb.append((", "));
			sb.append(("w="));
			sb.append(this.getW());
			sb.append((", "));
			sb.append(("h="));
			sb.append(this.getH());
			sb.append(("}"));
			String result = sb.ToString();
			return result;
		}

		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object result = (base.MemberwiseClone());
			return result;
		}

		private const int TYPE_HASH = 2543108;
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		/// <summary>
		/// The constructor is private, so a Rect can only be made through create or a set method.
		/// </summary>
		private Rect(long x, long y, long w, long h)
		{
			this.hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
		}

		/// <summary>
		/// No range check is made, so negative widths or heights pass through unchanged.
		/// </summary>
		public static Rect create(long x, long y, long w, long h)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			Rect result = new Rect(x, y, w, h);
			return result;
		}
	}
}
