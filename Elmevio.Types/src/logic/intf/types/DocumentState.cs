/*
 * Immutable pair of an UndoQueue and a ReportState, held together as one value. create and the two
 * setters reject null and produce new instances, so replacing the report state through setState
 * keeps the same undo queue reference, and the reverse holds for setUndo. Equality compares both
 * parts with their eq methods, and the hash is computed from both parts once and then cached.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;


namespace elmevio.logic.intf.types {
    public class DocumentState : ImmObject {
	const int TYPE_HASH = -1921537002;
	/// <summary>
	/// 0 marks the hash as not yet computed; GetHashCode never stores 0.
	/// </summary>
	int hash = 0;

	readonly UndoQueue undo;
readonly ReportState state;
	

	DocumentState(UndoQueue undo, ReportState state) {
	    

	    
	    this.undo = undo;
this.state = state;
	}
	
	public static DocumentState create(UndoQueue undo, ReportState state) {
	    SchemaException.ensure(undo != null);
SchemaException.ensure(state != null);

	    DocumentState ret = new DocumentState(undo, state);
	    return ret;
	}

	public virtual UndoQueue getUndo() {
	    UndoQueue ret = this.undo;
	    return ret;
	}

	public virtual ReportState getState() {
	    ReportState ret = this.state;
	    return ret;
	}


	/// <summary>
	/// Returns a new state with the given undo queue and the current report state; this instance is
	/// not modified.
	/// </summary>
	public virtual DocumentState setUndo( UndoQueue undo) {
	    SchemaException.ensure(undo != null);

	    DocumentState ret = new DocumentState(undo, state);
	    return ret;
	}

	public virtual DocumentState setState( ReportState state) {
	    SchemaException.ensure(state != null);

	    DocumentState ret = new DocumentState(undo, state);
	    return ret;
	}


	  public override bool Equals( Object obj) {
	    bool ret = obj is DocumentState && eq((DocumentState)obj);
	    return ret;
	}
	   
	/// <summary>
	/// A reference-equal argument short-circuits to true; otherwise undo is compared first, and
	/// state is compared only if undo matches.
	/// </summary>
	public virtual bool eq( DocumentState obj) {
	    bool ret;
	    if (obj == null) {
		ret = false;
	    } else if (this == obj) {
		ret = true;
	    } else {
		ret = eqUndo(this, obj) && eqState(this, obj);
	    }
	    return ret;
	}

	

	static bool eqUndo( DocumentState o1,  DocumentState o2) {
	    UndoQueue v1 = o1.getUndo();
UndoQueue v2 = o2.getUndo();
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}
	static bool eqState( DocumentState o1,  DocumentState o2) {
	    ReportState v1 = o1.getState();
ReportState v2 = o2.getState();
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}

	  /// <summary>
	  /// Prints {undo=..., state=...}, using each part's own text form.
	  /// </summary>
	  public override String ToString() {
	    StringBuffer buf = new StringBuffer();
	    buf.append("{");
	    buf.append("undo="); buf.append(getUndo());buf.append(", ");
	   buf.append("state="); buf.append(getState());
	    buf.append("}");
	    String ret = buf.ToString();
	    return ret;
	}

	public override int GetHashCode() {
	    int ret;
	    if (this.hash == 0) {
	        ret = TYPE_HASH;
	        // Each part's hash plus a fixed constant is XORed in; the addition happens before the
	        // XOR because + binds tighter than ^.
	        ret = ret ^ (this.undo).GetHashCode()+ -605604300;
	        ret = ret ^ (this.state).GetHashCode()+ -1595535039;
	        // Zero is replaced by TYPE_HASH so later calls return the cached value without
	        // recomputing.
	        this.hash = ret!=0 ? ret : TYPE_HASH;
	    }	
	    return this.hash;
	}

public virtual new Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}



    }
}
