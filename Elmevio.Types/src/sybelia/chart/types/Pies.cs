/*
 * Keeps an immutable, ordered list of pies in the same way. Each changing call wraps the
 * ObjectArray returned by the matching array operation in a new Pies. Only non-null Pie values are
 * admitted, through add, put and insert. Equality and hash code both defer to the wrapped array.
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
	public class Pies : ImmObject
	{
		/// <summary>
		/// A shared empty list over ObjectArray.ZERO, which can grow through add.
		/// </summary>
		public static readonly elmevio.sybelia.chart.types.Pies EMPTY = new elmevio.sybelia.chart.types.Pies();
		private schema.runtime.@internal.datatypes.ObjectArray arr;

		private Pies(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}

		public Pies() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}

		public virtual bool eq(elmevio.sybelia.chart.types.Pies obj)
		{
			// Reads obj.arr directly, so a null argument throws; Equals filters out null through
			// its type test first.
			return arr.Equals(obj.arr);
		}

		public override bool Equals(object obj)
		{
			return (obj is elmevio.sybelia.chart.types.Pies && eq((elmevio.sybelia.chart.types.Pies) obj)); 
		}

		 public override int GetHashCode()
		{
			return (int) (arr.GetHashCode());
		}

		public virtual int size()
		{
			return arr.size();
		}

		public virtual elmevio.sybelia.chart.types.Pies add(elmevio.sybelia.chart.types.Pie elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pies(arr.add(elem));
		}

		public virtual elmevio.sybelia.chart.types.Pies put(int i, elmevio.sybelia.chart.types.Pie elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pies(arr.put(i,elem));
		}

		public virtual elmevio.sybelia.chart.types.Pies insert(int pos, elmevio.sybelia.chart.types.Pie elem)
		{
			SchemaException.ensure((elem==null)==false);
			return new elmevio.sybelia.chart.types.Pies(arr.insert(pos,elem));
		}

		public virtual elmevio.sybelia.chart.types.Pies remove(int index)
		{
			return new elmevio.sybelia.chart.types.Pies(arr.remove(index));
		}

		public virtual elmevio.sybelia.chart.types.Pies move(int oldpos, int newpos)
		{
			return new elmevio.sybelia.chart.types.Pies(arr.move(oldpos,newpos));
		}

		public virtual elmevio.sybelia.chart.types.Pies concat(elmevio.sybelia.chart.types.Pies obj)
		{
			// Starts from this and adds each element of obj in order. Each add builds a new
			// wrapper, so appending three pies creates three successive lists. With an empty obj
			// the result is this very instance.
			elmevio.sybelia.chart.types.Pies result = (this);
			for (int i = 0; i < obj.size(); ++i)
			{
				result = result.add(obj.get(i));
			}
			return result;
		}

		public virtual elmevio.sybelia.chart.types.Pie get(int ix)
		{
			// The cast matches the only element type that add, put and insert accept.
			elmevio.sybelia.chart.types.Pie result=(elmevio.sybelia.chart.types.Pie)arr.get(ix);
			return result;
		}

		public virtual int find(elmevio.sybelia.chart.types.Pie elem)
		{
			return (int) (arr.find(elem));
		}

		public override string ToString()
		{
			// Renders each element through Pie.ToString, separated by ", ", so two pies give
			// [{x=...}, {x=...}].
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
