/*
 * Represents one date comparison as a tagged union. An integer tag from 0 to 6 selects between,
 * after, before, year, month, equal or notEqual, and one object field holds the payload: an
 * OperandPair for between and a ValueExpr for every other tag. The constructor is private, so
 * instances come only from the createX factories or mkBetween. Each isX method tests the tag, and
 * each asX method checks it with SchemaException.ensure before casting the payload. ToString,
 * match and matchUnpack walk the same if-chain in tag order, while equality and hashing combine
 * the tag with the payload.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;

namespace elmevio.logic.intf.types {
    public class DateExprOp : ImmObject {
	/// <summary>
	/// Fallback hash, stored when the computed value is 0 so the cache field never holds 0 after
	/// computation.
	/// </summary>
	const int TYPE_HASH = 2128336932;
	/// <summary>
	/// Cached hash; 0 means not yet computed.
	/// </summary>
	int hash = 0;

	/// <summary>
	/// Tag from 0 to 6, fixed by the factory that built the instance.
	/// </summary>
	readonly int variant;
	readonly object value;
	

	DateExprOp(int variant, object value) {
	    
	    // Every variant requires a payload, so a createX call with null fails here.
	    SchemaException.ensure(value != null);
	    
	    this.variant = variant;
	    this.value = value;
	}
	
	public virtual bool isBetween(){
	    bool ret =  variant == 0;
	    return ret;
	}


	public static DateExprOp createBetween(OperandPair value){
	    DateExprOp ret = new DateExprOp(0,value);
	    return ret;
	}
		
	public virtual OperandPair asBetween(){
	    SchemaException.ensure(isBetween());
	    // The cast holds because only createBetween stores tag 0, and it takes an OperandPair.
	    OperandPair ret = (OperandPair)value;
	    return ret;
	}
        public virtual bool isAfter(){
	    bool ret =  variant == 1;
	    return ret;
	}

	public static DateExprOp createAfter(ValueExpr value){
	    DateExprOp ret = new DateExprOp(1,value);
	    return ret;
	}
		
	public virtual ValueExpr asAfter(){
	    SchemaException.ensure(isAfter());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}
        public virtual bool isBefore(){
	    bool ret =  variant == 2;
	    return ret;
	}

	public static DateExprOp createBefore(ValueExpr value){
	    DateExprOp ret = new DateExprOp(2,value);
	    return ret;
	}
		
	public virtual ValueExpr asBefore(){
	    SchemaException.ensure(isBefore());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}
        public virtual bool isYear(){
	    bool ret =  variant == 3;
	    return ret;
	}

	public static DateExprOp createYear(ValueExpr value){
	    DateExprOp ret = new DateExprOp(3,value);
	    return ret;
	}
		
	public virtual ValueExpr asYear(){
	    SchemaException.ensure(isYear());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}
        public virtual bool isMonth(){
	    bool ret =  variant == 4;
	    return ret;
	}

	public static DateExprOp createMonth(ValueExpr value){
	    DateExprOp ret = new DateExprOp(4,value);
	    return ret;
	}
		
	public virtual ValueExpr asMonth(){
	    SchemaException.ensure(isMonth());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}
        public virtual bool isEqual(){
	    bool ret =  variant == 5;
	    return ret;
	}

	public static DateExprOp createEqual(ValueExpr value){
	    DateExprOp ret = new DateExprOp(5,value);
	    return ret;
	}
		
	public virtual ValueExpr asEqual(){
	    SchemaException.ensure(isEqual());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}
        public virtual bool isNotEqual(){
	    bool ret =  variant == 6;
	    return ret;
	}

	public static DateExprOp createNotEqual(ValueExpr value){
	    DateExprOp ret = new DateExprOp(6,value);
	    return ret;
	}
		
	public virtual ValueExpr asNotEqual(){
	    SchemaException.ensure(isNotEqual());
	    ValueExpr ret = (ValueExpr)value;
	    return ret;
	}



	/// <summary>
	/// Wraps the two bounds in an OperandPair and tags it as between, so the result prints as
	/// between( followed by the pair's text and a closing parenthesis.
	/// </summary>
	public static DateExprOp mkBetween
	    (ValueExpr first, ValueExpr second) {
	    DateExprOp ret = createBetween(OperandPair.create(first,second));
	    return ret;
	}

	/// <summary>
	/// The branches are empty, so this returns with no effect for tags 0 to 6 and throws
	/// Err.errM(this) for any other tag.
	/// </summary>
	public virtual void match() {
		if (isBetween()) {
		} else if (isAfter()) {
		} else if (isBefore()) {
		} else if (isYear()) {
		} else if (isMonth()) {
		} else if (isEqual()) {
		} else if (isNotEqual()) {
		} else {
		    throw Err.errM(this);
		}
	}
	
	/// <summary>
	/// Like match, but it also calls each asX accessor, so ensure checks the tag a second time and
	/// the payload is cast.
	/// </summary>
	public virtual void matchUnpack() {
	    if (isBetween()) {
		OperandPair unpacked = asBetween();
	    } else if (isAfter()) {
		ValueExpr unpacked = asAfter();
	    } else if (isBefore()) {
		ValueExpr unpacked = asBefore();
	    } else if (isYear()) {
		ValueExpr unpacked = asYear();
	    } else if (isMonth()) {
		ValueExpr unpacked = asMonth();
	    } else if (isEqual()) {
		ValueExpr unpacked = asEqual();
	    } else if (isNotEqual()) {
		ValueExpr unpacked = asNotEqual();
	    } else {
		throw Err.errM(this);
	    }
	}

	/// <summary>
	/// Writes the variant name followed by the payload in parentheses; for example, a before tag
	/// whose payload prints as d gives before(d).
	/// </summary>
	public override string ToString() {
	    string ret;
	    if (isBetween()) {
		ret = "between("+asBetween()+")";
	    } else if (isAfter()) {
		ret = "after("+asAfter()+")";
	    } else if (isBefore()) {
		ret = "before("+asBefore()+")";
	    } else if (isYear()) {
		ret = "year("+asYear()+")";
	    } else if (isMonth()) {
		ret = "month("+asMonth()+")";
	    } else if (isEqual()) {
		ret = "equal("+asEqual()+")";
	    } else if (isNotEqual()) {
		ret = "notEqual("+asNotEqual()+")";
	    } else {
		throw SchemaException.err();
	    }
	    return ret;
	}

	public virtual bool eq(DateExprOp obj) {
	    bool ret;
	    if (obj == null) {
		ret = false;
	    } else if (this == obj) {
		ret = true;
	    } else {
		// Tags must match and payloads must be Equal; the null test on value guards the Equals
		// call, although the constructor already requires a non-null payload.
		ret = variant == obj.variant &&
		    (value == null ? obj.value == null : value.Equals(obj.value));
	    }
	    return ret;
	}
	
	public override  bool Equals(object obj) {
	    bool ret = (obj is DateExprOp && eq((DateExprOp)obj));
	    return ret;
	}
	public override int GetHashCode() {
	    int ret;
	    if (this.hash == 0) {
	        // The seed depends only on the tag: tag 0 gives 1601, and tag 3 gives 3*(3-79)+1601 =
	        // 1373.
	        ret = variant*(variant-79)+1601 ;
	        if (value != null) {
 		    Object objhash = value;
		    // String payloads are hashed through StringImpl.hashCode rather than .NET GetHashCode;
		    // other payloads use their own GetHashCode.
		    ret = ret ^ (!(objhash is string) ? objhash.GetHashCode() : StringImpl.hashCode((string)objhash));
		}
		else {
		    ret =ret ^ TYPE_HASH;
		}
		// A result of 0 is replaced by TYPE_HASH; otherwise the cache test above would recompute
		// on every call.
		this.hash = ret!=0 ? ret : TYPE_HASH;
	    }	
	    return this.hash;
	}

/// <summary>
/// This public virtual member hides the protected Object.MemberwiseClone; it calls ObjectImpl.clone
/// on this and then returns the base shallow copy.
/// </summary>
public virtual new Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}



    }
}
