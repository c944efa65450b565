using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema chartModify : elmevio.reportschema.document.ChartStyleModify;
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangeChartElemStyleCmd : ImmObject {
	//fields
	private readonly elmevio.reportschema.document.ChartStyleModify chartModify;
	
	//// 	implementation
	//// end
	
	private ChangeChartElemStyleCmd(elmevio.reportschema.document.ChartStyleModify chartModify) {
		this.chartModify = chartModify;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// A null chartModify throws SchemaException. Because the constructor is private, every
	/// instance made here or by setChartModify holds a non-null value.
	/// </summary>
	public static ChangeChartElemStyleCmd create(elmevio.reportschema.document.ChartStyleModify chartModify) /** @throws SchemaException */ {
		SchemaException.ensure(chartModify != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		ChangeChartElemStyleCmd recv = new ChangeChartElemStyleCmd(chartModify);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual elmevio.reportschema.document.ChartStyleModify getChartModify() {
		//// 	  implementation$query[chartModify]
		//// 	  end
		return chartModify;
	}
	
	/// <summary>
	/// Returns a new command with the given modification and leaves this one unchanged. null is
	/// rejected exactly as in create.
	/// </summary>
	public virtual ChangeChartElemStyleCmd setChartModify(elmevio.reportschema.document.ChartStyleModify chartModify) /** @throws SchemaException */ {
		//// 	  implementation$update[chartModify]
		SchemaException.ensure(chartModify != null);
		//// 	  end
		ChangeChartElemStyleCmd recv = new ChangeChartElemStyleCmd(chartModify);
		//// 	  implementation$postUpdate[chartModify;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// Only another ChangeChartElemStyleCmd can be equal. The decision is eq on the
		// modification.
		return (obj is ChangeChartElemStyleCmd) && eq((ChangeChartElemStyleCmd)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqChartModify(ChangeChartElemStyleCmd o1, ChangeChartElemStyleCmd o2) {
		elmevio.reportschema.document.ChartStyleModify v1 = o1.getChartModify();
		elmevio.reportschema.document.ChartStyleModify v2 = o2.getChartModify();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}

	/// <summary>
	/// The same reference returns true without comparing. Otherwise ChartStyleModify.eq decides, so
	/// two commands built from equal modifications are equal.
	/// </summary>
	public virtual bool eq(ChangeChartElemStyleCmd obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqChartModify(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("chartModify=");
		buf.append(getChartModify());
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
			// The hash is cached in hash after the first call. The modification's hash plus a
			// constant is XORed into TYPE_HASH, and the addition wraps in unchecked arithmetic.
			int h = TYPE_HASH;
			//hash($fields)
			h ^= chartModify.GetHashCode() + - 1501993240;
			
			// A computed 0 would be indistinguishable from "not cached", so TYPE_HASH (5266310) is
			// stored instead.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name ChangeChartElemStyleCmd.
	private const int TYPE_HASH = 5266310;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. The cached hash is copied too,
		// which is correct because the modification reference is the same.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//ChangeChartElemStyleCmd
}//elmevio.logic.intf.appliers
