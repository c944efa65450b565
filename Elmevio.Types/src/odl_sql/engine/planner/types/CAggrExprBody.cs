/*
 * Represents the body of an aggregate as a tagged union of two variants: normal, which carries a
 * NormalCAggrExpr, and count, which carries nothing. The variant tag decides how isNormal,
 * asNormal, ToString, equality and hashing treat the payload. Count is one shared instance, so
 * createCount always hands back the same object and comparing two counts short-circuits on
 * reference identity.
 */
namespace elmevio.odl_sql.engine.planner.types {
	using System;
	using com.ms.vjsharp.@lang;
	using java.io;
	using java.lang;
	using java.math;
	using java.util;
	using schema.runtime.@internal.datatypes;
	using schema.runtime.datatypes;
	using schema.runtime.err;

public class CAggrExprBody:ImmObject {
	private const  int TYPE_HASH = 697391051;
	private const  int ctr_Normal = 0;
	private const  int ctr_Count = 1;

	private int hash;
	/// <summary>
	/// Shared count instance, built with the one-argument constructor, so its value stays null.
	/// </summary>
	private  static readonly  CAggrExprBody CONST_COUNT = new CAggrExprBody(ctr_Count);
	private readonly int variant;
	private readonly object value;

	private CAggrExprBody(int variant) {
		hash = 0;
		this.variant = variant;
		value = null;
	}


	/// <summary>
	/// Rejects a null payload, so createNormal(null) fails here instead of producing a normal body
	/// with no payload.
	/// </summary>
	private CAggrExprBody(int variant, object value) {
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant = variant;
		this.value = value;
	}


//    **** Factory methods ****

	static public  CAggrExprBody
			createNormal(NormalCAggrExpr value) {
		CAggrExprBody result = new CAggrExprBody(ctr_Normal, value);
		return result;
	}


	static public  CAggrExprBody
			createCount() {
		 CAggrExprBody result=CONST_COUNT;
		return result;
	}


//    **** Detcode support ****

	static public  CAggrExprBody
			mkNormal(elmevio.odl.intf.types.query.AggrFunction aggrOp, elmevio.odl_sql.engine.planner.types.CExpr expr) {
		CAggrExprBody result = createNormal(NormalCAggrExpr.create(aggrOp, expr));
		return result;
	}


	virtual public  bool
			isNormal() {
		bool result = variant == ctr_Normal;
		return result;
	}


	/// <summary>
	/// Fails unless the variant is normal; the cast then reads the payload stored by createNormal.
	/// </summary>
	virtual public  NormalCAggrExpr
			asNormal() {
		SchemaException.ensure(isNormal());
		 NormalCAggrExpr result=  (NormalCAggrExpr)value;
		return result;
	}


	virtual public  bool
			isCount() {
		bool result = variant == ctr_Count;
		return result;
	}


	virtual public  void
			match() {
		if (isNormal()) {
			//nothing
		}
		else if (isCount()) {
			//nothing
		}
		else  {
			throw  ocean.common.Err.errM(this);
		}
	}


	/// <summary>
	/// Same dispatch as match, but the normal branch also calls asNormal and discards its result,
	/// so the variant check and the cast of the payload both run.
	/// </summary>
	virtual public  void
			matchUnpack() {
		if (isNormal()) {
			this.asNormal();
		}
		else if (isCount()) {
			//nothing
		}
		else  {
			throw  ocean.common.Err.errM(this);
		}
	}


	override public  string
			ToString() {
		 string result;
		if (isNormal()) {
			result = "normal(" + asNormal() + ")";
		}else 
		if (isCount()) {
			result = "count";
		}else  {
			throw  SchemaException.err();
		}
		return result;
	}


	virtual public  bool
			eq(CAggrExprBody obj) {
		bool result;
		if (obj==null) {
			result = false;
		}else 
		if (this== obj) {
			result = true;
		}else  {
			// Payloads are compared with Equals rather than eq; for count both values are null, so
			// two count bodies are equal on the variant alone.
			result = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && (value).Equals(obj.value));
		}
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CAggrExprBody && eq((CAggrExprBody)obj);
		return result;
	}


	/// <summary>
	/// Worked numbers: the seed variant*(variant-79)+1601 is 1601 for normal (0) and 1*(-78)+1601 =
	/// 1523 for count (1). A normal body XORs in its payload's hash, string payloads going through
	/// StringImpl.hashCode; count has no payload and XORs in TYPE_HASH instead. A 0 result is
	/// replaced by TYPE_HASH so the cache stays valid.
	/// </summary>
	override public int
			GetHashCode() {
		if (hash==0) {
			int digest=variant * (variant - 79) + 1601;
			 if (value!=null){
				 object o=  value;
				digest = digest ^ (o is string ? StringImpl.hashCode((string)o) : o.GetHashCode());
			}
			else  {
				digest ^= CAggrExprBody.TYPE_HASH;
			}
			hash = digest != 0 ? digest : CAggrExprBody.TYPE_HASH;
		}
		int result = hash;
		return result;
	}
}
}
