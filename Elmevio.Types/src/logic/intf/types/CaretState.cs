/*
 * Immutable pair of a non-null RenderCaretState and a validity flag. create and setRcs refuse a
 * null rcs, and both setters return a new instance. Equality compares rcs with its eq method and
 * the flag directly, and the hash is cached.
 */
using ocean.common;
using schema.runtime.datatypes;
using java.lang;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
public class CaretState : ImmObject
{
  private CaretState(RenderCaretState rcs, bool isValid) {
    hash = 0;
    this.rcs = rcs;
    this.isValid = isValid;
  }

		private const int TYPE_HASH = 150733550;

		private int hash = 0;

		private readonly RenderCaretState rcs;
		private readonly bool isValid;

		public static CaretState create(RenderCaretState rcs, bool isValid)
		{
				// This check and the one in setRcs are the only ways rcs is set, so rcs is never
				// null later on.
				SchemaException.ensure(rcs != null);
				SchemaException.ensure(true);
				return new CaretState(rcs, isValid);
		}

		public virtual RenderCaretState getRcs()
		{
				return rcs;
		}

		public virtual bool getIsValid()
		{
				return isValid;
		}

		public virtual CaretState setRcs(RenderCaretState rcs)
		{
				SchemaException.ensure(rcs != null);
				return new CaretState(rcs, isValid);
		}

		public virtual CaretState setIsValid(bool isValid)
		{
				SchemaException.ensure(true);
				return new CaretState(rcs, isValid);
		}

		public override bool Equals(object obj)
		{
				return obj is CaretState && eq((CaretState)obj);
		}

		public virtual bool eq(CaretState obj)
		{
				if (obj == null)
				{
						return false;
				}
				if (this == obj)
				{
						return true;
				}
				return eqRcs(this, obj) && eqIsValid(this, obj);
		}


		private static bool eqRcs(CaretState o1, CaretState o2)
		{
				RenderCaretState rcs1 = o1.getRcs();
				RenderCaretState rcs2 = o2.getRcs();
				// Because rcs is never null, the result here always comes from rcs1.eq(rcs2).
				return rcs1 == null ? rcs2 == null : rcs2 != null && rcs1.eq(rcs2);
		}

		private static bool eqIsValid(CaretState o1, CaretState o2)
		{
				bool isValid1 = o1.getIsValid();
				bool isValid2 = o2.getIsValid();
				return (isValid1 == isValid2);
		}

		public override string ToString()
		{
				StringBuffer sb = new StringBuffer();
				sb.append("{");
				sb.append("rcs=");
				sb.append(getRcs());
				sb.append(", ");
				sb.append("isValid=");
				sb.append(getIsValid());
				sb.append("}");
				return sb.ToString();
		}

		public override int GetHashCode()
		{
				if (hash == 0)
				{
						int th = TYPE_HASH;
						// Calls GetHashCode on rcs directly, which depends on the non-null rule
						// enforced in create and setRcs.
						th ^= rcs.GetHashCode() + 1227387154;
						// Each value of the flag XORs in its own constant.
						th ^= !isValid ? 330293853 : -330293854;
						// A zero result is stored as TYPE_HASH so the cache check does not treat
						// it as unset.
						hash = th != 0 ? th : TYPE_HASH;
				}
				return hash;
		}
		public virtual object MemberwiseClone()
		{
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
		}
}

}
