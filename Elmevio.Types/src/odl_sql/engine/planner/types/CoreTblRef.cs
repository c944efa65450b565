/*
 * Immutable pair of an int core and a required table name string, compared by value: the int with
 * == and the string with Equals. Setters return new instances. The hash code XORs a type seed with
 * the int plus a constant and with the Java-style string hash plus a constant, and is cached after
 * the first call.
 */
using System;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CoreTblRef : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -286358380;
	private int hash;
	private readonly int core;
	private readonly String tbl;
	private CoreTblRef(int core, String tbl)
	{
		hash = 0;
		this.core = core;
		this.tbl = tbl;
	}
	public static CoreTblRef create(int core, String tbl)
	{
		// An int cannot be null, so this check always passes. Only tbl is actually validated.
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure((tbl != null));
		return new CoreTblRef(core, tbl);
	}
	public virtual int getCore()
	{
		return core;
	}
	public virtual String getTbl()
	{
		return tbl;
	}
	public virtual CoreTblRef setCore(int core)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new CoreTblRef(core, tbl);
	}
	public virtual CoreTblRef setTbl(String tbl)
	{
		schema.runtime.err.SchemaException.ensure((tbl != null));
		return new CoreTblRef(core, tbl);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is CoreTblRef) && eq(((CoreTblRef)obj)));
	}
	public virtual bool eq(CoreTblRef obj)
	{
		if ((obj == null))
		{
			return false;
		}
		if ((this == obj))
		{
			return true;
		}
		return (eqCore(this, obj) && eqTbl(this, obj));
	}
	private static bool eqCore(CoreTblRef o1, CoreTblRef o2)
	{
		int v1;
		int v2;
		v1 = o1.getCore();
		v2 = o2.getCore();
		// Plain int comparison. Create accepts any int, including 0 and negative values.
		return (v1 == v2);
	}
	private static bool eqTbl(CoreTblRef o1, CoreTblRef o2)
	{
		String v1;
		String v2;
		v1 = o1.getTbl();
		v2 = o2.getTbl();
		// Two nulls count as equal and a single null as unequal, but create and setTbl never store
		// a null tbl.
		return ((v1 != null) ? ((v2 != null) && v1.Equals(v2)) : (v2 == null));
	}
	public override  String ToString()
	{
		java.lang.StringBuffer sb;
		sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("core=");
		sb.append(getCore());
		sb.append(", ");
		sb.append("tbl=");
		sb.append(getTbl());
		sb.append("}");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		if ((hash == 0))
		{
			int result;
			result = TYPE_HASH;
			// core is added to a constant and XORed in directly, with no separate hash step for
			// the int.
			result = result ^ (core + -606139153);
			result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038);
			// A result of 0 falls back to TYPE_HASH so the cached value is never mistaken for "not
			// computed".
			hash = ((result != 0) ? result : TYPE_HASH);
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual  Object MemberwiseClone()
	{
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		// The shallow copy carries the cached hash along with both fields.
		return base.MemberwiseClone();
	}
}
}
