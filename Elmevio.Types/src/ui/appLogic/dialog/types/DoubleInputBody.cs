/*
 * Represents the result of reading a double from dialog input as one of three immutable cases: a
 * valid number, a semantically invalid value (InvalidDouble) or a syntactically invalid raw string
 * (Invalid). A private constructor stores an integer tag next to one payload object. The factories
 * choose the tag, and each asX accessor checks its isX test before casting the payload. Equality,
 * hashing and ToString all branch on the same tag, and the hash is cached after first use.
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
public  class DoubleInputBody : ImmObject{
	private const int TYPE_HASH = -806148197;
	private int hash;
	/// <summary>
	/// Tag for the case: 0 valid, 1 semantically invalid, 2 syntactically invalid. It decides which
	/// cast is applied to value.
	/// </summary>
	private readonly int variant;
	private readonly Object value;

	private DoubleInputBody(int variant,Object value){
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant=variant;
		this.value=value;
		;
	}

	public  static DoubleInputBody createValid (double value){
		// The double is boxed as java.lang.Double so that all three cases can share the Object
		// field; asValid unboxes it again.
		DoubleInputBody result = new DoubleInputBody(0, (new java.lang.Double(value))
		);
		return result;
	}

	public  static DoubleInputBody createSemInvalid (InvalidDouble value){
		DoubleInputBody result = new DoubleInputBody(1, (value)
		);
		return result;
	}

	public  static DoubleInputBody createSynInvalid (Invalid value){
		DoubleInputBody result = new DoubleInputBody(2, (value)
		);
		return result;
	}

	public  static DoubleInputBody mkSemInvalid (String error,double value){
		DoubleInputBody result = createSemInvalid(InvalidDouble.create(((String)error), ((double)value)));
		return result;
	}

	public  static DoubleInputBody mkSynInvalid (String error,String value){
		DoubleInputBody result = createSynInvalid(Invalid.create(((String)error), ((String)value)));
		return result;
	}

	public  virtual bool isValid (){
		bool result = ( variant == 0 );
		return result;
	}

	public  virtual double asValid (){
		SchemaException.ensure(isValid());
		double result=((java.lang.Double)value).doubleValue()
		;
		return result;
	}

	public  virtual bool isSemInvalid (){
		bool result = ( variant == 1 );
		return result;
	}

	public  virtual InvalidDouble asSemInvalid (){
		SchemaException.ensure(isSemInvalid());
		InvalidDouble result=(InvalidDouble)value
		;
		return result;
	}

	public  virtual bool isSynInvalid (){
		bool result = ( variant == 2 );
		return result;
	}

	public  virtual Invalid asSynInvalid (){
		SchemaException.ensure(isSynInvalid());
		Invalid result=(Invalid)value
		;
		return result;
	}

	/// <summary>
	/// Only confirms that the tag is one of the three known cases. The factories create no other
	/// tag, so their instances do not reach the throwing branch.
	/// </summary>
	public  virtual void match (){
		if (isValid()){
		}
		
		else {
			if (isSemInvalid()){
			}
			else if (isSynInvalid())
			{}
			
			else {
				throw Err.errM(this);
			}
		}
		
	}

	/// <summary>
	/// Calls the accessor for the current case so that the payload cast for that tag actually runs;
	/// the returned values are discarded.
	/// </summary>
	public  virtual void matchUnpack (){
		if (isValid()){
			this.asValid();
		}
		else if (isSemInvalid()){
			this.asSemInvalid();
		}
		else if (isSynInvalid()){
			this.asSynInvalid();
		}
		else {
			throw Err.errM(this);
		}
	}

	public override String ToString (){
		String result;
		if (isValid()){
			result=new java.lang.StringBuffer().append("valid(").append(this.asValid()).append(")").ToString();
		}
		else if (isSemInvalid()){
			result="semInvalid("+this.asSemInvalid()+")";
		}
		else if (isSynInvalid()){
			result="synInvalid("+this.asSynInvalid()+")";
		}
		else 
			throw SchemaException.err();
		return result;
	}

	/// <summary>
	/// Instances with different tags are never equal, even when their payloads compare equal;
	/// within one tag, Equals on the payloads decides.
	/// </summary>
	public  virtual bool eq (DoubleInputBody obj){
		bool result;
		if (obj == null)
			result = false;
		else if (this == obj)
			result = true;
		else 
			result = variant == obj.variant && 
				(value == null ? obj.value == null : value.Equals(obj.value))
				
				;
		return result;
	}

	public override bool Equals (Object obj){
		bool result = (obj is DoubleInputBody && eq((DoubleInputBody)obj));
		return result;
	}

	public override int GetHashCode (){
		int result;
		// The tag term is 1601 for tag 0, 1*(1-79)+1601 = 1523 for tag 1 and 2*(2-79)+1601 = 1447
		// for tag 2, and it is XORed with the payload hash. A zero result is stored as TYPE_HASH,
		// so the cache is not recomputed on the next call.
		if (hash == 0){
			result = ((variant * (variant - 79)) + 1601) ^
				(value == null ? TYPE_HASH : 
					(!(value is String) ? value.GetHashCode() : 
						StringImpl.hashCode((String)value)))
			;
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
