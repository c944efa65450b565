using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * This is a combination of:
 * - the document (design layer as dumped to XML),
 * - the application state (memory only),
 * - the server document (its copy that is on the server), and
 * - the app configuration (user-controlled application configuration options).
 * Admittedly, this is somewhat verbose and contrived.
 **/

/**
 * @schema document : DocumentDoc;
 *   Это содержимое файла .ser.
 * @schema appState : AppState;
 * @schema repository : RepositoryDocOption;
 * @schema config : FullConfig;
 **/


[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class AppDoc : ImmObject {
	//fields
	/**
	 * Это содержимое файла .ser.
	 **/
	private readonly DocumentDoc document;
	/// <summary>
	/// Every part is a readonly reference that is set only in the private constructor. A different
	/// document means a new AppDoc, made by create, a set method or MemberwiseClone.
	/// </summary>
	private readonly AppState appState;
	private readonly RepositoryDocOption repository;
	private readonly elmevio.config.FullConfig config;
	
	//// 	implementation
	//// end
	
	private AppDoc(DocumentDoc document, AppState appState, RepositoryDocOption repository, elmevio.config.FullConfig config) {
		this.document = document;
		this.appState = appState;
		this.repository = repository;
		this.config = config;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// This is the only public way to build an AppDoc. All four parts are required, and a null part
	/// fails its ensure with SchemaException before any object is made.
	/// </summary>
	public static AppDoc create(DocumentDoc document, AppState appState, RepositoryDocOption repository, elmevio.config.FullConfig config) /** @throws SchemaException */ {
		SchemaException.ensure(document != null);
		SchemaException.ensure(appState != null);
		SchemaException.ensure(repository != null);
		SchemaException.ensure(config != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		AppDoc recv = new AppDoc(document, appState, repository, config);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	// Это содержимое файла .ser.
	public virtual DocumentDoc getDocument() {
		//// 	  implementation$query[documentXmlNode]
		//// 	  end
		return document;
	}
	
	public virtual AppState getAppState() {
		//// 	  implementation$query[appState]
		//// 	  end
		return appState;
	}
	
	public virtual RepositoryDocOption getRepository() {
		//// 	  implementation$query[repository]
		//// 	  end
		return repository;
	}
	
	public virtual elmevio.config.FullConfig getConfig() {
		//// 	  implementation$query[config]
		//// 	  end
		return this.config;
	}
	
	// Это содержимое файла .ser.
	public virtual AppDoc setDocument(DocumentDoc document) /** @throws SchemaException */ {
		//// 	  implementation$update[documentXmlNode]
		SchemaException.ensure(document != null);
		//// 	  end
		AppDoc recv = new AppDoc(document, appState, repository, this.config);
		//// 	  implementation$postUpdate[documentXmlNode;recv]
		//// 	  end
		return recv;
	}
	
	/// <summary>
	/// Like every set method, this returns a copy with one part replaced and leaves this instance
	/// unchanged. The same null check as create applies, so no AppDoc built here holds a null part.
	/// </summary>
	public virtual AppDoc setAppState(AppState appState) /** @throws SchemaException */ {
		//// 	  implementation$update[appState]
		SchemaException.ensure(appState != null);
		//// 	  end
		AppDoc recv = new AppDoc(document, appState, repository, this.config);
		//// 	  implementation$postUpdate[appState;recv]
		//// 	  end
		return recv;
	}
	
	public virtual AppDoc setRepository(RepositoryDocOption repository) /** @throws SchemaException */ {
		//// 	  implementation$update[repository]
		SchemaException.ensure(repository != null);
		//// 	  end
		AppDoc recv = new AppDoc(document, appState, repository, this.config);
		//// 	  implementation$postUpdate[repository;recv]
		//// 	  end
		return recv;
	}
	
	public virtual AppDoc setConfig(elmevio.config.FullConfig config) /** @throws SchemaException */ {
		//// 	  implementation$update[config]
		SchemaException.ensure(config != null);
		//// 	  end
		AppDoc recv = new AppDoc(document, appState, repository, config);
		//// 	  implementation$postUpdate[config;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// A null or an object of another type gives false. Otherwise the result is eq's
		// part-by-part value comparison, which keeps Equals consistent with GetHashCode.
		return (obj is AppDoc) && eq((AppDoc)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqDocument(AppDoc o1, AppDoc o2) {
		DocumentDoc v1 = o1.getDocument();
		DocumentDoc v2 = o2.getDocument();
		// Two nulls count as equal and one null as different, so eq on the part is only called
		// when both are present.
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}
	private static bool eqAppState(AppDoc o1, AppDoc o2) {
		AppState v1 = o1.getAppState();
		AppState v2 = o2.getAppState();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}
	private static bool eqRepository(AppDoc o1, AppDoc o2) {
		RepositoryDocOption v1 = o1.getRepository();
		RepositoryDocOption v2 = o2.getRepository();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}
	private static bool eqConfig(AppDoc o1, AppDoc o2) {
		elmevio.config.FullConfig v1 = o1.getConfig();
		elmevio.config.FullConfig v2 = o2.getConfig();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}

	/// <summary>
	/// The same reference returns true without looking at the parts. Otherwise the parts are
	/// compared in declaration order, and the first mismatch skips the rest.
	/// </summary>
	public virtual bool eq(AppDoc obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqDocument(this, obj) &&
			eqAppState(this, obj) &&
			eqRepository(this, obj) &&
			eqConfig(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("document=");
		buf.append(getDocument());
		buf.append(", ");
		buf.append("appState=");
		buf.append(getAppState());
		buf.append(", ");
		buf.append("repository=");
		buf.append(getRepository());
		buf.append(", ");
		buf.append("config=");
		buf.append(getConfig());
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

	/// <summary>
	/// The hash is computed once and cached in hash, where 0 means not yet computed. It relies on
	/// the parts being non-null and never reassigned.
	/// </summary>
	public override int GetHashCode() {
		// for this class compute the hash of the components, scramble
		// them using the arbitrary value below, and XOR add all components
		// Prevent 0 hash code: it is like NullPointerException
		if (hash == 0) {
			int h = TYPE_HASH;
			//hash($fields)
			h ^= document.GetHashCode() + - 637663637;
			// Each part's hash is shifted by its own constant before the XOR, so equal values in
			// different parts do not simply cancel. The additions wrap on overflow in unchecked
			// arithmetic.
			h ^= appState.GetHashCode() + - 342639552;
			h ^= repository.GetHashCode() + - 143655782;
			h ^= config.GetHashCode() + 1615711378;
			
			// A computed 0 would look uncached and be recomputed on every call, so TYPE_HASH is
			// stored instead. For example, h == 0 stores 1967734647.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name AppDoc.
	private const int TYPE_HASH = 1967734647;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy, and the attribute declares
		// CloneNotSupportedException as its outcome. The copy shares every part and the cached
		// hash, and that hash stays valid because the parts are identical.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//AppDoc
}//elmevio.logic.intf.appliers
