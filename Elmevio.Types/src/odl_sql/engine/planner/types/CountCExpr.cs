/*
 * Wraps one required Core, nest, in an immutable value. Create and setNest reject null, and
 * setNest returns a new instance. Two instances are equal when their nest values are eq. The hash
 * is a type seed XORed with the nest's hash plus a constant, and it is cached after the first
 * call.
 */
using System;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CountCExpr : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = 931082569;
	private int hash;
	private readonly Core nest;
	private CountCExpr(Core nest)
	{
		hash = 0;
		this.nest = nest;
	}
	public static CountCExpr create(Core nest)
	{
		schema.runtime.err.SchemaException.ensure((nest != null));
		return new CountCExpr(nest);
	}
	public virtual Core getNest()
	{
		return nest;
	}
	public virtual CountCExpr setNest(Core nest)
	{
		schema.runtime.err.SchemaException.ensure((nest != null));
		return new CountCExpr(nest);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is CountCExpr) && eq(((CountCExpr)obj)));
	}
	public virtual bool eq(CountCExpr obj)
	{
		if ((obj == null))
		{
			return false;
		}
		// When both references point to the same object, the field comparison is skipped.
		if ((this == obj))
		{
			return true;
		}
		return eqNest(this, obj);
	}
	private static bool eqNest(CountCExpr o1, CountCExpr o2)
	{
		Core v1;
		Core v2;
		v1 = o1.getNest();
		v2 = o2.getNest();
		// Create and setNest never store a null nest, so only the branch that calls eq on a
		// non-null nest is taken.
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	public override  String ToString()
	{
		java.lang.StringBuffer sb;
		sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("nest=");
		sb.append(getNest());
		sb.append("}");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		if ((hash == 0))
		{
			int result;
			result = TYPE_HASH;
			result = result ^ (nest.GetHashCode() + -605821016);
			// A result of 0 is replaced by TYPE_HASH, because a stored 0 would mean the hash was
			// never computed.
			hash = ((result != 0) ? result : TYPE_HASH);
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual  Object MemberwiseClone()
	{
		// Shallow copy that shares nest and the cached hash with the original.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
