/*
 * Holds an immutable record of five required parts: a table name string, a CoreSig, a Core, a
 * TblColAliases and an ExportedHExprs. Instances come only from create, which rejects any null
 * part. Each set method returns a new instance with one part replaced and leaves the receiver
 * unchanged. Equality compares the table name with string Equals and the other four parts with
 * their own eq methods. The hash code mixes the same five parts and is cached after its first
 * computation.
 */
using System;
namespace elmevio.odl_sql.engine.planner.types
{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class CoreHierarchyExt : schema.runtime.datatypes.ImmObject
{
	private const int TYPE_HASH = -357160693;
	/// <summary>
	/// Cached hash code. A value of 0 means it has not been computed yet, which is why GetHashCode
	/// never stores 0.
	/// </summary>
	private int hash;
	private readonly string tbl;
	private readonly CoreSig sig;
	private readonly Core core;
	private readonly TblColAliases aliases;
	private readonly ExportedHExprs exportedValues;
	/// <summary>
	/// Private, so every instance is made by create or a setter, and each of those checks its
	/// argument for null first.
	/// </summary>
	private CoreHierarchyExt(String tbl, CoreSig sig, Core core, TblColAliases aliases, ExportedHExprs exportedValues)
	{
		hash = 0;
		this.tbl = tbl;
		this.sig = sig;
		this.core = core;
		this.aliases = aliases;
		this.exportedValues = exportedValues;
	}
	public static CoreHierarchyExt create(String tbl, CoreSig sig, Core core, TblColAliases aliases, ExportedHExprs exportedValues)
	{
		schema.runtime.err.SchemaException.ensure((tbl != null));
		schema.runtime.err.SchemaException.ensure((sig != null));
		schema.runtime.err.SchemaException.ensure((core != null));
		schema.runtime.err.SchemaException.ensure((aliases != null));
		schema.runtime.err.SchemaException.ensure((exportedValues != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public virtual String getTbl()
	{
		return tbl;
	}
	public virtual CoreSig getSig()
	{
		return sig;
	}
	public virtual Core getCore()
	{
		return core;
	}
	public virtual TblColAliases getAliases()
	{
		return aliases;
	}
	public virtual ExportedHExprs getExportedValues()
	{
		return exportedValues;
	}
	/// <summary>
	/// Replaces only the table name. The receiver keeps its value, and the other four parts are
	/// handed to the new instance by reference.
	/// </summary>
	public virtual CoreHierarchyExt setTbl(String tbl)
	{
		schema.runtime.err.SchemaException.ensure((tbl != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public virtual CoreHierarchyExt setSig(CoreSig sig)
	{
		schema.runtime.err.SchemaException.ensure((sig != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public virtual CoreHierarchyExt setCore(Core core)
	{
		schema.runtime.err.SchemaException.ensure((core != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public virtual CoreHierarchyExt setAliases(TblColAliases aliases)
	{
		schema.runtime.err.SchemaException.ensure((aliases != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public virtual CoreHierarchyExt setExportedValues(ExportedHExprs exportedValues)
	{
		schema.runtime.err.SchemaException.ensure((exportedValues != null));
		return new CoreHierarchyExt(tbl, sig, core, aliases, exportedValues);
	}
	public  override bool Equals(Object obj)
	{
		// Objects of any other type, and null, fail the type test, so eq only receives instances
		// of this class or a subclass.
		return ((obj is CoreHierarchyExt) && eq(((CoreHierarchyExt)obj)));
	}
	public virtual bool eq(CoreHierarchyExt obj)
	{
		if ((obj == null))
		{
			return false;
		}
		if ((this == obj))
		{
			return true;
		}
		// Stops at the first part that differs, checking in this order: table, sig, core, aliases,
		// exported values.
		return (eqTbl(this, obj) && eqSig(this, obj) && eqCore(this, obj) && eqAliases(this, obj) && eqExportedValues(this, obj));
	}
	private static bool eqTbl(CoreHierarchyExt o1, CoreHierarchyExt o2)
	{
		String v1;
		String v2;
		v1 = o1.getTbl();
		v2 = o2.getTbl();
		// Two nulls count as equal and a single null as unequal. Create and the setters never let
		// a null part in, so for those instances only the non-null branch is taken.
		return ((v1 != null) ? ((v2 != null) && v1.Equals(v2)) : (v2 == null));
	}
	private static bool eqSig(CoreHierarchyExt o1, CoreHierarchyExt o2)
	{
		CoreSig v1;
		CoreSig v2;
		v1 = o1.getSig();
		v2 = o2.getSig();
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	private static bool eqCore(CoreHierarchyExt o1, CoreHierarchyExt o2)
	{
		Core v1;
		Core v2;
		v1 = o1.getCore();
		v2 = o2.getCore();
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	private static bool eqAliases(CoreHierarchyExt o1, CoreHierarchyExt o2)
	{
		TblColAliases v1;
		TblColAliases v2;
		v1 = o1.getAliases();
		v2 = o2.getAliases();
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	private static bool eqExportedValues(CoreHierarchyExt o1, CoreHierarchyExt o2)
	{
		ExportedHExprs v1;
		ExportedHExprs v2;
		v1 = o1.getExportedValues();
		v2 = o2.getExportedValues();
		return ((v1 != null) ? ((v2 != null) && v1.eq(v2)) : (v2 == null));
	}
	public override  String ToString()
	{
		java.lang.StringBuffer sb;
		sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("tbl=");
		sb.append(getTbl());
		sb.append(", ");
		sb.append("sig=");
		sb.append(getSig());
		sb.append(", ");
		sb.append("core=");
		sb.append(getCore());
		sb.append(", ");
		sb.append("aliases=");
		sb.append(getAliases());
		sb.append(", ");
		sb.append("exportedValues=");
		sb.append(getExportedValues());
		sb.append("}");
		return sb.ToString();
	}
	public override  int GetHashCode()
	{
		// Computed on the first call and reused after that. This depends on the five parts never
		// changing after construction.
		if ((hash == 0))
		{
			int result;
			result = TYPE_HASH;
			// The table name uses the Java-style string hash from StringImpl. The other parts use
			// their own GetHashCode, each offset by a separate constant before the XOR.
			result = result ^ (com.ms.vjsharp.lang.StringImpl.hashCode(tbl) + 1227389038);
			result = result ^ (sig.GetHashCode() + 1227388289);
			result = result ^ (core.GetHashCode() + -606139153);
			result = result ^ (aliases.GetHashCode() + 976760750);
			result = result ^ (exportedValues.GetHashCode() + -1465091163);
			// If the mix comes out as 0, TYPE_HASH is stored instead. A stored 0 would look
			// uncomputed and force the mix to run again on every call.
			hash = ((result != 0) ? result : TYPE_HASH);
		}
		return hash;
	}
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual  Object MemberwiseClone()
	{
		// Calls ObjectImpl.clone on this, then returns a shallow MemberwiseClone. The copy shares
		// every part with the original and carries over the cached hash.
		com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}
