/*
 * Holds an immutable list of TreeNodePtr values on top of an ObjectArray, one level above
 * TreeNodePtr, which holds strings. Editing methods return new wrappers around the array that the
 * ObjectArray call returns, and null elements are rejected on the way in. Equality and hashing
 * delegate to the array.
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
	public class TreeNodesPtr : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Shared empty instance over ObjectArray.ZERO; the public constructor builds an equivalent
		/// one.
		/// </summary>
		public static readonly TreeNodesPtr EMPTY = new TreeNodesPtr();
		private ObjectArray arr;
		private TreeNodesPtr(ObjectArray arr)
		{
			this.arr = arr;
		}
		public TreeNodesPtr():this(ObjectArray.ZERO)
		{
		}
		public virtual bool eq(TreeNodesPtr obj)
		{
			return (bool)this.arr.Equals(obj.arr);
		}
		public override bool Equals(System.Object obj)
		{
			return (obj is TreeNodesPtr) && this.eq((TreeNodesPtr)(TreeNodesPtr)obj);
		}
		public virtual int size()
		{
			return this.arr.size();
		}
		/// <summary>
		/// Rejects a null pointer, as put and insert also do, so the cast in get sees only non-null
		/// values that passed these checks.
		/// </summary>
		public virtual TreeNodesPtr add(TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodesPtr(this.arr.add(elem));
		}
		public virtual TreeNodesPtr put(int i,TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodesPtr(this.arr.put(i,elem));
		}
		public virtual TreeNodesPtr insert(int pos,TreeNodePtr elem)
		{
			SchemaException.ensure(elem != null);
			return new TreeNodesPtr(this.arr.insert(pos,elem));
		}
		public virtual TreeNodesPtr remove(int index)
		{
			return new TreeNodesPtr(this.arr.remove(index));
		}
		public virtual TreeNodesPtr move(int oldpos,int newpos)
		{
			return new TreeNodesPtr(this.arr.move(oldpos,newpos));
		}
		/// <summary>
		/// Adds obj's elements to the end one by one, building a new wrapper at each step; an empty
		/// obj returns this instance unchanged.
		/// </summary>
		public virtual TreeNodesPtr concat(TreeNodesPtr obj)
		{
			TreeNodesPtr res = this;
			for (int i = 0; i < obj.size(); i++)
			{
				res = res.add(obj.get(i));
			}
			return res;
		}
		/// <summary>
		/// Casts the stored element back to TreeNodePtr; index handling is that of ObjectArray.get.
		/// </summary>
		public virtual TreeNodePtr get(int ix)
		{
			return (TreeNodePtr)(TreeNodePtr)this.arr.get(ix);
		}
		public virtual int find(TreeNodePtr elem)
		{
			return this.arr.find(elem);
		}
		/// <summary>
		/// Each element prints through TreeNodePtr.ToString, so pointers [a, b] and [c] print as
		/// [[a, b], [c]].
		/// </summary>
		public override System.String ToString()
		{
			StringBuffer temp_buffer1 = new StringBuffer();
			temp_buffer1.append("[");
			for (int i = 0; i < size(); i++)
			{
				temp_buffer1.append((System.Object)get(i));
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
