/*
 * Immutable selection inside one grid: the grid's RSContentElemPtr plus two RSGridSelPtr bounds,
 * begin and end. create requires all three to be non-null, and each setter checks again only the
 * field it replaces, so instances built this way keep three non-null fields. Nothing compares
 * begin with end, so any pair of non-null bounds is stored as given. Equality checks gridPtr, then
 * begin, then end, each with its own eq, and stops at the first mismatch; the hash mixes all three
 * and is cached after the first call.
 */
namespace elmevio.reportschema.selAndPtrs
{
	public class RSGridSel : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -1606001229;
		/// <summary>
		/// Lazy hash cache; zero means empty.
		/// </summary>
		private int hash;
		private readonly elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr;
		private readonly elmevio.reportschema.document.RSGridSelPtr begin;
		private readonly elmevio.reportschema.document.RSGridSelPtr end;
		
		/// <summary>
		/// No checks here; create and the setters validate before calling.
		/// </summary>
		private RSGridSel(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end)
		{
			hash = 0;
			this.gridPtr = gridPtr;
			this.begin = begin;
			this.end = end;
		}
		
		public static elmevio.reportschema.selAndPtrs.RSGridSel create(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end)
		{
			elmevio.reportschema.selAndPtrs.RSGridSel result;
			schema.runtime.err.SchemaException.ensure(gridPtr != null);
			// All three parts are required, so a null begin or end fails here before any object is
			// built.
			schema.runtime.err.SchemaException.ensure(begin != null);
			schema.runtime.err.SchemaException.ensure(end != null);
			result = new elmevio.reportschema.selAndPtrs.RSGridSel(gridPtr, begin, end);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSContentElemPtr getGridPtr()
		{
			elmevio.reportschema.selAndPtrs.RSContentElemPtr result;
			result = gridPtr;
			return result;
		}
		
		public virtual elmevio.reportschema.document.RSGridSelPtr getBegin()
		{
			elmevio.reportschema.document.RSGridSelPtr result;
			result = begin;
			return result;
		}
		
		public virtual elmevio.reportschema.document.RSGridSelPtr getEnd()
		{
			elmevio.reportschema.document.RSGridSelPtr result;
			result = end;
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSGridSel setGridPtr(elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr)
		{
			elmevio.reportschema.selAndPtrs.RSGridSel result;
			schema.runtime.err.SchemaException.ensure(gridPtr != null);
			// Copies begin and end unchanged into the new selection; this one is left as it was.
			result = new elmevio.reportschema.selAndPtrs.RSGridSel(gridPtr, begin, end);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSGridSel setBegin(elmevio.reportschema.document.RSGridSelPtr begin)
		{
			elmevio.reportschema.selAndPtrs.RSGridSel result;
			schema.runtime.err.SchemaException.ensure(begin != null);
			// The new begin is not checked against end.
			result = new elmevio.reportschema.selAndPtrs.RSGridSel(gridPtr, begin, end);
			return result;
		}
		
		public virtual elmevio.reportschema.selAndPtrs.RSGridSel setEnd(elmevio.reportschema.document.RSGridSelPtr end)
		{
			elmevio.reportschema.selAndPtrs.RSGridSel result;
			schema.runtime.err.SchemaException.ensure(end != null);
			result = new elmevio.reportschema.selAndPtrs.RSGridSel(gridPtr, begin, end);
			return result;
		}
		
		public override bool Equals(object obj)
		{
			bool result;
			result = (obj is elmevio.reportschema.selAndPtrs.RSGridSel) && eq((elmevio.reportschema.selAndPtrs.RSGridSel) obj);
			return result;
		}
		
		public virtual bool eq(elmevio.reportschema.selAndPtrs.RSGridSel obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Same-instance shortcut avoids the three field comparisons.
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Short-circuit order: eqBegin runs only if the grids match, and eqEnd only if
					// the begins also match.
					result = eqGridPtr(this, obj) && eqBegin(this, obj) && eqEnd(this, obj);
				}
			}
			return result;
		}
		
		private static bool eqGridPtr(elmevio.reportschema.selAndPtrs.RSGridSel o1, elmevio.reportschema.selAndPtrs.RSGridSel o2)
		{
			bool result;
			elmevio.reportschema.selAndPtrs.RSContentElemPtr a = o1.getGridPtr();
			elmevio.reportschema.selAndPtrs.RSContentElemPtr b = o2.getGridPtr();
			// Null on both sides counts as equal; since create forbids nulls, a.eq decides for
			// instances built through it.
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		private static bool eqBegin(elmevio.reportschema.selAndPtrs.RSGridSel o1, elmevio.reportschema.selAndPtrs.RSGridSel o2)
		{
			bool result;
			elmevio.reportschema.document.RSGridSelPtr a = o1.getBegin();
			elmevio.reportschema.document.RSGridSelPtr b = o2.getBegin();
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		private static bool eqEnd(elmevio.reportschema.selAndPtrs.RSGridSel o1, elmevio.reportschema.selAndPtrs.RSGridSel o2)
		{
			bool result;
			elmevio.reportschema.document.RSGridSelPtr a = o1.getEnd();
			elmevio.reportschema.document.RSGridSelPtr b = o2.getEnd();
			if (a == null)
			{
				if (b != null)
				{
					result = false;
				}
				else
				{
					result = true;
				}
			}
			else
			{
				if (b == null)
				{
					result = false;
				}
				else
				{
					result = a.eq(b);
				}
			}
			return result;
		}
		
		public override string ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("gridPtr=");
			buf.append(getGridPtr());
			buf.append(", ");
			buf.append("begin=");
			// Output form is "{gridPtr=..., begin=..., end=...}", each part taken from the field's
			// own ToString.
			buf.append(getBegin());
			buf.append(", ");
			buf.append("end=");
			buf.append(getEnd());
			buf.append("}");
			string result;
			result = buf.ToString();
			return result;
		}
		
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				result = TYPE_HASH;
				// Each field hash is offset by its own constant and XORed in turn; gridPtr uses
				// the same offset as in RSGridPlace.
				result ^= gridPtr.GetHashCode() + -2116320648;
				result ^= begin.GetHashCode() + -1611676327;
				result ^= end.GetHashCode() + 1227374987;
				// If the XOR chain lands on 0, TYPE_HASH is cached instead, so a zero in hash
				// always means not yet computed.
				hash = result != 0?result:TYPE_HASH;
			}
			// Later calls return the cached value, which holds because all three fields are
			// readonly.
			result = hash;
			return result;
		}
	}
}
