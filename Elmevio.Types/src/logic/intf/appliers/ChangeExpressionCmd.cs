using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.appliers {
using schema.runtime.err;


/**
 * @schema expr : String;
 * @schema exprId : String = nullable;
 *   Пока что схема не поддерживает маппинги на строки.
 **/

[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChangeExpressionCmd : ImmObject {
	//fields
	private readonly String expr;
	/// <summary>
	/// expr is never null in instances built here, because create and setExpr check it. exprId may
	/// be null.
	/// </summary>
	private readonly String exprId;
	
	//// 	implementation
	////   Пока что схема не поддерживает маппинги на строки.
	//// end
	
	private ChangeExpressionCmd(String expr, String exprId) {
		this.expr = expr;
		this.exprId = exprId;
		//// 	  implementation$constructor
		//// 	  end
	}
	
	/// <summary>
	/// Only expr is required. exprIdOrNull is stored as given, null included.
	/// </summary>
	public static ChangeExpressionCmd create(String expr, String exprIdOrNull) /** @throws SchemaException */ {
		SchemaException.ensure(expr != null);
		
		//// 	  implementation$forCreate
		//// 	  end
		
		ChangeExpressionCmd recv = new ChangeExpressionCmd(expr, exprIdOrNull);
		//// 	  implementation$postCreate
		//// 	  end
		return recv;
		
	}

	//methods
	//queries
	public virtual String getExpr() {
		//// 	  implementation$query[expr]
		//// 	  end
		return expr;
	}
	
	/// <summary>
	/// May return null when no id was given.
	/// </summary>
	public virtual String tryGetExprId() {
		//// 	  implementation$query[exprId]
		//// 	  end
		return exprId;
	}
	
	public virtual ChangeExpressionCmd setExpr(String expr) /** @throws SchemaException */ {
		//// 	  implementation$update[expr]
		SchemaException.ensure(expr != null);
		//// 	  end
		ChangeExpressionCmd recv = new ChangeExpressionCmd(expr, exprId);
		//// 	  implementation$postUpdate[expr;recv]
		//// 	  end
		return recv;
	}
	
	/// <summary>
	/// There is no check, so this never throws. Passing null yields a command without an id.
	/// </summary>
	public virtual ChangeExpressionCmd setExprId(String exprIdOrNull) {
		//// 	  implementation$update[exprId]
		//// 	  end
		ChangeExpressionCmd recv = new ChangeExpressionCmd(expr, exprIdOrNull);
		//// 	  implementation$postUpdate[exprId;recv]
		//// 	  end
		return recv;
	}
	
	//meta
	
	//solution methodImpl
	public override bool Equals(Object obj) {
		return (obj is ChangeExpressionCmd) && eq((ChangeExpressionCmd)obj);
	}
	
	//queries
	//// /**
	//// * Returns true iff this object and the given object are semantically
	//// * equal.
	//// **/
	////assumingEqualClasses
	private static bool eqExpr(ChangeExpressionCmd o1, ChangeExpressionCmd o2) {
		String v1 = o1.getExpr();
		String v2 = o2.getExpr();
		// String.Equals is an ordinal, case-sensitive comparison, so expressions that differ only
		// in case are different commands.
		return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);			
	}
	private static bool eqExprId(ChangeExpressionCmd o1, ChangeExpressionCmd o2) {
		String v1 = o1.tryGetExprId();
		String v2 = o2.tryGetExprId();
		// Two null ids are equal. A null and a non-null id are different.
		return v1 == null ? v2 == null : v2 != null && v1.Equals(v2);			
	}

	public virtual bool eq(ChangeExpressionCmd obj) {
		return //who cares if obj is null
				obj != null &&
				//lazy comparison
				(this == obj //optimization shortcut;
			//assert with different classes
				|| 
			//lazy comparison
			eqExpr(this, obj) &&
			eqExprId(this, obj)
			);//all attribute
	}

	// @copyDoc
	public override String ToString() {
		java.lang.StringBuffer buf = new java.lang.StringBuffer();
		buf.append("{");
		buf.append("expr=");
		buf.append(getExpr());
		buf.append(", ");
		buf.append("exprId=");
		buf.append(tryGetExprId());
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
			int h = TYPE_HASH;
			//hash($fields)
			h ^= StringImpl.hashCode(expr) + - 606070971;
			// A null id contributes only the constant 1681351488. So does an id whose string hash
			// is 0, and eq still tells the two apart.
			h ^= exprId != null ? StringImpl.hashCode(exprId) + 1681351488 : 1681351488;
			
			// The hash is cached in hash. A computed 0 is replaced by TYPE_HASH (-417943150) so
			// the cache is not recomputed on every call.
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
	
	// Arbitrary value in order to distinguish cmds for other classes; 
	// it was chosen randomly as the 32-bit hash code of the
	// globally unique object name ChangeExpressionCmd.
	private const int TYPE_HASH = - 417943150;
	
	//// 				implementation$forClass
	//// 				end
	
	//// 	implementation$final

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual Object MemberwiseClone() {
		// The J# runtime clone check runs before the shallow copy. Both strings and the cached
		// hash are shared with the copy.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
	
	//// 	implementation$ForEnd
	//// 	end
}//ChangeExpressionCmd
}//elmevio.logic.intf.appliers
