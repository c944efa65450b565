/*
 * Keeps an immutable, ordered list of CoreHierarchyExt values on top of an ObjectArray. Each add,
 * put, insert, remove or move returns a new list that wraps the array ObjectArray returns, and the
 * receiver is left as it was. Equality and hashing are passed to the underlying array, and EMPTY
 * is a shared list with no elements.
 */
using System;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CoreHierarchyExts : schema.runtime.datatypes.ImmObject
{
	public static readonly CoreHierarchyExts EMPTY = new CoreHierarchyExts();
	private readonly ObjectArray arr;
	private CoreHierarchyExts(ObjectArray arr)
	{
		this.arr = arr;
	}
	public CoreHierarchyExts() : this(ObjectArray.ZERO)
	{
	}
	/// <summary>
	/// obj must not be null, because its arr field is read directly. Equals only reaches here after
	/// its type test has already excluded null.
	/// </summary>
	public virtual bool eq(CoreHierarchyExts obj)
	{
		return arr.Equals(obj.arr);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is CoreHierarchyExts) && eq(((CoreHierarchyExts)obj)));
	}
	public virtual int size()
	{
		return arr.size();
	}
	public virtual CoreHierarchyExts add(CoreHierarchyExt elem)
	{
		// Null elements are rejected here, and also in put and insert, before the array is
		// touched.
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new CoreHierarchyExts(arr.add(elem));
	}
	public virtual CoreHierarchyExts put(int i, CoreHierarchyExt elem)
	{
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new CoreHierarchyExts(arr.put(i, elem));
	}
	public virtual CoreHierarchyExts insert(int pos, CoreHierarchyExt elem)
	{
		schema.runtime.err.SchemaException.ensure((elem != null));
		return new CoreHierarchyExts(arr.insert(pos, elem));
	}
	public virtual CoreHierarchyExts remove(int index)
	{
		return new CoreHierarchyExts(arr.remove(index));
	}
	public virtual CoreHierarchyExts move(int oldpos, int newpos)
	{
		return new CoreHierarchyExts(arr.move(oldpos, newpos));
	}
	public virtual CoreHierarchyExts concat(CoreHierarchyExts obj)
	{
		CoreHierarchyExts res;
		int i;
		res = this;
		// Appends obj's elements one at a time in order, so [a, b] concat [c] gives [a, b, c], and
		// an empty obj returns this same instance. Lists never change, so obj.size() stays fixed
		// even when obj is this, and x.concat(x) doubles x.
		for (i = 0; (i < obj.size()); ++i)
		{
			res = res.add(obj.get(i));
		}
		return res;
	}
	public virtual CoreHierarchyExt get(int ix)
	{
		// The cast matches the element type accepted by add, put and insert.
		return ((CoreHierarchyExt)(arr.get(ix)));
	}
	public virtual int find(CoreHierarchyExt elem)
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
			// A separator follows every element except the last, so two elements print as "[a, b]"
			// and an empty list prints as "[]".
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
