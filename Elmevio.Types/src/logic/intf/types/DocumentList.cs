/*
 * Immutable list of non-null strings backed by an ObjectArray. Each modifier (add, put, insert,
 * remove, move) calls the matching ObjectArray operation and wraps its result in a new
 * DocumentList. concat is built on add, and equality and hashing delegate to the array. EMPTY and
 * the public constructor both start from ObjectArray.ZERO.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;

namespace elmevio.logic.intf.types {
    public class DocumentList : ImmObject {
	

	/// <summary>
	/// Only field; its Equals and GetHashCode define this list's equality and hash, with no caching
	/// here.
	/// </summary>
	readonly ObjectArray arr;
	

	DocumentList( ObjectArray arr) {
	    

	    
	    this.arr = arr;
	}
	public DocumentList() :  this(ObjectArray.ZERO) {}
	   
	/// <summary>
	/// Expects a non-null argument; Equals screens out null and other types with its is test before
	/// calling this.
	/// </summary>
	public virtual bool eq( DocumentList obj) {
	    bool ret = arr.Equals(obj.arr);
	    return ret;
	}

	  public override bool Equals( Object obj) {
	    bool ret = obj is DocumentList && eq((DocumentList)obj);
	    return ret;
	}

	


	public virtual int size() {
	    int ret = arr.size();
	    return ret;
	}

	/// <summary>
	/// Null elements are rejected here, in put and in insert, so get can cast each stored element
	/// back to String.
	/// </summary>
	public virtual DocumentList add( String elem) {
	    SchemaException.ensure(elem != null);
	    DocumentList ret = new DocumentList(arr.add(elem));
	    return ret;
	}

	public virtual DocumentList put( int i,  String elem) {
	    SchemaException.ensure(elem != null);
	    DocumentList ret = new DocumentList(arr.put(i,elem));
	    return ret;
	}

	public virtual DocumentList insert(int pos,  String elem) {
	    SchemaException.ensure(elem != null);
	    DocumentList ret = new DocumentList(arr.insert(pos, elem));
	    return ret;
	}

	public virtual DocumentList remove(int index) {
	    DocumentList ret = new DocumentList(arr.remove(index));
	    return ret;
	}

	public virtual DocumentList move(int oldpos, int newpos) {
	    DocumentList ret = new DocumentList(arr.move(oldpos, newpos));
	    return ret;
	}

	/// <summary>
	/// Appends the argument's elements one at a time in order; for example, [a] concat [b, c] calls
	/// add(b) then add(c) and gives [a, b, c]. An empty argument returns this same instance.
	/// </summary>
	public virtual DocumentList concat(DocumentList obj) {
	    DocumentList ret = this;
	    for (int i = 0; i < obj.size(); i++) {
		ret = ret.add(obj.get(i));
	    }
	    return ret;
	}

	public virtual String get(int ix) {
	    String ret = (String)arr.get(ix);
	    return ret;
	}

	public virtual int find(String elem) {
	    int ret = arr.find(elem);
	    return ret;
	}
	
	  /// <summary>
	  /// Joins elements with a comma and space inside square brackets, for example [x, y]; an empty
	  /// list gives [].
	  /// </summary>
	  public override String ToString() {
	    StringBuffer buf = new StringBuffer();
	    buf.append("[");
	    for (int i = 0; i < size(); i++) {
		buf.append(get(i));
		if (i < size()-1) buf.append(", ");
	    }	
	    buf.append("]");
	    String ret = buf.ToString();
	    return ret;
	}

	public override int GetHashCode() {
	    int ret = arr.GetHashCode();
	    return ret;
	}

public virtual new Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}



	public static readonly DocumentList EMPTY = new DocumentList();
    }
}
