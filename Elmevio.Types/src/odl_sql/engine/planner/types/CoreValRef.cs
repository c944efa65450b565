/*
 * Immutable pair of an int core and a required string val. Equality compares the int with == and
 * the string with Equals, and setters return new instances. The hash XORs a type seed with the int
 * plus a constant and with the Java-style string hash plus a constant, and caches the result.
 */
using System;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CoreValRef : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -230023599;
	private int hash;
	private readonly int core;
	private readonly String val;
	private CoreValRef(int core, String val)
	{
		hash = 0;
		this.core = core;
		this.val = val;
	}
	public static CoreValRef create(int core, String val)
	{
		// Always passes, because an int has no null to reject. Only val is checked.
		schema.runtime.err.SchemaException.ensure(true);
		schema.runtime.err.SchemaException.ensure((val != null));
		return new CoreValRef(core, val);
	}
	public virtual int getCore()
	{
		return core;
	}
	public virtual String getVal()
	{
		return val;
	}
	public virtual CoreValRef setCore(int core)
	{
		schema.runtime.err.SchemaException.ensure(true);
		return new CoreValRef(core, val);
	}
	public virtual CoreValRef setVal(String val)
	{
		schema.runtime.err.SchemaException.ensure((val != null));
		return new CoreValRef(core, val);
	}
	public  override bool Equals(Object obj)
	{
		return ((obj is CoreValRef) && eq(((CoreValRef)obj)));
	}
	public virtual bool eq(CoreValRef obj)
	{
		if ((obj == null))
		{
			return false;
		}
		if ((this == obj))
		{
			return true;
		}
		// core is compared first, and val only when the cores match.
		return (eqCore(this, obj) && eqVal(this, obj));
	}
	private static bool eqCore(CoreValRef o1, CoreValRef o2)
	{
		int v1;
		int v2;
		v1 = o1.getCore();
		v2 = o2.getCore();
		return (v1 == v2);
	}
	private static bool eqVal(CoreValRef o1, CoreValRef o2)
	{
		String v1;
		String v2;
		v1 = o1.getVal();
		v2 = o2.getVal();
		// Two nulls count as equal and a single null as unequal, though create and setVal never
		// store a null val.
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
		sb.append("val=");
		sb.append(getVal());
		sb.append("}");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		if ((hash == 0))
		{
			int result;
			result = TYPE_HASH;
			result = result ^ (core + -606139153);
			// val uses the Java-style string hash from StringImpl, offset by its own constant.
			result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(val) + 1227390929);
			// A mix of 0 is replaced by TYPE_HASH, so the lazy cache above does not recompute on
			// every call.
			hash = ((result != 0) ? result : TYPE_HASH);
		}
		return hash;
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
