/*
 * Provides a typed list of LayoutData on top of an ObjectArray. Every change returns a new
 * LayoutDataArray wrapped around the ObjectArray that the matching array call returns. Methods
 * that take an element reject null through ensure. Indexing, equality and hashing go straight to
 * the array, and get casts each stored item back to LayoutData.
 */
using System;
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LayoutDataArray : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty list built from ObjectArray.ZERO. The public constructor builds an
		/// equivalent but separate empty list.
		/// </summary>
		public static readonly LayoutDataArray EMPTY = new LayoutDataArray();
		private readonly schema.runtime.@internal.datatypes.ObjectArray arr;
		private LayoutDataArray(schema.runtime.@internal.datatypes.ObjectArray arr)
		{
			this.arr = arr;
		}
		public LayoutDataArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
		{
		}
		public virtual bool eq(LayoutDataArray obj)
		{
			bool _result = arr.Equals(obj.arr);
			return _result;
		}
		public override bool Equals(object obj)
		{
			bool _result = obj is LayoutDataArray && eq((LayoutDataArray) obj);
			return _result;
		}
		public virtual int size()
		{
			int _result = arr.size();
			return _result;
		}
		/// <summary>
		/// A null element fails ensure here, as it does in put and insert, so the list only
		/// receives non-null LayoutData.
		/// </summary>
		public virtual LayoutDataArray @add(LayoutData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			LayoutDataArray _result = new LayoutDataArray(arr.@add(elem));
			return _result;
		}
		public virtual LayoutDataArray put(int i, LayoutData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			LayoutDataArray _result = new LayoutDataArray(arr.put(i, elem));
			return _result;
		}
		public virtual LayoutDataArray insert(int pos, LayoutData elem)
		{
			schema.runtime.err.SchemaException.ensure(elem != null);
			LayoutDataArray _result = new LayoutDataArray(arr.insert(pos, elem));
			return _result;
		}
		public virtual LayoutDataArray @remove(int index)
		{
			LayoutDataArray _result = new LayoutDataArray(arr.@remove(index));
			return _result;
		}
		public virtual LayoutDataArray move(int oldpos, int newpos)
		{
			LayoutDataArray _result = new LayoutDataArray(arr.move(oldpos, newpos));
			return _result;
		}
		/// <summary>
		/// Appends obj's elements one at a time onto this list. For example, [a] concat [b, c] adds
		/// b and then c to give [a, b, c], while an empty obj returns this same instance.
		/// </summary>
		public virtual LayoutDataArray concat(LayoutDataArray obj)
		{
			LayoutDataArray result = this;
			for (int i = 0; i < obj.size(); i++)
			{
				result = result.@add(obj.@get(i));
			}
			return result;
		}
		/// <summary>
		/// The cast holds because add, put and insert accept only LayoutData.
		/// </summary>
		public virtual LayoutData @get(int ix)
		{
			LayoutData _result = (LayoutData) arr.@get(ix);
			return _result;
		}
		public virtual int find(LayoutData elem)
		{
			int _result = arr.find(elem);
			return _result;
		}
		/// <summary>
		/// Places a comma and a space between elements, so an empty list prints [] and a list with
		/// two entries prints [x, y].
		/// </summary>
		public override string ToString()
		{
			java.lang.StringBuffer _sb = new java.lang.StringBuffer();
			_sb.append("[");
			for (int _i = 0; _i < size(); _i++)
			{
				_sb.append(@get(_i));
				if (_i < size() - 1)
				{
					_sb.append(", ");
				}
			}
			_sb.append("]");
			string _result = _sb.ToString();
			return _result;
		}
		public override int GetHashCode()
		{
			int _result = arr.GetHashCode();
			return _result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
