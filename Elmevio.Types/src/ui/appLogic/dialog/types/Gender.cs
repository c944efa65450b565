/*
 * Represents one of three grammatical genders as an immutable value that holds an int variant of
 * 0, 1 or 2. Only the three static fields call the private constructor, so each create method
 * returns the same shared instance every time. The predicates, ToString, eq, Equals and
 * GetHashCode all read that one field. Two objects of the same gender therefore compare equal even
 * when they are distinct instances, such as clones.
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
public  class Gender : ImmObject{
	private const int TYPE_HASH = 2129321697;
	private static readonly Gender CONST_MASCULINUM = new Gender(0);
	private static readonly Gender CONST_FEMININUM = new Gender(1);
	private static readonly Gender CONST_NEUTRUM = new Gender(2);
	/// <summary>
	/// The only state: 0 is masculinum, 1 femininum and 2 neutrum, fixed at construction.
	/// </summary>
	private readonly int variant;
	private Gender(int variant){
		this.variant=variant;
		;
	}

	public  static Gender createMasculinum (){
		Gender result = CONST_MASCULINUM;
		return result;
	}

	public  static Gender createFemininum (){
		Gender result = CONST_FEMININUM;
		return result;
	}

	public  static Gender createNeutrum (){
		Gender result = CONST_NEUTRUM;
		return result;
	}

	/// <summary>
	/// Returns without effect for each of the three genders; only an unrecognised variant reaches
	/// the Err.errM throw.
	/// </summary>
	public  virtual void match (){
		if (isMasculinum()){
		}
		
		else {
			if (isFemininum()){
			}
			else if (isNeutrum())
			{}
			
			else {
				throw Err.errM(this);
			}
		}
		
	}

	public  virtual bool isMasculinum (){
		bool result = ( variant == 0 );
		return result;
	}

	public  virtual bool isFemininum (){
		bool result = ( variant == 1 );
		return result;
	}

	public  virtual bool isNeutrum (){
		bool result = ( variant == 2 );
		return result;
	}

	/// <summary>
	/// Any variant outside 0–2 throws instead of yielding a name.
	/// </summary>
	public override String ToString (){
		String result;
		if (isMasculinum()){
			result="masculinum";
		}
		else if (isFemininum()){
			result="femininum";
		}
		else if (isNeutrum()){
			result="neutrum";
		}
		else 
			throw SchemaException.err();
		return result;
	}

	public  virtual bool eq (Gender obj){
		bool result;
		// A null argument yields false rather than throwing.
		if (obj == null)
			result = false;
		else 
			result = variant == obj.variant;
		return result;
	}

	public override bool Equals (Object obj){
		// The type test keeps null or a foreign type from reaching the cast, so both yield false.
		bool result = (obj is Gender && eq((Gender)obj));
		return result;
	}

	public override int GetHashCode (){
		// The hash depends only on variant: 1601, 1523 or 1447, each XORed with TYPE_HASH. Nothing
		// needs caching.
		int result = ((variant * (variant - 79)) + 1601) ^ TYPE_HASH;
		return result;
	}

	public virtual Object MemberwiseClone ()
	{
		ObjectImpl.clone(this);
		// The shallow copy duplicates only variant, so the clone equals the shared constant
		// through Equals but not by reference.
		Object result = base.MemberwiseClone();
		return result;
	}
}}
