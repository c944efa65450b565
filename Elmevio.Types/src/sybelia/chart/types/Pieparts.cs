/*
 * Keeps an immutable, ordered list of 3D pie slices by wrapping an ObjectArray. Every changing
 * operation returns a new wrapper around the array that the matching ObjectArray call returns.
 * add, put and insert reject null and accept only PiePart3D values, which is the type get casts
 * elements back to. Equality and hashing both defer to the wrapped array, so they stay consistent
 * with each other.
 */
using System;
using System.Runtime.CompilerServices;
using elmevio.sybelia.chart;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using java.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using IOException = java.io.IOException;
using BufferedReader = java.io.BufferedReader;
using SchemaException = schema.runtime.err.SchemaException;

namespace elmevio.sybelia.chart.types
{
	public class Pieparts : ImmObject
	{
		/// <summary>
		/// A shared empty list built over ObjectArray.ZERO, the same array the public constructor
		/// uses.
		/// </summary>
		public static readonly elmevio.sybelia.chart.types.Pieparts EMPTY = new elmevio.sybelia.chart.types.Pieparts();
		private schema.runtime.@internal.datatypes.ObjectArray arr;

		private Pieparts(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public Pieparts() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		/// <summary>
		/// Needs a non-null argument, since it reads obj.arr directly; Equals calls it only after
		/// its type test.
		/// </summary>
		public virtual bool eq(elmevio.sybelia.chart.types.Pieparts obj)
		{
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return (obj is elmevio.sybelia.chart.types.Pieparts && eq((elmevio.sybelia.chart.types.Pieparts) obj)); 
		}

		 public override int GetHashCode()
		{
			return (int) (arr.GetHashCode());
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual elmevio.sybelia.chart.types.Pieparts add(elmevio.sybelia.chart.types.PiePart3D elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pieparts(arr.add(elem));
		}

		public virtual elmevio.sybelia.chart.types.Pieparts put(int i, elmevio.sybelia.chart.types.PiePart3D elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pieparts(arr.put(i,elem));
		}

		public virtual elmevio.sybelia.chart.types.Pieparts insert(int pos, elmevio.sybelia.chart.types.PiePart3D elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pieparts(arr.insert(pos,elem));
		}

		public virtual elmevio.sybelia.chart.types.Pieparts remove(int index)
		{
			return new elmevio.sybelia.chart.types.Pieparts(arr.remove(index));
		}

		public virtual elmevio.sybelia.chart.types.Pieparts move(int oldpos, int newpos)
		{
			return new elmevio.sybelia.chart.types.Pieparts(arr.move(oldpos,newpos));
		}

		/// <summary>
		/// Adds the other list's elements one at a time. obj is never reassigned, so its size stays
		/// fixed for the loop, and concat(this) on a two-element list runs exactly two adds. An
		/// empty obj returns this same instance.
		/// </summary>
		public virtual elmevio.sybelia.chart.types.Pieparts concat(elmevio.sybelia.chart.types.Pieparts obj)
		{
			elmevio.sybelia.chart.types.Pieparts result = (this);
			for (int i = 0; i < obj.size(); ++i)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual elmevio.sybelia.chart.types.PiePart3D get(int ix)
		{
			elmevio.sybelia.chart.types.PiePart3D result=(elmevio.sybelia.chart.types.PiePart3D)arr.get(ix);
			return result;
		}

		public virtual int find(elmevio.sybelia.chart.types.PiePart3D elem)
		{
			return (int) (arr.find(elem));
		}

		/// <summary>
		/// Commas go only between elements: three elements give [a, b, c], and none gives [].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer result = new java.lang.StringBuffer();
			result.append("[");
			for (int i=0;i<size();++i)
			{
				result.append((object)get(i)); 
				if(i<size()-1)
					result.append(", ");
			}
			result.append("]");
			return result.ToString();
		}
	}
}
