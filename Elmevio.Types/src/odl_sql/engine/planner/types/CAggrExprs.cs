/*
 * Keeps an ordered, immutable list of CAggrExpr values on top of ObjectArray. Each change (add,
 * put, insert, remove, move, concat) returns a new CAggrExprs wrapping whatever array the matching
 * ObjectArray call returns, and the receiver's own reference is never reassigned. Equality and
 * hashing are delegated to the underlying array.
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
public class CAggrExprs:ImmObject {
	/// <summary>
	/// Shared empty list; the public constructor builds an equivalent one over ObjectArray.ZERO.
	/// </summary>
	public  static readonly  CAggrExprs EMPTY = new CAggrExprs();
	readonly  ObjectArray arr;

	private CAggrExprs(ObjectArray arr) {
		this.arr = arr;
	}


//    **** Empty constructor ****

	public CAggrExprs():this(ObjectArray.ZERO) {
	}


	virtual public  bool
			eq(CAggrExprs obj) {
		bool result = this.arr.Equals(obj.arr);
		return result;
	}


	override public  bool
			Equals(object obj) {
		bool result = obj is CAggrExprs && eq((CAggrExprs)obj);
		return result;
	}


	virtual public int
			size() {
		int result = this.arr.size();
		return result;
	}


	/// <summary>
	/// add, put and insert refuse null elements, so the cast in get only meets CAggrExpr values
	/// stored through these methods.
	/// </summary>
	virtual public  CAggrExprs
			add(CAggrExpr elem) {
		SchemaException.ensure(elem != null);
		CAggrExprs result = new CAggrExprs(this.arr.add((object)@elem));
		return result;
	}


	virtual public  CAggrExprs
			put(int i, CAggrExpr elem) {
		SchemaException.ensure(elem != null);
		CAggrExprs result = new CAggrExprs(this.arr.put(@i, (object)@elem));
		return result;
	}


	virtual public  CAggrExprs
			insert(int pos, CAggrExpr elem) {
		SchemaException.ensure(elem != null);
		CAggrExprs result = new CAggrExprs(this.arr.insert(@pos, (object)@elem));
		return result;
	}


	virtual public  CAggrExprs
			remove(int index) {
		CAggrExprs result = new CAggrExprs(this.arr.remove(@index));
		return result;
	}


	virtual public  CAggrExprs
			move(int oldpos, int newpos) {
		CAggrExprs result = new CAggrExprs(this.arr.move(@oldpos, @newpos));
		return result;
	}


	/// <summary>
	/// Appends obj's elements one by one through add, so each element passes the null check again;
	/// for example [a, b].concat([c]) builds [a, b, c], and an empty obj returns this same
	/// instance.
	/// </summary>
	virtual public  CAggrExprs
			concat(CAggrExprs obj) {
		 CAggrExprs buf=this;
		int i;
		for (i=0; i < obj.size(); i++) {
			buf = @buf.add(obj.get(i));
		}
		CAggrExprs result = buf;
		return result;
	}


	virtual public  CAggrExpr
			get(int ix) {
		 CAggrExpr curObj=(CAggrExpr)this.arr.get(ix);
		 CAggrExpr result=curObj;
		return result;
	}


	virtual public int
			find(CAggrExpr elem) {
		int result = this.arr.find((object)@elem);
		return result;
	}


	/// <summary>
	/// The separator is written after every element but the last: three elements give [x, y, z],
	/// and an empty list gives [].
	/// </summary>
	override public  string
			ToString() {
		 StringBuffer buffer=new  StringBuffer();
		buffer.append("[");
		int i;
		for (i=0; i < this.size(); i++) {
			buffer.append((object)this.get(i));
			if (i < size() - 1) {
				buffer.append(", ");
			}
		}
		buffer.append("]");
		string result = buffer.ToString();
		return result;
	}


	override public int
			GetHashCode() {
		int result = this.arr.GetHashCode();
		return result;
	}
}
}
