using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema closing : boolean default false;
 * @schema pendingOps : int WITH_INITIAL 0 WHERE_NON_NEGATIVE;
 * @schema registrationData : RegistrationDataOrError = [der elmevio.registration.types.RegistrationDataOrError.reading()];
 *   Не слишком идеально... Должно записываться только в сессии храниться,
 *   но, для простоты, обработаем "как есть".
 * @schema storeServerPasswd : boolean default false;
 *   Запомнить ли пароль сервера в Ser-файле (для R3S).
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AppState : ImmObject {
	//fields
	private readonly bool closing/*false*/;
	/// <summary>
	/// Only registrationData is a reference. closing, pendingOps and storeServerPasswd are value
	/// fields and need no null check.
	/// </summary>
	private readonly int pendingOps/*0; WHERE_NON_NEGATIVE*/;
	private readonly elmevio.registration.types.RegistrationDataOrError registrationData/*=reading()*/;
	private readonly bool storeServerPasswd/*false*/;
	
	//// 	implementation
	//// end
	
	private AppState(bool closing/*false*/, int pendingOps/*0; WHERE_NON_NEGATIVE*/, elmevio.registration.types.RegistrationDataOrError registrationData/*=reading()*/, bool storeServerPasswd/*false*/) {
		this.closing = closing;
		this.pendingOps = pendingOps;
		this.registrationData = registrationData;
		this.storeServerPasswd = storeServerPasswd;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// Only registrationData is checked for null. The ensure(true) calls for the three value
	/// parameters always pass, so any bool and any int are accepted here.
	/// </summary>
	public static AppState create(bool closing/*false*/, int pendingOps/*0; WHERE_NON_NEGATIVE*/, elmevio.registration.types.RegistrationDataOrError registrationData/*=reading()*/, bool storeServerPasswd/*false*/) /** @throws SchemaException */ {
		SchemaException.ensure(true);
		SchemaException.ensure(true);
		SchemaException.ensure(registrationData != null);
		SchemaException.ensure(true);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		AppState recv = new AppState(closing/*false*/, pendingOps/*0; WHERE_NON_NEGATIVE*/, registrationData, storeServerPasswd/*false*/);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual bool getClosing() {
		//// 	  implementation$query[closing]
		//// 	  end
		return closing;
	}
	
	public virtual int getPendingOps() {
		//// 	  implementation$query[pendingOps]
		//// 	  end
		return pendingOps;
	}
	
	public virtual elmevio.registration.types.RegistrationDataOrError getRegistrationData() {
		//// 	  implementation$query[registrationData]
		//// 	  end
		return registrationData;
	}
	
	public virtual bool getStoreServerPasswd() {
		//// 	  implementation$query[storeServerPasswd]
		//// 	  end
		return storeServerPasswd;
	}
	
	/// <summary>
	/// Each set method returns a new AppState with one field replaced and leaves this one
	/// unchanged. Only setRegistrationData can fail, and only on null.
	/// </summary>
	public virtual AppState setClosing(bool closing) /** @throws SchemaException */ {
		//// 	  implementation$update[closing]
		SchemaException.ensure(true);
		//// 	  end
		AppState recv = new AppState(closing, pendingOps, registrationData, storeServerPasswd);
		//// 	  implementation$postUpdate[closing;recv]
		//// 	  end
		return recv;
	}
	
	public virtual AppState setPendingOps(int pendingOps) /** @throws SchemaException */ {
		//// 	  implementation$update[pendingOps]
		SchemaException.ensure(true);
		//// 	  end
		AppState recv = new AppState(closing, pendingOps, registrationData, storeServerPasswd);
		//// 	  implementation$postUpdate[pendingOps;recv]
		//// 	  end
		return recv;
	}
	
	public virtual AppState setRegistrationData(elmevio.registration.types.RegistrationDataOrError registrationData) /** @throws SchemaException */ {
		//// 	  implementation$update[registrationData]
		SchemaException.ensure(registrationData != null);
		//// 	  end
		AppState recv = new AppState(closing, pendingOps, registrationData, storeServerPasswd);
		//// 	  implementation$postUpdate[registrationData;recv]
		//// 	  end
		return recv;
	}
	
	public virtual AppState setStoreServerPasswd(bool storeServerPasswd) /** @throws SchemaException */ {
		//// 	  implementation$update[storeServerPasswd]
		SchemaException.ensure(true);
		//// 	  end
		AppState recv = new AppState(closing, pendingOps, registrationData, storeServerPasswd);
		//// 	  implementation$postUpdate[storeServerPasswd;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// Value equality: null or another type gives false, and otherwise all four fields must
		// match through eq.
		return (obj is AppState) && eq((AppState)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqClosing(AppState o1, AppState o2) {
		//lazy comparison
		bool v1 = o1.getClosing();
		bool v2 = o2.getClosing();
		return v1 == v2;			
	}
	private static bool eqPendingOps(AppState o1, AppState o2) {
		//lazy comparison
		int v1 = o1.getPendingOps();
		int v2 = o2.getPendingOps();
		return v1 == v2;			
	}
	private static bool eqRegistrationData(AppState o1, AppState o2) {
		//lazy comparison
		elmevio.registration.types.RegistrationDataOrError v1 = o1.getRegistrationData();
		elmevio.registration.types.RegistrationDataOrError v2 = o2.getRegistrationData();
		// registrationData is compared with its own eq. A null on one side only counts as
		// different.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}
	private static bool eqStoreServerPasswd(AppState o1, AppState o2) {
		//lazy comparison
		bool v1 = o1.getStoreServerPasswd();
		bool v2 = o2.getStoreServerPasswd();
		return v1 == v2;			
	}

	/// <summary>
	/// The same reference short-circuits to true. Otherwise the cheap value fields before and after
	/// registrationData are compared in declaration order, and the first mismatch ends the check.
	/// </summary>
	public virtual bool eq(AppState obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqClosing(this, obj) &&
			eqPendingOps(this, obj) &&
			eqRegistrationData(this, obj) &&
			eqStoreServerPasswd(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("closing=");
		buf.append(getClosing());
		buf.append(", ");
		buf.append("pendingOps=");
		buf.append(getPendingOps());
		buf.append(", ");
		buf.append("registrationData=");
		buf.append(getRegistrationData());
		buf.append(", ");
		buf.append("storeServerPasswd=");
		buf.append(getStoreServerPasswd());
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
			// The hash is cached in hash after the first call. closing contributes 1537131162 when
			// false and its complement -1537131163 when true, so flipping the flag always changes
			// the hash.
			int h = TYPE_HASH;
			//hash($fields)
			h ^= closing ? ~1537131162 : 1537131162;
			// The addition wraps on overflow in unchecked arithmetic. For example, pendingOps 0
			// contributes -395980053.
			h ^= pendingOps + - 395980053;
			h ^= registrationData.GetHashCode() + - 73519789;
			// Here true takes the plain constant and false takes the complement (-1448990707), the
			// reverse of closing.
			h ^= storeServerPasswd ? 1448990706 : ~1448990706;
			
			// A computed 0 would be taken as uncached and recomputed on every call, so TYPE_HASH
			// (1221389072) is stored in its place.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name AppState.
	private const int TYPE_HASH = 1221389072;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. The copy keeps the same field
		// values and cached hash, which stays correct because nothing in the object can change.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//AppState
}//elmevio.logic.intf.appliers
