/*
 * Holds an immutable pair of ints, val and lastPos, built through create and changed only through
 * setters that each return a new instance. Equality compares both ints by value, and GetHashCode
 * XORs offset field values into a type seed, then caches the result. ToString renders the pair as
 * "{val=..., lastPos=...}".
 */
using java.lang;
namespace elmevio.sybelia.intf.types
{
	using System;
	using schema.runtime.datatypes;
	using schema.runtime.err;

	public class ParseRes : ImmObject
	{
		private const int TYPE_HASH = 1252436237;
		private int hash;

		private readonly int val;

		private readonly int lastPos;

		private ParseRes(int val, int lastPos)
		{
			hash = 0;
			this.val = val;
			this.lastPos = lastPos;
		}

		public static ParseRes create(int val, int lastPos)
		{
			// The conditions are the constant true, so every int, negative or zero, is accepted
			// for both fields.
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			ParseRes v = new ParseRes(val, lastPos);
			return v;
		}

		public virtual int getVal()
		{
			int v = val;
			return v;
		}

		public virtual int getLastPos()
		{
			int v = lastPos;
			return v;
		}

		public virtual ParseRes setVal(int val)
		{
			SchemaException.ensure(true);
			// Copies lastPos from the receiver so that only val changes.
			ParseRes v = new ParseRes(val, lastPos);
			return v;
		}

		public virtual ParseRes setLastPos(int lastPos)
		{
			SchemaException.ensure(true);
			ParseRes v = new ParseRes(val, lastPos);
			return v;
		}

		public override bool Equals(object obj)
		{
			bool v = ((System.Object) obj is ParseRes && eq((ParseRes) obj));
			return v;
		}

		public virtual bool eq(ParseRes obj)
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
				// Both fields must match; eqLastPos runs only when val is equal.
				v = (eqVal(this, obj) && eqLastPos(this, obj));
			}

			return v;
		}

		private static bool eqVal(ParseRes o1, ParseRes o2)
		{
			int v1 = o1.getVal();
			int v2 = o2.getVal();
			// The three-way comparison yields 0 only when v1 == v2, so this is plain int equality;
			// for example, 3 against 5 gives -1 and therefore false.
			bool v = ((v1 < v2 ? -1 : (v1 == v2 ? 0 : 1)) == 0);
			return v;
		}

		private static bool eqLastPos(ParseRes o1, ParseRes o2)
		{
			int v1 = o1.getLastPos();
			int v2 = o2.getLastPos();
			bool v = ((v1 < v2 ? -1 : (v1 == v2 ? 0 : 1)) == 0);
			return v;
		}

		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("{");
			buffer.append("val=");
			buffer.append(getVal());
			buffer.append(", ");
			buffer.append("lastPos=");
			buffer.append(getLastPos());
			buffer.append("}");
			System.String v = buffer.ToString();
			return v;
		}

		public override int GetHashCode()
		{
			int v;
			if (hash == 0)
			{
				v = TYPE_HASH;
				// For val = 0 and lastPos = 0 the mix is TYPE_HASH ^ 1227390929 ^ 1844213902.
				v ^= val + 1227390929;
				v ^= lastPos + 1844213902;
				// Zero is swapped for TYPE_HASH so that the cache check at hash == 0 does not
				// recompute on later calls.
				hash = (v != 0 ? v : TYPE_HASH);
			}

			return hash;
		}

		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
