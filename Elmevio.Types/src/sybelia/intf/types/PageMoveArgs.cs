/*
 * Holds an immutable pair of long values, x and h, built through create and changed only through
 * setX or setH, each of which returns a new instance and leaves the receiver untouched. Equality
 * compares both fields by value through eq. GetHashCode computes its result lazily and stores it
 * in the one mutable field. ToString renders the pair as "{x=..., h=...}".
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class PageMoveArgs : ImmObject
	{
		private const int TYPE_HASH = -1739568099;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; a computed hash of exactly 0 is
		/// therefore rebuilt on every call.
		/// </summary>
		private int hash;

		private readonly long x;

		private readonly long h;

		private PageMoveArgs(long x, long h)
		{
			hash = 0;
			this.x = x;
			this.h = h;
		}

		public static PageMoveArgs create(long x, long h)
		{
			// Both conditions are the constant true, so create accepts every pair of long values,
			// including zero and negatives.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			PageMoveArgs v = new PageMoveArgs(x, h);
			return v;
		}

		public virtual long getX()
		{
			long v = x;
			return v;
		}

		public virtual long getH()
		{
			long v = h;
			return v;
		}

		public virtual PageMoveArgs setX(long x)
		{
			SchemaException.ensure(true);
			// Carries h over from the receiver so that only x differs in the returned instance.
			PageMoveArgs v = new PageMoveArgs(x, h);
			return v;
		}

		public virtual PageMoveArgs setH(long h)
		{
			SchemaException.ensure(true);
			PageMoveArgs v = new PageMoveArgs(x, h);
			return v;
		}

		public override bool Equals(object obj)
		{
			// The is test rejects null before eq runs and also admits subclasses of this type.
			bool v = ((System.Object) obj is PageMoveArgs && eq((PageMoveArgs) obj));
			return v;
		}

		public override int GetHashCode()
		{
			int v = hash;
			if (v == 0)
			{
				unchecked
				{
					v = TYPE_HASH;
					// Example: x = 0 and h = 0 give TYPE_HASH * 961, wrapped to 32 bits, because a
					// zero long hashes to 0.
					v = 31 * v + x.GetHashCode();
					v = 31 * v + h.GetHashCode();
				}
				hash = v;
			}
			return v;
		}

		public virtual bool eq(PageMoveArgs obj)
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
				// Both fields must match; && short-circuits, so eqH is skipped when x already
				// differs.
				v = (eqX(this, obj) && eqH(this, obj));
			}

			return v;
		}

		private static bool eqX(PageMoveArgs o1, PageMoveArgs o2)
		{
			long v1 = o1.getX();
			long v2 = o2.getX();
			bool v = (v1 == v2);
			return v;
		}

		private static bool eqH(PageMoveArgs o1, PageMoveArgs o2)
		{
			long v1 = o1.getH();
			long v2 = o2.getH();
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
			buffer.append("h=");
			buffer.append(getH());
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
