/*
 * Holds a syntactically rejected input as an immutable pair of an error text and the raw string
 * that was entered. create and the setters check both strings with SchemaException.ensure. Each
 * setter returns a new instance with one field replaced and leaves the receiver unchanged.
 * Equality compares both strings, and the hash is built once from both and then cached.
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
public  class Invalid : ImmObject{
	private const int TYPE_HASH = -670529065;
	private int hash;
	private readonly String error;
	private readonly String value;
	/// <summary>
	/// The constructor is private, so every instance comes from create or a setter, which run the
	/// null checks.
	/// </summary>
	private Invalid(String error,String value){
		hash = 0;
		this.error=error;
		this.value=value;
		;
	}

	public  static Invalid create (String error,String value){
		SchemaException.ensure(error != null);
		SchemaException.ensure(value != null);
		Invalid result = new Invalid((error), (value));
		return result;
	}

	public  virtual String getError (){
		String result = error;
		return result;
	}

	public  virtual String getValue (){
		String result = value;
		return result;
	}

	public  virtual Invalid setError (String error){
		SchemaException.ensure(error != null);
		Invalid result = new Invalid((error), (value));
		return result;
	}

	public  virtual Invalid setValue (String value){
		SchemaException.ensure(value != null);
		Invalid result = new Invalid((error), (value));
		return result;
	}

	public override bool Equals (Object obj){
		bool result = (obj is Invalid && eq((Invalid)obj));
		return result;
	}

	public  virtual bool eq (Invalid obj){
		bool result;
		if (obj == null)
			result = false;
		else if (this == obj)
			result = true;
		else 
			result = eqError(this, obj) && eqValue(this, obj);
		return result;
	}

	/// <summary>
	/// The comparison tolerates null: two null errors count as equal, while a null and a non-null
	/// error do not.
	/// </summary>
	private  static bool eqError (Invalid o1,Invalid o2){
		String c1 = o1.getError(), c2 = o2.getError();
		bool result = ((c1 == null) ? (c2 == null) : c1.Equals(c2));
		return result;
	}

	private  static bool eqValue (Invalid o1,Invalid o2){
		String c1 = o1.getValue(), c2 = o2.getValue();
		bool result = ((c1 == null) ? (c2 == null) : c1.Equals(c2));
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

	/// <summary>
	/// Each field hash has its own constant added before the XOR, so swapping error and value
	/// generally changes the result. A zero outcome is stored as TYPE_HASH so that the hash == 0
	/// test still means "not computed".
	/// </summary>
	public override int GetHashCode (){
		int result;
		if (hash == 0){
			result = TYPE_HASH;
			result ^= StringImpl.hashCode(error) + -1608507720;
			result ^= StringImpl.hashCode(value) + -1593319903;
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
