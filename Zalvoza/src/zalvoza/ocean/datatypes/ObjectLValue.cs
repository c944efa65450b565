namespace zalvoza.ocean.datatypes {
/// <summary>
/// mutable cell with ImmObj value
/// </summary>
public class ObjectLValue : LValue {
	/// <summary>
	/// Null until set, when the parameterless constructor is used.
	/// </summary>
	private ImmObj value;

	public ObjectLValue() {
	}

	public ObjectLValue(ImmObj initValue) {
		value = initValue;
	}

	public ImmObj get() {
		return value;
	}

	public void set(ImmObj v) {
		value = v;
	}

}
}
