/*
 * Holds a semantically rejected int as an immutable triple: an error text, the parsed number and
 * the source text it was read from. create and the setters null-check the two strings; the int
 * needs no check. Each setter returns a new instance with one field replaced. Equality compares
 * all three fields in order, and the hash combines them once and caches the result.
 */
using System;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using schema;

using ocean;
using elmevio;


using ocean.common;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.dialog.types{
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public  class InvalidInt : ImmObject{
	private const int TYPE_HASH = 161591960;
	private int hash;
	private readonly String error;
	private readonly int value;
	/// <summary>
	/// Keeps the original text next to the parsed value, so inputs that parse to the same number
	/// remain distinguishable.
	/// </summary>
	private readonly String strValue;
	private InvalidInt(String error,int value,String strValue){
		hash = 0;
		this.error=error;
		this.value=value;
		this.strValue=strValue;
		;
	}

	public  static InvalidInt create (String error,int value,String strValue){
		SchemaException.ensure(error != null);
		SchemaException.ensure(true);
		SchemaException.ensure(strValue != null);
		InvalidInt result = new InvalidInt((error), (value), (strValue));
		return result;
	}

	public  virtual String getError (){
		String result = error;
		return result;
	}

	public  virtual int getValue (){
		int result = value;
		return result;
	}

	public  virtual String getStrValue (){
		String result = strValue;
		return result;
	}

	public  virtual InvalidInt setError (String error){
		SchemaException.ensure(error != null);
		InvalidInt result = new InvalidInt((error), (value), (strValue));
		return result;
	}

	public  virtual InvalidInt setValue (int value){
		SchemaException.ensure(true);
		InvalidInt result = new InvalidInt((error), (value), (strValue));
		return result;
	}

	public  virtual InvalidInt setStrValue (String strValue){
		SchemaException.ensure(strValue != null);
		InvalidInt result = new InvalidInt((error), (value), (strValue));
		return result;
	}

	public override bool Equals (Object obj){
		bool result = (obj is InvalidInt && eq((InvalidInt)obj));
		return result;
	}

	/// <summary>
	/// Short-circuits in field order: error, then value, then strValue. The same number from
	/// different text is unequal, for example 7 read from "7" versus "07".
	/// </summary>
	public  virtual bool eq (InvalidInt obj){
		bool result;
		if (obj == null)
			result = false;
		else if (this == obj)
			result = true;
		else 
			result = eqError(this, obj) && eqValue(this, obj) && eqStrValue(this, obj);
		return result;
	}

	private  static bool eqError (InvalidInt o1,InvalidInt o2){
		String c1 = o1.getError(), c2 = o2.getError();
		bool result = ((c1 == null) ? (c2 == null) : c1.Equals(c2));
		return result;
	}

	private  static bool eqValue (InvalidInt o1,InvalidInt o2){
		int c1 = o1.getValue(), c2 = o2.getValue();
		bool result = (c1 == c2);
		return result;
	}

	private  static bool eqStrValue (InvalidInt o1,InvalidInt o2){
		String c1 = o1.getStrValue(), c2 = o2.getStrValue();
		bool result = ((c1 == null) ? (c2 == null) : c1.Equals(c2));
		return result;
	}

	/// <summary>
	/// Produces text such as {error=E, value=7, strValue=07}.
	/// </summary>
	public override String ToString (){
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("error=");
		sb.append(getError());
		sb.append(", ");
		sb.append("value=");
		sb.append(getValue());
		sb.append(", ");
		sb.append("strValue=");
		sb.append(getStrValue());
		sb.append("}");
		String result = sb.ToString();
		return result;
	}

	public override int GetHashCode (){
		int result;
		if (hash == 0){
			result = TYPE_HASH;
			result ^= StringImpl.hashCode(error) + -1608507720;
			// The int serves as its own hash, offset by a constant before the XOR. The addition
			// wraps on overflow under C#'s default unchecked arithmetic.
			result ^= value + -1593319903;
			result ^= StringImpl.hashCode(strValue) + 277696272;
			hash = (result != 0) ? result : TYPE_HASH;
		}
		
		result = hash;
		return result;
	}

	public virtual Object MemberwiseClone ()
	{
		ObjectImpl.clone(this);
		Object result = base.MemberwiseClone();
		return result;
	}
}}
