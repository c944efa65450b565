/*
 * Holds an integer position and an RSContentElem as an immutable value, with pos unrestricted and
 * elem required to be non-null. create and the set methods build new instances and check only elem
 * for null, so pos is accepted as any int, negative values included. Equality compares pos by
 * value and elem through its eq method, and the hash code combines both fields and is cached.
 */
namespace elmevio.manip.impl.types
{
	public class InsertContentElemAction : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1016833499;
		
		private int hash;
		/// <summary>
		/// No range is checked here; any int, including a negative value, is stored as given.
		/// </summary>
		private readonly int pos;

		private readonly elmevio.reportschema.document.RSContentElem elem;

		private InsertContentElemAction(int pos, elmevio.reportschema.document.RSContentElem elem)
		{
			this.hash = 0;
			this.pos = pos;
			this.elem = elem;
		}

		public static InsertContentElemAction create(int pos, elmevio.reportschema.document.RSContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(true);
			schema.runtime.err.SchemaException.ensure(elem != null);
			InsertContentElemAction instance_ = new InsertContentElemAction(pos, elem);
			return instance_;
		}


		public virtual int getPos()
		{
			int result = pos;
			return result;
		}

		public virtual elmevio.reportschema.document.RSContentElem getElem()
		{
			elmevio.reportschema.document.RSContentElem result = elem;
			return result;
		}

		/// <summary>
		/// Returns a new action with pos replaced and the same elem, and applies no bound to the
		/// new pos.
		/// </summary>
		public virtual InsertContentElemAction setPos(int pos)
		{
			schema.runtime.err.SchemaException.ensure(true);
			InsertContentElemAction instance_ = new InsertContentElemAction(pos, elem);
			return instance_;
		}

		public virtual InsertContentElemAction setElem(elmevio.reportschema.document.RSContentElem elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			InsertContentElemAction instance_ = new InsertContentElemAction(pos, elem);
			return instance_;
		}

		public override bool Equals(object obj)
		{
			bool result = obj is InsertContentElemAction && eq((InsertContentElemAction) obj);
			return result;
		}

		public virtual bool eq(InsertContentElemAction obj)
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
				// pos is compared first, so elem's eq runs only when the positions match.
				result = eqPos(this, obj) && eqElem(this, obj);
			}
			return result;
		}


		private static bool eqPos(InsertContentElemAction o1, InsertContentElemAction o2)
		{
			int v1 = o1.getPos();
			int v2 = o2.getPos();
			bool result = v1 == v2;
			return result;
		}

		private static bool eqElem(InsertContentElemAction o1, InsertContentElemAction o2)
		{
			elmevio.reportschema.document.RSContentElem v1 = o1.getElem();
			elmevio.reportschema.document.RSContentElem v2 = o2.getElem();
			bool result = (v1 != null) ? (v2 != null && v1.eq(v2)) : v2 == null;
			return result;
		}

		public override string ToString()
		{
			java.lang.StringBuffer sb = new java.lang.StringBuffer();
			sb.append("{");
			sb.append("pos=");
			// pos is appended as a number, giving text like {pos=3, elem=...}.
			sb.append(getPos());
			sb.append(", ");
			sb.append("elem=");
			sb.append((object) getElem());
			sb.append("}");
			string result = sb.ToString();
			return result;
		}

		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = TYPE_HASH;
				// pos serves directly as its own hash before the offset is added, so pos 0, for
				// example, contributes exactly 1227385604 to the XOR.
				h = h ^ (pos + 1227385604);
				h = h ^ (elem.GetHashCode() + -606082849);
				hash = h != 0 ? h : TYPE_HASH;
			}
			int result = hash;
			return result;
		}
	}
}
