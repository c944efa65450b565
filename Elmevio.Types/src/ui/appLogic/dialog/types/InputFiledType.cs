/*
 * Models the kind of value an input field accepts (string, int or double) as an immutable object
 * that holds an int variant of 0, 1 or 2. Only the three static fields invoke the private
 * constructor, so each create method hands out a shared singleton for its kind. Kind checks, the
 * textual name, equality and the hash all read that single field. Equals and GetHashCode therefore
 * agree, which lets instances serve as dictionary keys.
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
public  class InputFiledType : ImmObject{
	private const int TYPE_HASH = 692453688;
	private static readonly InputFiledType CONST_STRING = new InputFiledType(0);
	private static readonly InputFiledType CONST_INT = new InputFiledType(1);
	private static readonly InputFiledType CONST_DOUBLE = new InputFiledType(2);
	/// <summary>
	/// Holds the kind, set once: 0 is string, 1 is int and 2 is double.
	/// </summary>
	private readonly int variant;
	private InputFiledType(int variant){
		this.variant=variant;
		;
	}

	public  static InputFiledType createString (){
		InputFiledType result = CONST_STRING;
		return result;
	}

	public  static InputFiledType createInt (){
		InputFiledType result = CONST_INT;
		return result;
	}

	public  static InputFiledType createDouble (){
		InputFiledType result = CONST_DOUBLE;
		return result;
	}

	/// <summary>
	/// Each of the three kinds falls through silently; only a variant outside them reaches the
	/// Err.errM throw.
	/// </summary>
	public  virtual void match (){
		if (isString()){
		}
		
		else {
			if (isInt()){
			}
			else if (isDouble())
			{}
			
			else {
				throw Err.errM(this);
			}
		}
		
	}

	public  virtual bool isString (){
		bool result = ( variant == 0 );
		return result;
	}

	public  virtual bool isInt (){
		bool result = ( variant == 1 );
		return result;
	}

	public  virtual bool isDouble (){
		bool result = ( variant == 2 );
		return result;
	}

	/// <summary>
	/// Lowercase kind names. Any other variant throws SchemaException.err.
	/// </summary>
	public override String ToString (){
		String result;
		if (isString()){
			result="string";
		}
		else if (isInt()){
			result="int";
		}
		else if (isDouble()){
			result="double";
		}
		else 
			throw SchemaException.err();
		return result;
	}

	public  virtual bool eq (InputFiledType obj){
		bool result;
		// Null compares unequal instead of raising an exception.
		if (obj == null)
			result = false;
		else 
			result = variant == obj.variant;
		return result;
	}

	public override bool Equals (Object obj){
		// Null or a non-InputFiledType fails the is check, so the cast to InputFiledType is
		// reached only for a real instance.
		bool result = (obj is InputFiledType && eq((InputFiledType)obj));
		return result;
	}

	public override int GetHashCode (){
		// Worked values: string 1601, int 1523, double 1447, each XORed with TYPE_HASH. Each kind
		// therefore gets a distinct hash.
		int result = ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
		return result;
	}

	public virtual Object MemberwiseClone ()
	{
		ObjectImpl.clone(this);
		// The copy carries the same variant, so it is a new object that still matches the
		// singleton under Equals, though == on references would differ.
		Object result = base.MemberwiseClone();
		return result;
	}
}}
