using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema ix : int WHERE_NON_NEGATIVE;
 * @schema ixx : int WHERE_NON_NEGATIVE;
 * @schema mod : elmevio.reportschema.CondSelModifierInfo;
 *   По какой причине мы сериализуем такой сложный объект?
 *   Неужели нельзя сериализовать его части по отдельности?
 *   По какой причине вообще сериализуется этот класс?
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangeCondSelCmd : ImmObject {
	//fields
	private readonly int ix/*WHERE_NON_NEGATIVE*/;
	/// <summary>
	/// ix and ixx are plain ints with no range check here. mod is the only reference field and the
	/// only one validated.
	/// </summary>
	private readonly int ixx/*WHERE_NON_NEGATIVE*/;
	private readonly elmevio.reportschema.CondSelModifierInfo mod;
	
	//// 	implementation
	//// end
	
	private ChangeCondSelCmd(int ix/*WHERE_NON_NEGATIVE*/, int ixx/*WHERE_NON_NEGATIVE*/, elmevio.reportschema.CondSelModifierInfo mod) {
		this.ix = ix;
		this.ixx = ixx;
		this.mod = mod;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// Only mod is checked. The ensure(true) calls for ix and ixx always pass, so any int,
	/// including a negative one, is accepted.
	/// </summary>
	public static ChangeCondSelCmd create(int ix/*WHERE_NON_NEGATIVE*/, int ixx/*WHERE_NON_NEGATIVE*/, elmevio.reportschema.CondSelModifierInfo mod) /** @throws SchemaException */ {
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(mod != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		ChangeCondSelCmd recv = new ChangeCondSelCmd(ix/*WHERE_NON_NEGATIVE*/, ixx/*WHERE_NON_NEGATIVE*/, mod);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual int getIx() {
		//// 	  implementation$query[ix]
		//// 	  end
		return ix;
	}
	
	public virtual int getIxx() {
		//// 	  implementation$query[ixx]
		//// 	  end
		return ixx;
	}
	
	public virtual elmevio.reportschema.CondSelModifierInfo getMod() {
		//// 	  implementation$query[mod]
		//// 	  end
		return mod;
	}
	
	/// <summary>
	/// Returns a new command with ix replaced. Its ensure is always true, so this never throws in
	/// the code here. setIxx behaves the same way.
	/// </summary>
	public virtual ChangeCondSelCmd setIx(int ix) /** @throws SchemaException */ {
		//// 	  implementation$update[ix]
		SchemaException.ensure(true);
		//// 	  end
		ChangeCondSelCmd recv = new ChangeCondSelCmd(ix, ixx, mod);
		//// 	  implementation$postUpdate[ix;recv]
		//// 	  end
		return recv;
	}
	
	public virtual ChangeCondSelCmd setIxx(int ixx) /** @throws SchemaException */ {
		//// 	  implementation$update[ixx]
		SchemaException.ensure(true);
		//// 	  end
		ChangeCondSelCmd recv = new ChangeCondSelCmd(ix, ixx, mod);
		//// 	  implementation$postUpdate[ixx;recv]
		//// 	  end
		return recv;
	}
	
	/// <summary>
	/// Returns a new command with mod replaced. A null mod throws SchemaException, as in create.
	/// </summary>
	public virtual ChangeCondSelCmd setMod(elmevio.reportschema.CondSelModifierInfo mod) /** @throws SchemaException */ {
		//// 	  implementation$update[mod]
		SchemaException.ensure(mod != null);
		//// 	  end
		ChangeCondSelCmd recv = new ChangeCondSelCmd(ix, ixx, mod);
		//// 	  implementation$postUpdate[mod;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// null or another type gives false. Otherwise ix, ixx and mod must all match through eq.
		return (obj is ChangeCondSelCmd) && eq((ChangeCondSelCmd)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqIx(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
		//lazy comparison
		int v1 = o1.getIx();
		int v2 = o2.getIx();
		return v1 == v2;			
	}
	private static bool eqIxx(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
		//lazy comparison
		int v1 = o1.getIxx();
		int v2 = o2.getIxx();
		return v1 == v2;			
	}
	private static bool eqMod(ChangeCondSelCmd o1, ChangeCondSelCmd o2) {
		elmevio.reportschema.CondSelModifierInfo v1 = o1.getMod();
		elmevio.reportschema.CondSelModifierInfo v2 = o2.getMod();
		// A null on one side only counts as different. Two non-null values are compared with
		// CondSelModifierInfo.eq.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}

	/// <summary>
	/// The same reference returns true at once. A mismatch in ix or ixx returns before mod.eq is
	/// ever called.
	/// </summary>
	public virtual bool eq(ChangeCondSelCmd obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqIx(this, obj) &&
			eqIxx(this, obj) &&
			eqMod(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("ix=");
		buf.append(getIx());
		buf.append(", ");
		buf.append("ixx=");
		buf.append(getIxx());
		buf.append(", ");
		buf.append("mod=");
		buf.append(getMod());
		buf.append("}");
		return buf.ToString();
	}

	//// /**
	//// * Returns the hash code of this object.
	//// * Two objects that are eq() have the same hash code.
	//// **/
	////assert no JavaNoHashCode
	//fieldinit
	private int hash = 0;

	public override int GetHashCode() {
		// for this class compute the hash of the components, scramble
		// them using the arbitrary value below, and XOR add all components
		// Prevent 0 hash code: it is like NullPointerException
		if (hash == 0) {
			// The hash is cached in hash after the first call. ix and ixx get different offsets,
			// so swapping their values usually changes the hash. For example, ix 0 contributes
			// -1345880449 and ixx 0 contributes 1227379161.
			int h = TYPE_HASH;
			//hash($fields)
			h ^= ix + - 1345880449;
			h ^= ixx + 1227379161;
			h ^= mod.GetHashCode() + 1227382706;
			
			// A computed 0 would be recomputed on every call, so TYPE_HASH (-1957476302) is stored
			// in its place.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name ChangeCondSelCmd.
	private const int TYPE_HASH = - 1957476302;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. The copy shares mod and the
		// cached hash.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//ChangeCondSelCmd
}//elmevio.logic.intf.appliers
