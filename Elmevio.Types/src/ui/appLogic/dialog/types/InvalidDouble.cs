/*
 * Holds a semantically rejected double as an immutable pair of an error text and the number
 * itself. Only the error string is null-checked, since a double cannot be null. Setters return new
 * instances with one field changed, and each new instance starts with an uncomputed hash. Equality
 * compares the error with Equals and the number with ==. The hash mixes both fields and is cached
 * on first use.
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
public  class InvalidDouble : ImmObject{
	private const int TYPE_HASH = -814353272;
	private int hash;
	private readonly String error;
	private readonly double value;
	private InvalidDouble(String error,double value){
		hash = 0;
		this.error=error;
		this.value=value;
		;
	}

	public  static InvalidDouble create (String error,double value){
		SchemaException.ensure(error != null);
		SchemaException.ensure(true);
		InvalidDouble result = new InvalidDouble((error), (value));
		return result;
	}

	public  virtual String getError (){
		String result = error;
		return result;
	}

	public  virtual double getValue (){
		double result = value;
		return result;
	}

	public  virtual InvalidDouble setError (String error){
		SchemaException.ensure(error != null);
		InvalidDouble result = new InvalidDouble((error), (value));
		return result;
	}

	/// <summary>
	/// Returns a copy holding the new number; the receiver and its cached hash are left unchanged.
	/// </summary>
	public  virtual InvalidDouble setValue (double value){
		SchemaException.ensure(true);
		InvalidDouble result = new InvalidDouble((error), (value));
		return result;
	}

	public override bool Equals (Object obj){
		bool result = (obj is InvalidDouble && eq((InvalidDouble)obj));
		return result;
	}

	public  virtual bool eq (InvalidDouble obj){
		bool result;
		if (obj == null)
			result = false;
		else if (this == obj)
			result = true;
		else 
			result = eqError(this, obj) && eqValue(this, obj);
		return result;
	}

	private  static bool eqError (InvalidDouble o1,InvalidDouble o2){
		String c1 = o1.getError(), c2 = o2.getError();
		bool result = ((c1 == null) ? (c2 == null) : c1.Equals(c2));
		return result;
	}

	/// <summary>
	/// Uses ==, so NaN is never equal to NaN here, while 0.0 and -0.0 are equal. eq still treats an
	/// instance as equal to itself through its reference check.
	/// </summary>
	private  static bool eqValue (InvalidDouble o1,InvalidDouble o2){
		double c1 = o1.getValue(), c2 = o2.getValue();
		bool result = (c1 == c2);
		return result;
	}

	public override String ToString (){
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("{");
		sb.append("error=");
		sb.append(getError());
		sb.append(", ");
		sb.append("value=");
		sb.append(getValue());
		sb.append("}");
		String result = sb.ToString();
		return result;
	}

	public override int GetHashCode (){
		int result;
		if (hash == 0){
			result = TYPE_HASH;
			result ^= StringImpl.hashCode(error) + -1608507720;
			// The double enters the hash as Utilities.doubleToInt of the value XORed with
			// Utilities.doubleToInt of the value times -2147483648.0, then offset by this field's
			// constant.
			result ^= (Utilities.doubleToInt(value) ^ 
				Utilities.doubleToInt(value * -2147483648.0)) + -1593319903;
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
