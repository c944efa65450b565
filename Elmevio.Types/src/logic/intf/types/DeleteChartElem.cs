/*
 * Immutable value pairing a user id string with an RSChartElemPtr, built through create, which
 * rejects null for either field. setUserId and setChartElemPtr each return a new instance with one
 * field replaced and leave the receiver unchanged. eq compares the id with string Equals and the
 * pointer with its own eq, and the hash code is computed once and then cached.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using RSChartElemPtr = elmevio.reportschema.selAndPtrs.RSChartElemPtr;

namespace elmevio.logic.intf.types {
    public class DeleteChartElem : ImmObject {
	const int TYPE_HASH = 1366047490;
	int hash = 0;

	readonly String userId;
readonly RSChartElemPtr chartElemPtr;
	

	/// <summary>
	/// Private and unchecked; create and the setters do the null checks before calling it.
	/// </summary>
	DeleteChartElem(String userId, RSChartElemPtr chartElemPtr) {
	    

	    
	    this.userId = userId;
this.chartElemPtr = chartElemPtr;
	}
	
	public static DeleteChartElem create(String userId, RSChartElemPtr chartElemPtr) {
	    SchemaException.ensure(userId != null);
SchemaException.ensure(chartElemPtr != null);

	    DeleteChartElem ret = new DeleteChartElem(userId, chartElemPtr);
	    return ret;
	}

	public virtual String getUserId() {
	    String ret = this.userId;
	    return ret;
	}

	public virtual RSChartElemPtr getChartElemPtr() {
	    RSChartElemPtr ret = this.chartElemPtr;
	    return ret;
	}


	/// <summary>
	/// Returns a new instance with the given id and this instance's chartElemPtr.
	/// </summary>
	public virtual DeleteChartElem setUserId( String userId) {
	    SchemaException.ensure(userId != null);

	    DeleteChartElem ret = new DeleteChartElem(userId, chartElemPtr);
	    return ret;
	}

	public virtual DeleteChartElem setChartElemPtr( RSChartElemPtr chartElemPtr) {
	    SchemaException.ensure(chartElemPtr != null);

	    DeleteChartElem ret = new DeleteChartElem(userId, chartElemPtr);
	    return ret;
	}


	  public override bool Equals( Object obj) {
	    bool ret = obj is DeleteChartElem && eq((DeleteChartElem)obj);
	    return ret;
	}
	   
	public virtual bool eq( DeleteChartElem obj) {
	    bool ret;
	    if (obj == null) {
		ret = false;
	    } else if (this == obj) {
		ret = true;
	    } else {
		ret = eqUserId(this, obj) && eqChartElemPtr(this, obj);
	    }
	    return ret;
	}

	

	static bool eqUserId( DeleteChartElem o1,  DeleteChartElem o2) {
	    String v1 = o1.getUserId();
String v2 = o2.getUserId();
	    // String.Equals on strings compares ordinally, so ids that differ only in case are
	    // unequal.
	    bool ret = v1 == null ? v2 == null : ((v1).Equals(v2));
	    return ret;
	}
	static bool eqChartElemPtr( DeleteChartElem o1,  DeleteChartElem o2) {
	    RSChartElemPtr v1 = o1.getChartElemPtr();
RSChartElemPtr v2 = o2.getChartElemPtr();
	    // The pointer is compared with RSChartElemPtr.eq rather than Equals, so its equality
	    // follows that type's own comparison.
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}

	  /// <summary>
	  /// Produces text such as {userId=u1, chartElemPtr=...}, where the pointer is written through
	  /// its own string conversion.
	  /// </summary>
	  public override String ToString() {
	    StringBuffer buf = new StringBuffer();
	    buf.append("{");
	    buf.append("userId="); buf.append(getUserId());buf.append(", ");
	   buf.append("chartElemPtr="); buf.append(getChartElemPtr());
	    buf.append("}");
	    String ret = buf.ToString();
	    return ret;
	}

	public override int GetHashCode() {
	    int ret;
	    if (this.hash == 0) {
	        ret = TYPE_HASH;
	        // Addition binds tighter than XOR, so each field contributes its hash plus a constant,
	        // XORed into the running value; the id is hashed through StringImpl.hashCode.
	        ret = ret ^ StringImpl.hashCode(this.userId)+ 2134472598;
	        ret = ret ^ (this.chartElemPtr).GetHashCode()+ 2087889009;
	        // Zero is swapped for TYPE_HASH so the cache test above fails after the first call.
	        this.hash = ret!=0 ? ret : TYPE_HASH;
	    }	
	    return this.hash;
	}

/// <summary>
/// Public virtual hiding of Object.MemberwiseClone that calls ObjectImpl.clone before returning the
/// base shallow copy.
/// </summary>
public virtual new Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}



    }
}
