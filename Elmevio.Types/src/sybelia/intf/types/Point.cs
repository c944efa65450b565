/*
 * Holds an immutable two-dimensional point with long x and y coordinates. It is built through
 * create and changed only through setX or setY, which return new instances and leave the receiver
 * as it was. eq compares both coordinates by value, and ToString gives "{x=..., y=...}".
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class Point : ImmObject
	{
		private const int TYPE_HASH = 77292912;
		private int hash;

		private readonly long x;

		private readonly long y;

		private Point(long x, long y)
		{
			hash = 0;
			this.x = x;
			this.y = y;
		}

		public static Point create(long x, long y)
		{
			// Constant-true checks, so any long, including negatives and zero, is accepted for
			// either coordinate.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			Point v = new Point(x, y);
			return v;
		}

		public virtual long getX()
		{
			long v = x;
			return v;
		}

		public virtual long getY()
		{
			long v = y;
			return v;
		}

		public virtual Point setX(long x)
		{
			SchemaException.ensure(true);
			// Keeps y from the receiver; only x differs in the result.
			Point v = new Point(x, y);
			return v;
		}

		public virtual Point setY(long y)
		{
			SchemaException.ensure(true);
			Point v = new Point(x, y);
			return v;
		}

		public override bool Equals(object obj)
		{
			// The is test returns false for null and for unrelated types before eq is reached.
			bool v = ((System.Object) obj is Point && eq((Point) obj));
			return v;
		}

		public virtual bool eq(Point obj)
		{
			bool v;
			if (obj == null)
			{
				v = false;
			}
			else if (this == obj)
			{
				v = true;
			}
			else
			{
				// Both coordinates must match, and eqY is skipped when x differs.
				v = (eqX(this, obj) && eqY(this, obj));
			}

			return v;
		}

		private static bool eqX(Point o1, Point o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			bool v = (v1 == v2);
			return v;
		}

		private static bool eqY(Point o1, Point o2)
		{
			long v1 = o1.getY();
			long v2 = o2.getY();
			bool v = (v1 == v2);
			return v;
		}

		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("x=");
			buffer.append(getX());
			buffer.append(", ");
			buffer.append("y=");
			buffer.append(getY());
			buffer.append("}");
			System.String v = buffer.ToString();
			return v;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
