/*
 * Holds an aggregate expression together with the alias of the table it belongs to, as an
 * immutable value of four non-null fields: table alias, valref, column alias and a CAggrExprBody.
 * create and each set method check for null before the private constructor runs, and a set method
 * returns a new instance with one field replaced. eq compares the fields in declaration order and
 * stops at the first difference, while GetHashCode mixes the same four fields and caches the
 * result.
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

public class CAggrExprInfo:ImmObject {
	private const  int TYPE_HASH = 697598679;

	/// <summary>
	/// Cached hash, where 0 means not yet computed; instances returned by the set methods start
	/// again at 0.
	/// </summary>
	private int hash;
	private readonly string tableAlias;
	private readonly string valref;
	private readonly string colAlias;
	private readonly  CAggrExprBody body;

	/// <summary>
	/// Stores its arguments unchecked; only create and the set methods call it, and they pass
	/// values already checked for null.
	/// </summary>
	private CAggrExprInfo(string tableAlias, string valref, string colAlias, CAggrExprBody body) {
		hash = 0;
		this.tableAlias = tableAlias;
		this.valref = valref;
		this.colAlias = colAlias;
		this.body = body;
	}


	static public  CAggrExprInfo
			create(string tableAlias, string valref, string colAlias, CAggrExprBody body) {
		SchemaException.ensure(tableAlias != null);
		SchemaException.ensure(valref != null);
		SchemaException.ensure(colAlias != null);
		SchemaException.ensure(body != null);
		
		CAggrExprInfo result = new CAggrExprInfo(tableAlias, valref, colAlias, body);
		return result;
	}


	virtual public  string
			getTableAlias() {
		string result = tableAlias;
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
	/// Only the new table alias is checked; valref, column alias and body are carried over by
	/// reference from this instance.
	/// </summary>
	virtual public  CAggrExprInfo
			setTableAlias(string tableAlias) {
		SchemaException.ensure(tableAlias != null);
		CAggrExprInfo result = new CAggrExprInfo(tableAlias, valref, colAlias, body);
		return result;
	}


	virtual public  CAggrExprInfo
			setValref(string valref) {
		SchemaException.ensure(valref != null);
		CAggrExprInfo result = new CAggrExprInfo(tableAlias, valref, colAlias, body);
		return result;
	}


	virtual public  CAggrExprInfo
			setColAlias(string colAlias) {
		SchemaException.ensure(colAlias != null);
		CAggrExprInfo result = new CAggrExprInfo(tableAlias, valref, colAlias, body);
		return result;
	}


	virtual public  CAggrExprInfo
			setBody(CAggrExprBody body) {
		SchemaException.ensure(body != null);
		CAggrExprInfo result = new CAggrExprInfo(tableAlias, valref, colAlias, body);
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CAggrExprInfo && eq((CAggrExprInfo)obj);
		return result;
	}


	/// <summary>
	/// Reference identity settles the equal case at once; otherwise tableAlias, valref, colAlias
	/// and body are compared in that order, the body through its own eq, and the chain stops at the
	/// first mismatch.
	/// </summary>
	virtual public  bool
			eq(CAggrExprInfo obj) {
		bool result;
		if (obj==null) {
			result = false;
		}else 
		if (this== obj) {
			result = true;
		}else  {
			result = eqTableAlias(this, obj) && eqValref(this, obj) && eqColAlias(this, obj) && eqBody(this, obj);
		}
		return result;
	}


	static private  bool
			eqTableAlias(CAggrExprInfo o1, CAggrExprInfo o2) {
		 string v1=o1.getTableAlias();
		 string v2=o2.getTableAlias();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	static private  bool
			eqValref(CAggrExprInfo o1, CAggrExprInfo o2) {
		 string v1=o1.getValref();
		 string v2=o2.getValref();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	static private  bool
			eqColAlias(CAggrExprInfo o1, CAggrExprInfo o2) {
		 string v1=o1.getColAlias();
		 string v2=o2.getColAlias();
		bool result = v1 == null ? v2 == null : v2 != null && (v1).Equals(v2);
		return result;
	}


	/// <summary>
	/// The null branches are kept for symmetry, but body is non-null on every instance built
	/// through create or setBody, so only the eq call decides in practice.
	/// </summary>
	static private  bool
			eqBody(CAggrExprInfo o1, CAggrExprInfo o2) {
		 CAggrExprBody v1=o1.getBody();
		 CAggrExprBody v2=o2.getBody();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	/// <summary>
	/// With table alias t, valref v, column alias c and a count body the output is {tableAlias=t,
	/// valref=v, colAlias=c, body=count}; the body part comes from CAggrExprBody.ToString.
	/// </summary>
	override public  string
			ToString() {
		 StringBuffer buffer=new  StringBuffer();
		buffer.append("{");
		buffer.append("tableAlias="); buffer.append(getTableAlias());
		buffer.append(", ");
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
	/// Starts from this type's own TYPE_HASH and XORs in each field's hash plus a per-field
	/// constant, the additions wrapping on int overflow. A result of 0 is swapped for TYPE_HASH,
	/// because 0 marks the cache as empty and would otherwise force a recomputation on every call.
	/// </summary>
	override public int
			GetHashCode() {
		if (hash==0) {
			int digest=CAggrExprInfo.TYPE_HASH;
			digest ^= StringImpl.hashCode(tableAlias) + 668122226;
			digest ^= StringImpl.hashCode(valref) + 2146687778;
			digest ^= StringImpl.hashCode(colAlias) + 2124106240;
			digest ^= body.GetHashCode() + -606169358;
			hash = digest != 0 ? digest : CAggrExprInfo.TYPE_HASH;
		}
		int result = hash;
		return result;
	}
}
}
