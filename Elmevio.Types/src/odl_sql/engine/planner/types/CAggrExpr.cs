/*
 * Holds one aggregate expression of the planner as an immutable value made of a valref string, a
 * column alias and a CAggrExprBody. Instances come only from create and the set methods, and each
 * of these checks its inputs for null, so every field is non-null once built. A set method builds
 * a fresh instance and leaves the receiver unchanged. Equality compares all three fields, and the
 * hash mixes the same fields and is cached after the first call.
 */
namespace elmevio.odl_sql.engine.planner.types {
	using System;
	using com.ms.vjsharp.@lang;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

public class CAggrExpr:ImmObject {
	private const  int TYPE_HASH = 753014409;

	/// <summary>
	/// Cached hash, where 0 means not yet computed; every new instance, including each one returned
	/// by a set method, starts at 0 and computes its own.
	/// </summary>
	private int hash;
	private readonly string valref;
	private readonly string colAlias;
	private readonly  CAggrExprBody body;

	/// <summary>
	/// Does no checks of its own; callers must pass non-null values, which create and the set
	/// methods do.
	/// </summary>
	private CAggrExpr(string valref, string colAlias, CAggrExprBody body) {
		hash = 0;
		this.valref = valref;
		this.colAlias = colAlias;
		this.body = body;
	}


	static public  CAggrExpr
			create(string valref, string colAlias, CAggrExprBody body) {
		SchemaException.ensure(valref != null);
		SchemaException.ensure(colAlias != null);
		SchemaException.ensure(body != null);
		
		CAggrExpr result = new CAggrExpr(valref, colAlias, body);
		return result;
	}


	virtual public  string
			getValref() {
		string result = valref;
		return result;
	}


	virtual public  string
			getColAlias() {
		string result = colAlias;
		return result;
	}


	virtual public  CAggrExprBody
			getBody() {
		CAggrExprBody result = body;
		return result;
	}


	/// <summary>
	/// Only the replaced field is checked here; the other two come from this instance and were
	/// checked when it was built.
	/// </summary>
	virtual public  CAggrExpr
			setValref(string valref) {
		SchemaException.ensure(valref != null);
		CAggrExpr result = new CAggrExpr(valref, colAlias, body);
		return result;
	}


	virtual public  CAggrExpr
			setColAlias(string colAlias) {
		SchemaException.ensure(colAlias != null);
		CAggrExpr result = new CAggrExpr(valref, colAlias, body);
		return result;
	}


	virtual public  CAggrExpr
			setBody(CAggrExprBody body) {
		SchemaException.ensure(body != null);
		CAggrExpr result = new CAggrExpr(valref, colAlias, body);
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CAggrExpr && eq((CAggrExpr)obj);
		return result;
	}


	/// <summary>
	/// Reference identity is tried first as a shortcut; otherwise fields are compared left to right
	/// and the first mismatch stops the rest, with the body compared through its own eq.
	/// </summary>
	virtual public  bool
			eq(CAggrExpr obj) {
		bool result;
		if (obj==null) {
			result = false;
		}else 
		if (this== obj) {
			result = true;
		}else  {
			result = eqValref(this, obj) && eqColAlias(this, obj) && eqBody(this, obj);
		}
		return result;
	}


	static private  bool
			eqValref(CAggrExpr o1, CAggrExpr o2) {
		 string v1=o1.getValref();
		 string v2=o2.getValref();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	static private  bool
			eqColAlias(CAggrExpr o1, CAggrExpr o2) {
		 string v1=o1.getColAlias();
		 string v2=o2.getColAlias();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	static private  bool
			eqBody(CAggrExpr o1, CAggrExpr o2) {
		 CAggrExprBody v1=o1.getBody();
		 CAggrExprBody v2=o2.getBody();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	override public  string
			ToString() {
		 StringBuffer buffer=new  StringBuffer();
		buffer.append("{");
		buffer.append("valref="); buffer.append(getValref());
		buffer.append(", ");
		buffer.append("colAlias="); buffer.append(getColAlias());
		buffer.append(", ");
		buffer.append("body="); buffer.append((object)getBody());
		buffer.append("}");
		string result = buffer.ToString();
		return result;
	}


	/// <summary>
	/// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field constant, relying
	/// on int addition wrapping on overflow as in C#'s default unchecked context. A result of 0 is
	/// replaced by TYPE_HASH, because 0 in the cache means not computed and would force a
	/// recomputation on every call.
	/// </summary>
	override public int
			GetHashCode() {
		if (hash==0) {
			int digest=CAggrExpr.TYPE_HASH;
			digest ^= StringImpl.hashCode(valref) + 2146687778;
			digest ^= StringImpl.hashCode(colAlias) + 2124106240;
			digest ^= body.GetHashCode() + -606169358;
			hash = digest != 0 ? digest : CAggrExpr.TYPE_HASH;
		}
		int result = hash;
		return result;
	}
}
}
