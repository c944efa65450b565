/*
 * Wraps an ObjectArray of strings as an immutable list value. Each editing method returns a new
 * TreeNodePtr around whatever the matching ObjectArray operation returns. Equality and hashing
 * delegate to that array, so two pointers over equal arrays compare and hash alike.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

namespace elmevio.ui.compLib.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class TreeNodePtr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO; the public constructor builds an equivalent
		/// one.
		/// </summary>
		public static readonly TreeNodePtr EMPTY = new TreeNodePtr();
		private ObjectArray arr;
		private TreeNodePtr(ObjectArray arr)
		{
			this.arr = arr;
		}
		public TreeNodePtr():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(TreeNodePtr obj)
		{
			return (bool)this.arr.Equals(obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TreeNodePtr) && this.eq((TreeNodePtr)(TreeNodePtr)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		/// <summary>
		/// add, put and insert reject null strings before touching the array, so the cast in get
		/// only sees strings that passed these checks.
		/// </summary>
		public virtual TreeNodePtr add(System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.add(elem));
		}
		public virtual TreeNodePtr put(int i,System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.put(i,elem));
		}
		public virtual TreeNodePtr insert(int pos,System.String elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodePtr(this.arr.insert(pos,elem));
		}
		public virtual TreeNodePtr remove(int index)
		{
			return new TreeNodePtr(this.arr.remove(index));
		}
		public virtual TreeNodePtr move(int oldpos,int newpos)
		{
			return new TreeNodePtr(this.arr.move(oldpos,newpos));
		}
		/// <summary>
		/// Appends obj's elements one at a time in order, building an intermediate wrapper for
		/// each. An empty obj returns this instance itself.
		/// </summary>
		public virtual TreeNodePtr concat(TreeNodePtr obj)
		{
			TreeNodePtr res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		/// <summary>
		/// Casts the stored element back to String; index handling is that of ObjectArray.get.
		/// </summary>
		public virtual System.String get(int ix)
		{
			return (System.String)(System.String)this.arr.get(ix);
		}
		public virtual int find(System.String elem)
		{
			return this.arr.find(elem);
		}
		/// <summary>
		/// Writes the elements comma-separated inside brackets: elements a and b give [a, b], and
		/// an empty list gives [].
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer temp_buffer1 = new StringBuffer();
			temp_buffer1.append("[");
			for (int i = 0; i < size(); i++)
			{
				temp_buffer1.append(get(i));
				if (i < (size() - 1))
				{
					temp_buffer1.append(", ");
				}
			}
			temp_buffer1.append("]");
			return temp_buffer1.ToString();
		}
		public override int GetHashCode()
		{
			return this.arr.GetHashCode();
		}

[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
[JavaFlags(4227076)]		public virtual System.Object MemberwiseClone()
{
ObjectImpl.clone(this);
return base.MemberwiseClone();
}
	}
}
