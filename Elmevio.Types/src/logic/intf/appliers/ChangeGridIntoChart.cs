using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema desc : elmevio.reportschema.document.ChartDesc;
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangeGridIntoChart : ImmObject {
	//fields
	private readonly elmevio.reportschema.document.ChartDesc desc;
	
	//// 	implementation
	//// end
	
	private ChangeGridIntoChart(elmevio.reportschema.document.ChartDesc desc) {
		this.desc = desc;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// The chart description is required, and a null one throws SchemaException. The private
	/// constructor leaves create, setDesc and MemberwiseClone as the only sources of instances.
	/// </summary>
	public static ChangeGridIntoChart create(elmevio.reportschema.document.ChartDesc desc) /** @throws SchemaException */ {
		SchemaException.ensure(desc != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		ChangeGridIntoChart recv = new ChangeGridIntoChart(desc);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual elmevio.reportschema.document.ChartDesc getDesc() {
		//// 	  implementation$query[desc]
		//// 	  end
		return desc;
	}
	
	/// <summary>
	/// Returns a new command for the given description and leaves this one unchanged. The null
	/// check matches create.
	/// </summary>
	public virtual ChangeGridIntoChart setDesc(elmevio.reportschema.document.ChartDesc desc) /** @throws SchemaException */ {
		//// 	  implementation$update[desc]
		SchemaException.ensure(desc != null);
		//// 	  end
		ChangeGridIntoChart recv = new ChangeGridIntoChart(desc);
		//// 	  implementation$postUpdate[desc;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		// Only another ChangeGridIntoChart can be equal. The decision is ChartDesc.eq on the
		// descriptions.
		return (obj is ChangeGridIntoChart) && eq((ChangeGridIntoChart)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqDesc(ChangeGridIntoChart o1, ChangeGridIntoChart o2) {
		elmevio.reportschema.document.ChartDesc v1 = o1.getDesc();
		elmevio.reportschema.document.ChartDesc v2 = o2.getDesc();
		return v1 == null ? v2 == null : v2 != null && v1.eq(v2);			
	}

	/// <summary>
	/// The same reference returns true without comparing. Otherwise the descriptions decide.
	/// </summary>
	public virtual bool eq(ChangeGridIntoChart obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqDesc(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("desc=");
		buf.append(getDesc());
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
			// The hash is cached in hash after the first call. The description's hash plus a
			// constant is XORed into TYPE_HASH, wrapping on overflow in unchecked arithmetic.
			int h = TYPE_HASH;
			//hash($fields)
			h ^= desc.GetHashCode() + - 606118943;
			
			// A result of 0 would be taken as uncached, so TYPE_HASH (629195464) is stored
			// instead.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name ChangeGridIntoChart.
	private const int TYPE_HASH = 629195464;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. The copy shares the description
		// and the cached hash.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//ChangeGridIntoChart
}//elmevio.logic.intf.appliers
