using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema chartElemPtr : elmevio.reportschema.document.ChartElemPtr;
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangeChartCmd : ImmObject {
	//fields
	private readonly elmevio.reportschema.document.ChartElemPtr chartElemPtr;
	
	//// 	implementation
	//// end
	
	private ChangeChartCmd(elmevio.reportschema.document.ChartElemPtr chartElemPtr) {
		this.chartElemPtr = chartElemPtr;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// The pointer is required, and a null one throws SchemaException. With a private constructor,
	/// this method, setChartElemPtr and MemberwiseClone are the only sources of instances.
	/// </summary>
	public static ChangeChartCmd create(elmevio.reportschema.document.ChartElemPtr chartElemPtr) /** @throws SchemaException */ {
		SchemaException.ensure(chartElemPtr != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		ChangeChartCmd recv = new ChangeChartCmd(chartElemPtr);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual elmevio.reportschema.document.ChartElemPtr getChartElemPtr() {
		//// 	  implementation$query[chartElemPtr]
		//// 	  end
		return chartElemPtr;
	}
	
	/// <summary>
	/// Returns a new command for the given pointer and leaves this one unchanged. The same null
	/// check as create applies.
	/// </summary>
	public virtual ChangeChartCmd setChartElemPtr(elmevio.reportschema.document.ChartElemPtr chartElemPtr) /** @throws SchemaException */ {
		//// 	  implementation$update[chartElemPtr]
		SchemaException.ensure(chartElemPtr != null);
		//// 	  end
		ChangeChartCmd recv = new ChangeChartCmd(chartElemPtr);
		//// 	  implementation$postUpdate[chartElemPtr;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// null or another type gives false. Otherwise equality is eq on the single pointer.
		return (obj is ChangeChartCmd) && eq((ChangeChartCmd)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqChartElemPtr(ChangeChartCmd o1, ChangeChartCmd o2) {
		elmevio.reportschema.document.ChartElemPtr v1 = o1.getChartElemPtr();
		elmevio.reportschema.document.ChartElemPtr v2 = o2.getChartElemPtr();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}

	/// <summary>
	/// The same reference is equal at once. Otherwise the pointers decide through their own eq.
	/// </summary>
	public virtual bool eq(ChangeChartCmd obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqChartElemPtr(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("chartElemPtr=");
		buf.append(getChartElemPtr());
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
			// The hash is cached in hash, with 0 meaning not yet computed. It is the pointer's
			// hash shifted by a constant, XORed into TYPE_HASH.
			int h = TYPE_HASH;
			//hash($fields)
			h ^= chartElemPtr.GetHashCode() + 2087889009;
			
			// A result of 0 is replaced by TYPE_HASH (148918380) so that the cache is not
			// recomputed on every call.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name ChangeChartCmd.
	private const int TYPE_HASH = 148918380;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. The copy shares the pointer and
		// the cached hash.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//ChangeChartCmd
}//elmevio.logic.intf.appliers
