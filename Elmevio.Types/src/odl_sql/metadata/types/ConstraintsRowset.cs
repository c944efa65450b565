/*
 * Holds an immutable ordered list of ConstraintsRow values on top of an ObjectArray. Every edit
 * (add, put, insert, remove, move, concat) returns a new rowset around the array that edit
 * produces, and leaves this one as it was. Equality and hashing both defer to the wrapped array,
 * so two rowsets match exactly when their arrays do.
 */
using java.lang;
namespace elmevio.odl_sql.metadata.types{
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ConstraintsRowset
	: ImmObject
{
	/// <summary>
	/// Shared empty rowset, built from ObjectArray.ZERO in the same way as the public constructor.
	/// </summary>
	public static readonly ConstraintsRowset EMPTY = new ConstraintsRowset();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ConstraintsRowset(
		schema.runtime.@internal.datatypes.ObjectArray arr
	)
	{
		this.arr = arr;
	}

	public ConstraintsRowset()
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	public virtual bool eq(ConstraintsRowset obj)
	{
		return arr.Equals(obj.arr);
	}

	public override bool Equals(Object obj)
	{
		return obj is ConstraintsRowset && 
			eq((ConstraintsRowset)obj);
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// Rejects a null row through SchemaException.ensure before the array is touched; put and
	/// insert apply the same check.
	/// </summary>
	public virtual ConstraintsRowset add(ConstraintsRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ConstraintsRowset(arr.add(elem));
	}

	public virtual ConstraintsRowset put(int i, ConstraintsRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ConstraintsRowset(arr.put(i, elem));
	}

	public virtual ConstraintsRowset insert(int pos, ConstraintsRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ConstraintsRowset(arr.insert(pos, elem));
	}

	public virtual ConstraintsRowset remove(int index)
	{
		return new ConstraintsRowset(arr.remove(index));
	}

	public virtual ConstraintsRowset move(int oldpos, int newpos)
	{
		return new ConstraintsRowset(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Appends obj's rows one at a time in index order, so each row passes add's null check; an
	/// empty obj returns this same instance.
	/// </summary>
	public virtual ConstraintsRowset concat(ConstraintsRowset obj)
	{
		ConstraintsRowset curr = this;
		for (int i = 0; i < obj.size(); i++)
		{
			curr = curr.add(obj.get(i));
		}
		return curr;
	}

	public virtual ConstraintsRow get(int ix)
	{
		ConstraintsRow row = (ConstraintsRow)arr.get(ix);
		return row;
	}

	public virtual int find(ConstraintsRow elem)
	{
		return arr.find(elem);
	}

	/// <summary>
	/// Renders rows in order as "[r0, r1]"; an empty rowset gives "[]".
	/// </summary>
	public override String ToString()
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append("[");
		for (int i = 0; i < size(); i++)
		{
			sb.Append(get(i));
			if (i < size() - 1)
			{
				sb.Append(", ");
			}
		}
		sb.Append("]");
		return sb.ToString();
	}

	public override int GetHashCode()
	{
		return arr.GetHashCode();
	}

}//end of class ConstraintsRowset
}
