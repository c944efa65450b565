/*
 * Holds an immutable triple of a name, a value and a DataType. Instances come from create, and
 * each set method returns a fresh instance while the receiver keeps its old fields. Every entry
 * point rejects null fields, so hashing and printing can use the fields without null checks.
 * Equality compares the name and value as strings and the type through DataType.eq. The hash is
 * worked out on first use and then cached in the instance.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	using DataType               = elmevio.odl.intf.types.datatypes.DataType;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class FunctionParameter : ImmObject {
		
		const int TYPE_HASH = -921800047;
		int hash;
		readonly string name;
		readonly string value;
		readonly DataType type;

		/// <summary>
		/// Private, so instances can only be built by create and the set methods, which check for
		/// null first.
		/// </summary>
		FunctionParameter
		(string name, string value, DataType type) {
			this.name = name;
			this.value = value;
			this.type = type;
		}

	public static FunctionParameter create
	(string name, string value, DataType type) {
		SchemaException.ensure(name != null);
		SchemaException.ensure(value != null);
		SchemaException.ensure(type != null);

		return new FunctionParameter(name, value, type);
	}

	public virtual string getName() {
		return name;
	}

	public virtual string getValue() {
		return value;
	}

	public virtual DataType getType() {
		return type;
	}

	/// <summary>
	/// Copies the other two fields into a new instance. Callers must keep the returned object,
	/// because this one still holds the old name.
	/// </summary>
	public virtual FunctionParameter setName(string name) {
		SchemaException.ensure(name != null);

		return new FunctionParameter(name, this.value, this.type);
	}

	public virtual FunctionParameter setValue(string value) {
		SchemaException.ensure(value != null);

		return new FunctionParameter(this.name, value, this.type);
	}

	public virtual FunctionParameter setType(DataType type) {
		SchemaException.ensure(type != null);

		return new FunctionParameter(this.name, this.value, type);
	}

	public override bool Equals(object obj) {
		return obj is FunctionParameter && eq((FunctionParameter)obj);
	}

	/// <summary>
	/// Returns early on null and on the same reference. Otherwise it compares name, then value,
	/// then type, and the first mismatch skips the remaining comparisons.
	/// </summary>
	public virtual bool eq(FunctionParameter obj) {
		if (obj == null)
			return false;
		if (this == obj)
			return true;
		return
			eqName(this, obj) &&
			eqValue(this, obj) &&
			eqType(this, obj);
	}

	static bool eqName(FunctionParameter o1, FunctionParameter o2) {
		string f1 = o1.getName();
		string f2 = o2.getName();
		return (f1 == null ? f2 == null : (f2 != null && f1.Equals(f2)));
	}

	static bool eqValue(FunctionParameter o1, FunctionParameter o2) {
		string f1 = o1.getValue();
		string f2 = o2.getValue();
		return (f1 == null ? f2 == null : (f2 != null && f1.Equals(f2)));
	}

	static bool eqType(FunctionParameter o1, FunctionParameter o2) {
		DataType f1 = o1.getType();
		DataType f2 = o2.getType();
		return (f1 == null ? f2 == null : (f2 != null && f1.eq(f2)));
	}

	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();

		sb.append("{");

		sb.append("name="); sb.append(getName()); sb.append(", ");
		sb.append("value="); sb.append(getValue()); sb.append(", ");
		sb.append("type="); sb.append(getType());

		sb.append("}");
		return	sb.ToString();
	}

	/// <summary>
	/// Zero in hash means the value has not been computed yet. A result that XORs to zero is stored
	/// as TYPE_HASH instead, so the cached value is never zero. The fields cannot be null here
	/// because every construction path checks them.
	/// </summary>
	public override int GetHashCode() {
		if (hash == 0) {
			int h = TYPE_HASH;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
			h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
			h ^= type.GetHashCode() + -605623158;
			
			hash = h != 0 ? h : TYPE_HASH;
		}
		return hash;
	}
}
}
