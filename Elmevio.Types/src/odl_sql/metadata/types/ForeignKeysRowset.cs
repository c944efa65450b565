/*
 * Keeps an immutable ordered list of ForeignKeysRow values backed by an ObjectArray. add, put,
 * insert, remove, move and concat each build a new rowset from the array that the matching
 * ObjectArray call returns, leaving the receiver unchanged. Equals and GetHashCode both forward to
 * the array, which keeps them consistent with each other.
 */
using java.lang;
namespace elmevio.odl_sql.metadata.types{
using System;
using com.ms.vjsharp.cor;
using schema.runtime.datatypes;
using schema.runtime.err;

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ForeignKeysRowset
	: ImmObject
{
	public static readonly ForeignKeysRowset EMPTY = new ForeignKeysRowset();

	private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

	private ForeignKeysRowset(
		schema.runtime.@internal.datatypes.ObjectArray arr
	)
	{
		this.arr = arr;
	}

	public ForeignKeysRowset()
		: this(schema.runtime.@internal.datatypes.ObjectArray.ZERO)
	{
	}

	public virtual bool eq(ForeignKeysRowset obj)
	{
		return arr.Equals(obj.arr);
	}

	public override bool Equals(Object obj)
	{
		return obj is ForeignKeysRowset && 
			eq((ForeignKeysRowset)obj);
	}

	public virtual int size()
	{
		return arr.size();
	}

	/// <summary>
	/// Null rows are refused here, as they are in put and insert.
	/// </summary>
	public virtual ForeignKeysRowset add(ForeignKeysRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ForeignKeysRowset(arr.add(elem));
	}

	public virtual ForeignKeysRowset put(int i, ForeignKeysRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ForeignKeysRowset(arr.put(i, elem));
	}

	public virtual ForeignKeysRowset insert(int pos, ForeignKeysRow elem)
	{
		SchemaException.ensure(elem != null);
		return new ForeignKeysRowset(arr.insert(pos, elem));
	}

	public virtual ForeignKeysRowset remove(int index)
	{
		return new ForeignKeysRowset(arr.remove(index));
	}

	public virtual ForeignKeysRowset move(int oldpos, int newpos)
	{
		return new ForeignKeysRowset(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Folds obj into this by calling add for each of its rows in index order; for example, concat
	/// of [a] and [b, c] makes two add calls and yields [a, b, c].
	/// </summary>
	public virtual ForeignKeysRowset concat(ForeignKeysRowset obj)
	{
		ForeignKeysRowset curr = this;
		for (int i = 0; i < obj.size(); i++)
		{
			curr = curr.add(obj.get(i));
		}
		return curr;
	}

	/// <summary>
	/// Casts the stored element back to ForeignKeysRow; elements only enter through methods whose
	/// parameter is typed ForeignKeysRow.
	/// </summary>
	public virtual ForeignKeysRow get(int ix)
	{
		ForeignKeysRow row = (ForeignKeysRow)arr.get(ix);
		return row;
	}

	public virtual int find(ForeignKeysRow elem)
	{
		return arr.find(elem);
	}

	/// <summary>
	/// Joins the rows as "[r0, r1, ...]", putting ", " only between rows.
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

}//end of class ForeignKeysRowset
}
