/*
 * Wraps an ObjectArray of ChartSerie elements as an immutable list. add, put, insert, remove and
 * move each hand the change to the inner array and wrap the array it returns in a new
 * ChartSerieArray, leaving this one as it was. The operations that take an element reject a null
 * ChartSerie before delegating, and get casts the stored object back to ChartSerie. Equality,
 * hashing and find all delegate to the inner array, and EMPTY offers a shared list with no
 * elements.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartSerieArray : ImmObject
	{
		
		private ChartSerieArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ChartSerieArray():this(ObjectArray.ZERO)
		{
		}
		//  Equality
		public virtual bool eq(ChartSerieArray obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			// A null or non-ChartSerieArray argument fails the type test and gives false without
			// reaching eq.
			bool result = (obj is ChartSerieArray && eq((ChartSerieArray) obj));
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual ChartSerieArray add(ChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieArray result = new ChartSerieArray(arr.add(elem));
			return result;
		}
		public virtual ChartSerieArray put(int i, ChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieArray result = new ChartSerieArray(arr.put(i, elem));
			return result;
		}
		public virtual ChartSerieArray insert(int pos, ChartSerie elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieArray result = new ChartSerieArray(arr.insert(pos, elem));
			return result;
		}
		public virtual ChartSerieArray remove(int index)
		{
			ChartSerieArray result = new ChartSerieArray(arr.remove(index));
			return result;
		}
		public virtual ChartSerieArray move(int oldpos, int newpos)
		{
			ChartSerieArray result = new ChartSerieArray(arr.move(oldpos, newpos));
			return result;
		}
		public virtual ChartSerieArray concat(ChartSerieArray obj)
		{
			// Appends the other list's elements one at a time in order; for example [a, b]
			// concatenated with [c] gives [a, b, c], and an empty argument returns this same
			// instance.
			ChartSerieArray result = this;
			for (int i = 0; i < obj.size(); i++)
				result = (ChartSerieArray) result.add(obj.get(i));
			return result;
		}
		public virtual ChartSerie get(int ix)
		{
			ChartSerie element = (ChartSerie) arr.get(ix);
			ChartSerie result = element;
			return result;
		}
		public virtual int find(ChartSerie elem)
		{
			int result = arr.find(elem);
			return result;
		}
		//  General ToString
		public override System.String ToString()
		{
			StringBuffer buffer = new StringBuffer();
			buffer.append("[");
			for (int i = 0; i < size();i++)
			{
				buffer.append(get(i));
				// The separator goes only between elements, so two elements print as [x, y] and an
				// empty list as [].
				if (i < size() - 1)
					buffer.append(", ");
			}
			buffer.append("]");
			System.String result = buffer.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result = arr.GetHashCode();
			return result;
		}
		//  General CLONE
		public virtual object MemberwiseClone()
		{
			ChartSerieArray copy = (ChartSerieArray) base.MemberwiseClone();
			return copy;
		}

		public static readonly ChartSerieArray EMPTY = new ChartSerieArray();
		
		
		private readonly ObjectArray arr;
	}
}
