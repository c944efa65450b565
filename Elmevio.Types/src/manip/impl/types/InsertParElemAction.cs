/*
 * Holds two integers, pos and parPos, as an immutable value with no range checks on either. create
 * and the set methods always construct a new instance. Equality is a plain integer comparison of
 * both fields, and the hash code mixes the two integers with fixed offsets and caches the result.
 */
namespace elmevio.manip.impl.types
{
	public class InsertParElemAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -812978227;
		private int hash;
		
		/// <summary>
		/// Both positions accept any int value, and nothing here ties parPos to pos.
		/// </summary>
		private readonly int pos;
		private readonly int parPos;

		private InsertParElemAction(int pos, int parPos)
		{
			this.hash = 0;
			this.pos = pos;
			this.parPos = parPos;
		}

		public static InsertParElemAction create(int pos, int parPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(true);
			InsertParElemAction instance_ = new InsertParElemAction(pos, parPos);
			return instance_;
		}


		public virtual int getPos()
		{
			int result = pos;
			return result;
		}

		public virtual int getParPos()
		{
			int result = parPos;
			return result;
		}

		/// <summary>
		/// Returns a new instance with pos changed and parPos kept, leaving the receiver as it was.
		/// </summary>
		public virtual InsertParElemAction setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			InsertParElemAction instance_ = new InsertParElemAction(pos, parPos);
			return instance_;
		}

		public virtual InsertParElemAction setParPos(int parPos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			InsertParElemAction instance_ = new InsertParElemAction(pos, parPos);
			return instance_;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is InsertParElemAction && eq((InsertParElemAction) obj);
			return result;
		}

		public virtual bool eq(InsertParElemAction obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				// Both fields must be equal, and parPos is checked only when pos already matches.
				result = eqPos(this, obj) && eqParPos(this, obj);
			}
			return result;
		}


		private static bool eqPos(InsertParElemAction o1, InsertParElemAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool result = v1 == v2;
			return result;
		}

		private static bool eqParPos(InsertParElemAction o1, InsertParElemAction o2)
		{
			int v1 = o1.getParPos();
			int v2 = o2.getParPos();
			bool result = v1 == v2;
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pos=");
			sb.append(getPos());
			sb.append(", ");
			sb.append("parPos=");
			// Text comes out like {pos=2, parPos=0}.
			sb.append(getParPos());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// For example, pos 0 and parPos 0 give TYPE_HASH ^ 1227385604 ^ 1975059267.
				h = h ^ (pos + 1227385604);
				h = h ^ (parPos + 1975059267);
				// A 0 result is swapped for TYPE_HASH so the cached value never equals the
				// not-computed marker.
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}
