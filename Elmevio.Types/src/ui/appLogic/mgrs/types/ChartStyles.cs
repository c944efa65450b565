/*
 * Keeps an immutable, ordered list of ChartStyle entries backed by an ObjectArray. add, put,
 * insert, remove, move and concat each return a new ChartStyles wrapping the array the inner
 * operation produces, while this instance stays as it was. add, put and insert reject a null
 * ChartStyle first. get casts the stored object back to ChartStyle, and equality, hashing and find
 * rely entirely on the inner array.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using java.lang;

namespace elmevio.ui.appLogic.mgrs.types
{
	using schema.runtime.datatypes;
	
	public class ChartStyles : ImmObject
	{
		
		private ChartStyles(ObjectArray arr)
		{
			this.arr = arr;
		}
		public ChartStyles():this(ObjectArray.ZERO)
		{
		}
		//  Equality
		public virtual bool eq(ChartStyles obj)
		{
			bool result = arr.Equals(obj.arr);
			return result;
		}
		public override bool Equals(System.Object obj)
		{
			bool result = (obj is ChartStyles && eq((ChartStyles) obj));
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		public virtual ChartStyles add(ChartStyle elem)
		{
			SchemaException.ensure(elem != null);
			ChartStyles result = new ChartStyles(arr.add(elem));
			return result;
		}
		public virtual ChartStyles put(int i, ChartStyle elem)
		{
			SchemaException.ensure(elem != null);
			ChartStyles result = new ChartStyles(arr.put(i, elem));
			return result;
		}
		public virtual ChartStyles insert(int pos, ChartStyle elem)
		{
			SchemaException.ensure(elem != null);
			ChartStyles result = new ChartStyles(arr.insert(pos, elem));
			return result;
		}
		public virtual ChartStyles remove(int index)
		{
			ChartStyles result = new ChartStyles(arr.remove(index));
			return result;
		}
		public virtual ChartStyles move(int oldpos, int newpos)
		{
			ChartStyles result = new ChartStyles(arr.move(oldpos, newpos));
			return result;
		}
		public virtual ChartStyles concat(ChartStyles obj)
		{
			// Folds obj into this list with one add per element, in order, so n styles
			// concatenated with m styles end up as n + m entries; an empty obj returns this
			// instance.
			ChartStyles result = this;
			for (int i = 0; i < obj.size(); i++)
				result = (ChartStyles) result.add(obj.get(i));
			return result;
		}
		public virtual ChartStyle get(int ix)
		{
			ChartStyle element = (ChartStyle) arr.get(ix);
			ChartStyle result = element;
			return result;
		}
		public virtual int find(ChartStyle elem)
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
			ChartStyles copy = (ChartStyles) base.MemberwiseClone();
			return copy;
		}

		/// <summary>
		/// Shared empty list over ObjectArray.ZERO, the same starting point the public constructor
		/// uses.
		/// </summary>
		public static readonly ChartStyles EMPTY = new ChartStyles();
		
		
		private readonly ObjectArray arr;
	}
}
