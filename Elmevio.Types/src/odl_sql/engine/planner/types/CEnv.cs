/*
 * Bundles the state used while planning, namely a QueryEnv, a CEnvStack and a CEnvParams, as an
 * immutable value whose fields are all non-null. create and the set methods check their argument
 * before building, and each set method returns a new CEnv that passes the two unchanged parts
 * through by reference. Equality asks each part for its eq in the order qenv, stack, params, while
 * the hash is built from each part's GetHashCode and cached.
 */
namespace elmevio.odl_sql.engine.planner.types {
	using com.ms.vjsharp.@lang;
	using elmevio.odl.intf.types.query;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.datatypes;
	using schema.runtime.err;
	using schema.runtime.@internal.datatypes;

public class CEnv:ImmObject {
	private const  int TYPE_HASH = 2065834;

	/// <summary>
	/// Cached hash, where 0 means not yet computed; every new CEnv starts again at 0.
	/// </summary>
	private int hash;
	private readonly  elmevio.odl.intf.types.query.QueryEnv qenv;
	private readonly  CEnvStack stack;
	private readonly  CEnvParams @params;

	private CEnv(elmevio.odl.intf.types.query.QueryEnv qenv, CEnvStack stack, CEnvParams @params) {
		hash = 0;
		this.qenv = qenv;
		this.stack = stack;
		this.@params = @params;
	}


	static public  CEnv
			create(elmevio.odl.intf.types.query.QueryEnv qenv, CEnvStack stack, CEnvParams @params) {
		SchemaException.ensure(qenv != null);
		SchemaException.ensure(stack != null);
		SchemaException.ensure(@params != null);
		
		CEnv result = new CEnv(qenv, stack, @params);
		return result;
	}


	virtual public  elmevio.odl.intf.types.query.QueryEnv
			getQenv() {
		elmevio.odl.intf.types.query.QueryEnv result = qenv;
		return result;
	}


	virtual public  CEnvStack
			getStack() {
		CEnvStack result = stack;
		return result;
	}


	virtual public  CEnvParams
			getParams() {
		CEnvParams result = @params;
		return result;
	}


	/// <summary>
	/// Only the new QueryEnv is checked; the stack and params are taken from this instance, which
	/// was already checked.
	/// </summary>
	virtual public  CEnv
			setQenv(elmevio.odl.intf.types.query.QueryEnv qenv) {
		SchemaException.ensure(qenv != null);
		CEnv result = new CEnv(qenv, stack, @params);
		return result;
	}


	virtual public  CEnv
			setStack(CEnvStack stack) {
		SchemaException.ensure(stack != null);
		CEnv result = new CEnv(qenv, stack, @params);
		return result;
	}


	virtual public  CEnv
			setParams(CEnvParams @params) {
		SchemaException.ensure(@params != null);
		CEnv result = new CEnv(qenv, stack, @params);
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CEnv && eq((CEnv)obj);
		return result;
	}


	/// <summary>
	/// Equality uses each part's eq while the hash uses each part's GetHashCode, so equal CEnv
	/// values hash alike only if these two methods agree within each part's type.
	/// </summary>
	virtual public  bool
			eq(CEnv obj) {
		bool result;
		if (obj==null) {
			result = false;
		}else 
		if (this== obj) {
			result = true;
		}else  {
			result = eqQenv(this, obj) && eqStack(this, obj) && eqParams(this, obj);
		}
		return result;
	}


	static private  bool
			eqQenv(CEnv o1, CEnv o2) {
		 elmevio.odl.intf.types.query.QueryEnv v1=o1.getQenv();
		 elmevio.odl.intf.types.query.QueryEnv v2=o2.getQenv();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	static private  bool
			eqStack(CEnv o1, CEnv o2) {
		 CEnvStack v1=o1.getStack();
		 CEnvStack v2=o2.getStack();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	static private  bool
			eqParams(CEnv o1, CEnv o2) {
		 CEnvParams v1=o1.getParams();
		 CEnvParams v2=o2.getParams();
		bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
		return result;
	}


	/// <summary>
	/// Each part is appended through its own ToString, giving output such as {qenv=..., stack=...,
	/// params=...}.
	/// </summary>
	override public  string
			ToString() {
		 StringBuffer buffer=new  StringBuffer();
		buffer.append("{");
		buffer.append("qenv="); buffer.append((object)getQenv());
		buffer.append(", ");
		buffer.append("stack="); buffer.append((object)getStack());
		buffer.append(", ");
		buffer.append("params="); buffer.append((object)getParams());
		buffer.append("}");
		string result = buffer.ToString();
		return result;
	}


	/// <summary>
	/// XORs TYPE_HASH with each part's hash plus a fixed per-field constant; the additions wrap on
	/// int overflow. A result of 0 becomes TYPE_HASH so the cache is not mistaken for empty on
	/// later calls.
	/// </summary>
	override public int
			GetHashCode() {
		if (hash==0) {
			int digest=CEnv.TYPE_HASH;
			digest ^= qenv.GetHashCode() + -605731796;
			digest ^= stack.GetHashCode() + -1595535560;
			digest ^= @params.GetHashCode() + 1975075542;
			hash = digest != 0 ? digest : CEnv.TYPE_HASH;
		}
		int result = hash;
		return result;
	}
}
}
