/*
 * Represents the result of reading an int from dialog input as one of three immutable cases: a
 * valid ValidInt, a semantically invalid InvalidInt or a syntactically invalid Invalid. The
 * tag-plus-payload layout matches the double input type: factories pick the tag, and accessors
 * check the tag before casting. The mk factories build the payload objects from raw parts, so
 * callers need not construct them. ToString, equality and the cached hash all branch on the tag.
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
public  class IntInput : ImmObject{
	private const int TYPE_HASH = 609079611;
	private int hash;
	private readonly int variant;
	private readonly Object value;

	/// <summary>
	/// The payload is checked as non-null with SchemaException.ensure before it is stored.
	/// </summary>
	private IntInput(int variant,Object value){
		hash = 0;
		SchemaException.ensure(value != null);
		this.variant=variant;
		this.value=value;
		;
	}

	/// <summary>
	/// The valid case stores a ValidInt object rather than a boxed number, so asValid returns it
	/// without unboxing.
	/// </summary>
	public  static IntInput createValid (ValidInt value){
		IntInput result = new IntInput(0, (value)
		);
		return result;
	}

	public  static IntInput createSemInvalid (InvalidInt value){
		IntInput result = new IntInput(1, (value)
		);
		return result;
	}

	public  static IntInput createSynInvalid (Invalid value){
		IntInput result = new IntInput(2, (value)
		);
		return result;
	}

	/// <summary>
	/// Each payload is built from the parsed int together with the text it came from (strValue).
	/// </summary>
	public  static IntInput mkValid (int value,String strValue){
		IntInput result = createValid(ValidInt.create(((int)value), ((String)strValue)));
		return result;
	}

	public  static IntInput mkSemInvalid (String error,int value,String strValue){
		IntInput result = createSemInvalid(InvalidInt.create(((String)error), ((int)value), ((String)strValue)));
		return result;
	}

	public  static IntInput mkSynInvalid (String error,String value){
		IntInput result = createSynInvalid(Invalid.create(((String)error), ((String)value)));
		return result;
	}

	public  virtual bool isValid (){
		bool result = ( variant == 0 );
		return result;
	}

	public  virtual ValidInt asValid (){
		SchemaException.ensure(isValid());
		ValidInt result=(ValidInt)value
		;
		return result;
	}

	public  virtual bool isSemInvalid (){
		bool result = ( variant == 1 );
		return result;
	}

	public  virtual InvalidInt asSemInvalid (){
		SchemaException.ensure(isSemInvalid());
		InvalidInt result=(InvalidInt)value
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

	/// <summary>
	/// The result is the case name wrapped around the payload's own text, for example
	/// synInvalid({error=E, value=V}) for an Invalid payload.
	/// </summary>
	public override String ToString (){
		String result;
		if (isValid()){
			result="valid("+this.asValid()+")";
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

	public  virtual bool eq (IntInput obj){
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
		bool result = (obj is IntInput && eq((IntInput)obj));
		return result;
	}

	/// <summary>
	/// The tag term (1601, 1523 or 1447) is XORed with the payload hash and cached, with a zero
	/// result replaced by TYPE_HASH.
	/// </summary>
	public override int GetHashCode (){
		int result;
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

	/// <summary>
	/// Makes a shallow copy with base.MemberwiseClone. The clone shares the payload and carries
	/// over the cached hash, which stays correct because variant and value are readonly.
	/// </summary>
	public virtual Object MemberwiseClone ()
	{
		ObjectImpl.clone(this);
		Object result = base.MemberwiseClone();
		return result;
	}
}}
