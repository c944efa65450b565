/*
 * Holds an immutable ordered list of CValue elements on top of an ObjectArray. Each change method
 * wraps the array returned by the matching ObjectArray call in a new CValues and leaves this one
 * as it was. Equality, hashing and index handling are all delegated to the wrapped array.
 */
using System;
using java.lang;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
	//============================================================================
	// The array datatype type elmevio.odl_sql.engine.planner.types.CValues.
	//----------------------------------------------------------------------------
	public class CValues : ImmObject
	{
		//--------------------------------------------------------------------------
		// Member variables
		//--------------------------------------------------------------------------
		public static readonly CValues EMPTY = new CValues();
		/// <summary>
		/// This array is never replaced after construction. Elements enter only through add, put
		/// and insert, and each of them accepts only a CValue.
		/// </summary>
		private readonly ObjectArray arr;

		//--------------------------------------------------------------------------
		// Constructors
		//--------------------------------------------------------------------------
		private CValues(ObjectArray arr)
		{
			this.arr = arr;
		}
		/// <summary>
		/// Starts from ObjectArray.ZERO, and EMPTY is built this way.
		/// </summary>
		public CValues() : this(ObjectArray.ZERO)
		{
		}

		//--------------------------------------------------------------------------
		// Array methods
		//--------------------------------------------------------------------------
		public virtual bool eq(CValues obj)
		{
			return (arr.Equals(obj.arr));
		}
		public override bool Equals(Object obj)
		{
			return obj is CValues && eq((CValues)obj);
		}
		public virtual int size()
		{
			int val = arr.size();
			return val;
		}
		public virtual CValues add(CValue elem)
		{
			// Null elements are rejected by add, put and insert. remove and move take no element
			// and do no check here.
			SchemaException.ensure(elem != null);
			CValues val = new CValues(arr.add(elem));
			return val;
		}
		public virtual CValues put(int i, CValue elem)
		{
			SchemaException.ensure(elem != null);
			CValues val = new CValues(arr.put(i, elem));
			return val;
		}
		public virtual CValues insert(int pos, CValue elem)
		{
			SchemaException.ensure(elem != null);
			CValues val = new CValues(arr.insert(pos, elem));
			return val;
		}
		public virtual CValues remove(int index)
		{
			CValues val = new CValues(arr.remove(index));
			return val;
		}
		public virtual CValues move(int oldpos, int newpos)
		{
			CValues val = new CValues(arr.move(oldpos, newpos));
			return val;
		}
		/// <summary>
		/// Appends the elements of obj one at a time and makes a new CValues for each one. For
		/// example, [a] concat [b, c] goes [a], then [a, b], then [a, b, c]. Neither input changes,
		/// and an empty obj returns this same object.
		/// </summary>
		public virtual CValues concat(CValues obj)
		{
			CValues val = this;
			for (int i = 0; i < obj.size(); i++)
			{
				val = val.add(obj.get(i));
			}
			return val;
		}
		public virtual CValue get(int ix)
		{
			// The cast relies on every element having come in as a CValue through add, put or
			// insert.
			CValue val = (CValue)arr.get(ix);
			return val;
		}
		public virtual int find(CValue elem)
		{
			int val = arr.find(elem);
			return val;
		}
		public override String ToString()
		{
			// Joins the element texts with ", " inside brackets, for example [] when empty and [x,
			// y] for two elements.
			StringBuffer buf = new StringBuffer();
			buf.append("[");
			for (int i = 0; i < size(); i++)
			{
				buf.append(get(i));
				if (i < size() - 1)
				{
					buf.append(", ");
				}
			}
			buf.append("]");
			return buf.ToString();
		}
		public override int GetHashCode()
		{
			// This hash is not cached, unlike the element types, so each call asks the array
			// again.
			int val = arr.GetHashCode();
			return val;
		}
		//--------------------------------------------------------------------------
		// Cloning
		//--------------------------------------------------------------------------
		public new virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
