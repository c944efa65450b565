/*
 * Immutable value holding a user id string and an ERSchema; eq compares both fields, and both are
 * mixed into a cached hash. create and both setters reject null. Each setter returns a fresh
 * instance with one field replaced rather than changing the receiver.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;

namespace elmevio.logic.intf.types {
    public class DeleteCmd : ImmObject {
	const int TYPE_HASH = 1645231983;
	int hash = 0;

	readonly String userId;
readonly ERSchema schema;
	

	/// <summary>
	/// Private constructor with no checks of its own; every caller in this class validates its
	/// arguments first.
	/// </summary>
	DeleteCmd(String userId, ERSchema schema) {
	    

	    
	    this.userId = userId;
this.schema = schema;
	}
	
	public static DeleteCmd create(String userId, ERSchema schema) {
	    SchemaException.ensure(userId != null);
SchemaException.ensure(schema != null);

	    DeleteCmd ret = new DeleteCmd(userId, schema);
	    return ret;
	}

	public virtual String getUserId() {
	    String ret = this.userId;
	    return ret;
	}

	public virtual ERSchema getSchema() {
	    ERSchema ret = this.schema;
	    return ret;
	}


	public virtual DeleteCmd setUserId( String userId) {
	    SchemaException.ensure(userId != null);

	    DeleteCmd ret = new DeleteCmd(userId, schema);
	    return ret;
	}

	/// <summary>
	/// Returns a new command with the given schema and the current userId; null is rejected.
	/// </summary>
	public virtual DeleteCmd setSchema( ERSchema schema) {
	    SchemaException.ensure(schema != null);

	    DeleteCmd ret = new DeleteCmd(userId, schema);
	    return ret;
	}


	  public override bool Equals( Object obj) {
	    bool ret = obj is DeleteCmd && eq((DeleteCmd)obj);
	    return ret;
	}
	   
	public virtual bool eq( DeleteCmd obj) {
	    bool ret;
	    if (obj == null) {
		ret = false;
	    } else if (this == obj) {
		ret = true;
	    } else {
		// userId is compared first; the schema comparison runs only when the ids match.
		ret = eqUserId(this, obj) && eqSchema(this, obj);
	    }
	    return ret;
	}

	

	static bool eqUserId( DeleteCmd o1,  DeleteCmd o2) {
	    String v1 = o1.getUserId();
String v2 = o2.getUserId();
	    bool ret = v1 == null ? v2 == null : ((v1).Equals(v2));
	    return ret;
	}
	/// <summary>
	/// Schemas are compared with ERSchema.eq, not Equals, so equality follows that type's own
	/// comparison.
	/// </summary>
	static bool eqSchema( DeleteCmd o1,  DeleteCmd o2) {
	    ERSchema v1 = o1.getSchema();
ERSchema v2 = o2.getSchema();
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}

	  /// <summary>
	  /// Text form {userId=..., schema=...}, using each field's own string conversion.
	  /// </summary>
	  public override String ToString() {
	    StringBuffer buf = new StringBuffer();
	    buf.append("{");
	    buf.append("userId="); buf.append(getUserId());buf.append(", ");
	   buf.append("schema="); buf.append(getSchema());
	    buf.append("}");
	    String ret = buf.ToString();
	    return ret;
	}

	public override int GetHashCode() {
	    int ret;
	    if (this.hash == 0) {
	        ret = TYPE_HASH;
	        // The userId hash plus 2134472598 is XORed into TYPE_HASH first, then the schema hash
	        // plus its constant; DeleteChartElem uses the same id constant.
	        ret = ret ^ StringImpl.hashCode(this.userId)+ 2134472598;
	        ret = ret ^ (this.schema).GetHashCode()+ 2062515953;
	        // Zero is mapped to TYPE_HASH so a computed value is never mistaken for the
	        // not-yet-computed marker.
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
