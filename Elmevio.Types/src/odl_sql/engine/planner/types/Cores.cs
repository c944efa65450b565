/*
 * Keeps an immutable, ordered list of Core values on top of an ObjectArray. Each change returns a
 * new Cores that wraps the array ObjectArray returns, and the receiver keeps its contents.
 * Equality and hashing are passed to the array, and EMPTY is a shared empty list.
 */
using System;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Cores : schema.runtime.datatypes.ImmObject
{
	public static readonly Cores EMPTY = new Cores();
	private readonly ObjectArray arr;
	private Cores(ObjectArray arr)
	{
		this.arr = arr;
	}
	public Cores() : this(ObjectArray.ZERO)
	{
	}
	public virtual bool eq(Cores obj)
	{
		// obj must not be null, because its arr field is read directly. Equals filters out null
		// with its type test before calling here.
		return arr.Equals(obj.arr);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is Cores) && eq(((Cores)obj)));
	}
	public virtual int size()
	{
		return arr.size();
	}
	public virtual Cores add(Core elem)
	{
		// Null elements are rejected here, and also in put and insert.
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new Cores(arr.add(elem));
	}
	public virtual Cores put(int i, Core elem)
	{
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new Cores(arr.put(i, elem));
	}
	public virtual Cores insert(int pos, Core elem)
	{
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new Cores(arr.insert(pos, elem));
	}
	public virtual Cores remove(int index)
	{
		return new Cores(arr.remove(index));
	}
	public virtual Cores move(int oldpos, int newpos)
	{
		return new Cores(arr.move(oldpos, newpos));
	}
	public virtual Cores concat(Cores obj)
	{
		Cores res;
		int i;
		res = this;
		// Adds obj's elements to the end in order, so [a] concat [b, c] gives [a, b, c]. Because
		// lists never change, the loop bound holds steady even when obj is this.
		for (i = 0; (i < obj.size()); ++i)
		{
			res = res.add(obj.get(i));
		}
		return res;
	}
	public virtual Core get(int ix)
	{
		// The cast matches the only element type that add, put and insert accept.
		return ((Core)(arr.get(ix)));
	}
	public virtual int find(Core elem)
	{
		return arr.find(elem);
	}
	public override  String ToString()
	{
		java.lang.StringBuffer sb;
		int i;
		sb = new java.lang.StringBuffer();
		sb.append("[");
		for (i = 0; (i < size()); ++i)
		{
			sb.append(get(i));
			if ((i < (size() - 1)))
			{
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		return arr.GetHashCode();
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual  Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
