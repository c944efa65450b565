/*
 * Immutable value pairing an RSChartElemPlace, held in ptrChart, with a PositionOrSizeOpt. create
 * and both setters require non-null arguments and return new instances; because nothing changes
 * after construction, the cached hash stays valid for the object's lifetime. eq compares the two
 * parts through their own eq methods, and GetHashCode mixes their GetHashCode values.
 */
using System;
using ocean.common;

using SchemaException = schema.runtime.err.SchemaException;
using StringBuffer = java.lang.StringBuffer;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

using RSChartElemPlace = elmevio.reportschema.selAndPtrs.RSChartElemPlace;
using PositionOrSizeOpt = elmevio.sybelia.intf.types.PositionOrSizeOpt;

namespace elmevio.logic.intf.types {
    public class DragChart : ImmObject {
	const int TYPE_HASH = 1666448106;
	int hash = 0;

	/// <summary>
	/// Both fields are readonly and set only at construction, so hash and equality results never
	/// change for an instance.
	/// </summary>
	readonly RSChartElemPlace ptrChart;
readonly PositionOrSizeOpt positionOrSize;
	

	/// <summary>
	/// Private; validation lives in create and the setters.
	/// </summary>
	DragChart(RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
	    

	    
	    this.ptrChart = ptrChart;
this.positionOrSize = positionOrSize;
	}
	
	public static DragChart create(RSChartElemPlace ptrChart, PositionOrSizeOpt positionOrSize) {
	    SchemaException.ensure(ptrChart != null);
SchemaException.ensure(positionOrSize != null);

	    DragChart ret = new DragChart(ptrChart, positionOrSize);
	    return ret;
	}

	public virtual RSChartElemPlace getPtrChart() {
	    RSChartElemPlace ret = this.ptrChart;
	    return ret;
	}

	public virtual PositionOrSizeOpt getPositionOrSize() {
	    PositionOrSizeOpt ret = this.positionOrSize;
	    return ret;
	}


	/// <summary>
	/// Returns a new DragChart with the place replaced and positionOrSize kept.
	/// </summary>
	public virtual DragChart setPtrChart( RSChartElemPlace ptrChart) {
	    SchemaException.ensure(ptrChart != null);

	    DragChart ret = new DragChart(ptrChart, positionOrSize);
	    return ret;
	}

	public virtual DragChart setPositionOrSize( PositionOrSizeOpt positionOrSize) {
	    SchemaException.ensure(positionOrSize != null);

	    DragChart ret = new DragChart(ptrChart, positionOrSize);
	    return ret;
	}


	  public override bool Equals( Object obj) {
	    bool ret = obj is DragChart && eq((DragChart)obj);
	    return ret;
	}
	   
	/// <summary>
	/// Null gives false and the same reference gives true before any field is compared; ptrChart is
	/// checked first, and positionOrSize is checked only if ptrChart matches.
	/// </summary>
	public virtual bool eq( DragChart obj) {
	    bool ret;
	    if (obj == null) {
		ret = false;
	    } else if (this == obj) {
		ret = true;
	    } else {
		ret = eqPtrChart(this, obj) && eqPositionOrSize(this, obj);
	    }
	    return ret;
	}

	

	static bool eqPtrChart( DragChart o1,  DragChart o2) {
	    RSChartElemPlace v1 = o1.getPtrChart();
RSChartElemPlace v2 = o2.getPtrChart();
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}
	static bool eqPositionOrSize( DragChart o1,  DragChart o2) {
	    PositionOrSizeOpt v1 = o1.getPositionOrSize();
PositionOrSizeOpt v2 = o2.getPositionOrSize();
	    bool ret = v1 == null ? v2 == null : ((v1).eq(v2));
	    return ret;
	}

	  /// <summary>
	  /// Gives text of the form {ptrChart=..., positionOrSize=...}.
	  /// </summary>
	  public override String ToString() {
	    StringBuffer buf = new StringBuffer();
	    buf.append("{");
	    buf.append("ptrChart="); buf.append(getPtrChart());buf.append(", ");
	   buf.append("positionOrSize="); buf.append(getPositionOrSize());
	    buf.append("}");
	    String ret = buf.ToString();
	    return ret;
	}

	public override int GetHashCode() {
	    int ret;
	    if (this.hash == 0) {
	        ret = TYPE_HASH;
	        // Order: start from TYPE_HASH, XOR in ptrChart's hash plus -673116448, then XOR in
	        // positionOrSize's hash plus 850392157.
	        ret = ret ^ (this.ptrChart).GetHashCode()+ -673116448;
	        ret = ret ^ (this.positionOrSize).GetHashCode()+ 850392157;
	        // Zero is replaced with TYPE_HASH so the next call finds a non-zero cache and skips
	        // recomputation.
	        this.hash = ret!=0 ? ret : TYPE_HASH;
	    }	
	    return this.hash;
	}

/// <summary>
/// Hides Object.MemberwiseClone with a public virtual version that calls ObjectImpl.clone on this
/// and returns the base shallow copy.
/// </summary>
public virtual new Object MemberwiseClone() {
ObjectImpl.clone(this);
return base.MemberwiseClone();
}



    }
}
