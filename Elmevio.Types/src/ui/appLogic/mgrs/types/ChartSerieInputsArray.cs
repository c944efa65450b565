/*
 * Provides an immutable list of ChartSerieInputs on top of an ObjectArray. Each changing operation
 * delegates to the inner array and returns a new ChartSerieInputsArray around the result, so
 * callers must use the returned value rather than expect this one to change. add, put and insert
 * refuse a null element, and get casts the stored object back to ChartSerieInputs. Equality and
 * hash code come straight from the inner array, so two lists are equal exactly when their
 * ObjectArrays say so. EMPTY is a shared instance over ObjectArray.ZERO.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartSerieInputsArray : ImmObject
	{
		
		private ChartSerieInputsArray(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ChartSerieInputsArray():this(ObjectArray.ZERO)
		{
		}
		//  Equality
		public virtual bool eq(ChartSerieInputsArray obj)
		{
			// obj.arr is read without a null check; the Equals path reaches this only after its
			// type test, which is false for null.
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartSerieInputsArray && eq((ChartSerieInputsArray) obj));
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual ChartSerieInputsArray add(ChartSerieInputs elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieInputsArray result = new ChartSerieInputsArray(arr.add(elem));
			return result;
		}
		public virtual ChartSerieInputsArray put(int i, ChartSerieInputs elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieInputsArray result = new ChartSerieInputsArray(arr.put(i, elem));
			return result;
		}
		public virtual ChartSerieInputsArray insert(int pos, ChartSerieInputs elem)
		{
			SchemaException.ensure(elem != null);
			ChartSerieInputsArray result = new ChartSerieInputsArray(arr.insert(pos, elem));
			return result;
		}
		public virtual ChartSerieInputsArray remove(int index)
		{
			ChartSerieInputsArray result = new ChartSerieInputsArray(arr.remove(index));
			return result;
		}
		public virtual ChartSerieInputsArray move(int oldpos, int newpos)
		{
			ChartSerieInputsArray result = new ChartSerieInputsArray(arr.move(oldpos, newpos));
			return result;
		}
		public virtual ChartSerieInputsArray concat(ChartSerieInputsArray obj)
		{
			// Starts from this list and adds each element of obj in order; with obj empty the loop
			// does not run and this same instance is returned.
			ChartSerieInputsArray result = this;
			for (int i = 0; i < obj.size(); i++)
				result = (ChartSerieInputsArray) result.add(obj.get(i));
			return result;
		}
		public virtual ChartSerieInputs get(int ix)
		{
			ChartSerieInputs element = (ChartSerieInputs) arr.get(ix);
			ChartSerieInputs result = element;
			return result;
		}
		public virtual int find(ChartSerieInputs elem)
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
			ChartSerieInputsArray copy = (ChartSerieInputsArray) base.MemberwiseClone();
			return copy;
		}

		public static readonly ChartSerieInputsArray EMPTY = new ChartSerieInputsArray();
		
		
		private readonly ObjectArray arr;
	}
}
