/*
 * Pairs an int core and a string val with a ValueExpr as an immutable value. Any int is accepted
 * for core, while val and expr must be non-null; create, setVal and setExpr check this. Each set
 * method returns a new instance and leaves the receiver unchanged. Equality compares core, val and
 * expr in that order, and the hash over the same fields is cached after the first call.
 */
namespace elmevio.odl_sql.engine.planner.types {
	using System;
	using com.ms.vjsharp.@lang;
	using elmevio.odl.intf.types.query;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

public class CEnvExprGBItem:ImmObject {
	private const  int TYPE_HASH = 737318413;

	private int hash;
	private readonly int core;
	private readonly string val;
	private readonly  elmevio.odl.intf.types.query.ValueExpr expr;

	private CEnvExprGBItem(int core, string val, elmevio.odl.intf.types.query.ValueExpr expr) {
		hash = 0;
		this.core = core;
		this.val = val;
		this.expr = expr;
	}


	static public  CEnvExprGBItem
			create(int core, string val, elmevio.odl.intf.types.query.ValueExpr expr) {
		// The core check is ensure(true), which never fails, so any int value of core is allowed,
		// including 0 and negative values.
		SchemaException.ensure(true);
		SchemaException.ensure(val != null);
		SchemaException.ensure(expr != null);
		
		CEnvExprGBItem result = new CEnvExprGBItem(core, val, expr);
		return result;
	}


	virtual public int
			getCore() {
		int result = core;
		return result;
	}


	virtual public  string
			getVal() {
		string result = val;
		return result;
	}


	virtual public  elmevio.odl.intf.types.query.ValueExpr
			getExpr() {
		elmevio.odl.intf.types.query.ValueExpr result = expr;
		return result;
	}


	virtual public  CEnvExprGBItem
			setCore(int core) {
		// As in create, core has no constraint; val and expr are carried over unchanged.
		SchemaException.ensure(true);
		CEnvExprGBItem result = new CEnvExprGBItem(core, val, expr);
		return result;
	}


	virtual public  CEnvExprGBItem
			setVal(string val) {
		SchemaException.ensure(val != null);
		CEnvExprGBItem result = new CEnvExprGBItem(core, val, expr);
		return result;
	}


	virtual public  CEnvExprGBItem
			setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
		SchemaException.ensure(expr != null);
		CEnvExprGBItem result = new CEnvExprGBItem(core, val, expr);
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CEnvExprGBItem && eq((CEnvExprGBItem)obj);
		return result;
	}


	/// <summary>
	/// Identity is tried first; otherwise core is compared by value, then val by string Equals,
	/// then expr through its own eq, and the chain stops at the first mismatch.
	/// </summary>
	virtual public  bool
			eq(CEnvExprGBItem obj) {
		bool result;
		if (obj==null) {
			result = false;
		}else 
		if (this== obj) {
			result = true;
		}else  {
			result = eqCore(this, obj) && eqVal(this, obj) && eqExpr(this, obj);
		}
		return result;
	}


	static private  bool
			eqCore(CEnvExprGBItem o1, CEnvExprGBItem o2) {
		 int v1=o1.getCore();
		 int v2=o2.getCore();
		bool result = v1 == v2;
		return result;
	}


	static private  bool
			eqVal(CEnvExprGBItem o1, CEnvExprGBItem o2) {
		 string v1=o1.getVal();
		 string v2=o2.getVal();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	static private  bool
			eqExpr(CEnvExprGBItem o1, CEnvExprGBItem o2) {
		 elmevio.odl.intf.types.query.ValueExpr v1=o1.getExpr();
		 elmevio.odl.intf.types.query.ValueExpr v2=o2.getExpr();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	/// <summary>
	/// core is appended as a number, so core 3 with val x gives {core=3, val=x, expr=...}, where
	/// the expr part comes from the expression's own ToString.
	/// </summary>
	override public  string
			ToString() {
		 StringBuffer buffer=new  StringBuffer();
		buffer.append("{");
		buffer.append("core="); buffer.append(getCore());
		buffer.append(", ");
		buffer.append("val="); buffer.append(getVal());
		buffer.append(", ");
		buffer.append("expr="); buffer.append((object)getExpr());
		buffer.append("}");
		string result = buffer.ToString();
		return result;
	}


	/// <summary>
	/// core itself, not a hash of it, plus its constant is XORed in, so two items that differ only
	/// in core get different digests. A result of 0 is replaced by TYPE_HASH to keep the cache
	/// marker meaningful.
	/// </summary>
	override public int
			GetHashCode() {
		if (hash==0) {
			int digest=CEnvExprGBItem.TYPE_HASH;
			digest ^= core + -606139153;
			digest ^= StringImpl.hashCode(val) + 1227390929;
			digest ^= expr.GetHashCode() + -606070971;
			hash = digest != 0 ? digest : CEnvExprGBItem.TYPE_HASH;
		}
		int result = hash;
		return result;
	}
}
}
