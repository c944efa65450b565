using System;
using java.lang;
using schema.runtime;
using schema.runtime.err;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using elmevio.odl_sql.sql.types;
using schema.runtime.datatypes;
using schema.runtime.@internal.datatypes;
namespace elmevio.odl_sql.sql.types
{
/*
Array of arguments of an SQL statement to be synthesized.
*/
[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class StmtArgs
	 : ImmObject {
	/// <summary>
	/// Shared empty argument list, built in the static constructor.
	/// </summary>
	public static readonly elmevio.odl_sql.sql.types.StmtArgs EMPTY;
	private readonly ObjectArray arr;
	private StmtArgs(ObjectArray arr)
	{this.arr = arr;}
	/// <summary>
	/// Same contents as EMPTY, but a separate object. Use eq/Equals rather than reference
	/// comparison to test for emptiness.
	/// </summary>
	public StmtArgs():this((ObjectArray)ObjectArray.ZERO){}
	/// <summary>
	/// obj must be non-null because obj.arr is read directly. Equals filters out null and other
	/// types before calling this.
	/// </summary>
	public virtual bool eq(elmevio.odl_sql.sql.types.StmtArgs obj)
	{bool matchExpr0;matchExpr0 = arr.Equals(obj.arr);return matchExpr0;
	}
	public override bool Equals(Object obj)
	{{
			return obj is elmevio.odl_sql.sql.types.StmtArgs&&eq((elmevio
				.odl_sql.sql.types.StmtArgs)obj);
		}
	}
	public virtual int size()
	{int matchExpr0;matchExpr0 = arr.size();return matchExpr0;}
	/* Creates a new instance with the given element added at the end.
	@elem an `String`.
	@return A new root object.
	*/
	public virtual elmevio.odl_sql.sql.types.StmtArgs add(String elem)
	{{SchemaException.ensure(elem != null);elmevio.odl_sql.sql.types.StmtArgs matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.StmtArgs(arr.add(elem));
			return matchExpr0;}
	}
	/* Creates a new instance with ith element replaced with the given new
	value.
	@i the index of the entry to be replaced.
	@elem an `String`.
	@return A root object that differs from this object at most at the ith
	position.
	*/
	public virtual elmevio.odl_sql.sql.types.StmtArgs put(int i, String elem)
	{{SchemaException.ensure(elem != null);elmevio.odl_sql.sql.types.StmtArgs matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.StmtArgs(arr.put(i, elem));return matchExpr0
				;}
	}
	/* Creates a new instance with the given element inserted at the given
	position in this object.
	@pos A valid new element position in this object.
	@elem A new element to be added to this sequence.
	@return A new instance with the additional element.
	*/
	public virtual elmevio.odl_sql.sql.types.StmtArgs insert(int pos, String elem)
	{{SchemaException.ensure(elem != null);elmevio.odl_sql.sql.types.StmtArgs matchExpr0;
			matchExpr0 = new elmevio.odl_sql.sql.types.StmtArgs(arr.insert(pos, elem));
			return matchExpr0;}
	}
	public virtual elmevio.odl_sql.sql.types.StmtArgs remove(int index)
	{elmevio.odl_sql.sql.types.StmtArgs matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.StmtArgs
		(arr.remove(index));return matchExpr0;}
	public virtual elmevio.odl_sql.sql.types.StmtArgs move(int oldpos, int newpos)
	{elmevio.odl_sql.sql.types.StmtArgs matchExpr0;matchExpr0 = new elmevio.odl_sql.sql.types.StmtArgs
		(arr.move(oldpos, newpos));return matchExpr0;}
	/// <summary>
	/// Appends obj's elements in order, one add per element. An empty obj returns this same
	/// instance, and a null obj throws on obj.size().
	/// </summary>
	public virtual elmevio.odl_sql.sql.types.StmtArgs concat(elmevio.odl_sql.sql.types.StmtArgs
		 obj)
	{{
			elmevio.odl_sql.sql.types.StmtArgs matchExpr0;elmevio.odl_sql.sql.types.StmtArgs
				 ret = this;{
					for(int i = 0; i < obj.size(); i++)
					{
						ret = ret.add(obj.get(i));
					}
				}
			
			return matchExpr0 = ret;
		}
	}
	public virtual String get(int ix)
	{String matchExpr0=null;matchExpr0 = (String)arr.get(ix);return matchExpr0
			;}
	public virtual int find(String elem)
	{int matchExpr0;matchExpr0 = arr.find(elem);return matchExpr0;}
	/// <summary>
	/// Elements "a" and "b" print as "[a, b]"; an empty list prints "[]".
	/// </summary>
	public override String ToString()
	{
		StringBuffer sb = new StringBuffer();
		sb.append("[");
		for(int i = 0; i < size(); i++)
		{
			sb.append(get(i));
			if(i < size() - 1)
			{
				sb.append(", ");
			}
		}
		sb.append("]");
		return sb.ToString();
	}
	/// <summary>
	/// Delegates to the array so the hash stays consistent with eq, which also delegates.
	/// </summary>
	public override int GetHashCode()
	{{
			return arr.GetHashCode();
		}
	}
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"),JavaFlags
		(0x408004)]public virtual Object MemberwiseClone(){ObjectImpl.clone(this
		);return base.MemberwiseClone();
	}
	static StmtArgs(){EMPTY = new elmevio.odl_sql.sql.types.StmtArgs(
		ObjectArray.ZERO);}
}
}
