/*
 * Wraps an ObjectArray as a typed list of FunctionParameter values. Each edit returns a new
 * wrapper around whatever the matching ObjectArray call gives back, and the arr field of this
 * instance is never reassigned. Element writes reject null, and get casts elements back to
 * FunctionParameter. Equality and hashing are passed through to the wrapped array.
 */
namespace elmevio.ui.appLogic.mgrs.types {

	using ImmObject              = schema.runtime.datatypes.ImmObject;
	using ObjectArray            = schema.runtime.@internal.datatypes.ObjectArray;
	using SchemaException        = schema.runtime.err.SchemaException;

	using DataType               = elmevio.odl.intf.types.datatypes.DataType;

	[com.ms.vjsharp.cor.JavaInterfaces(@"1;schema/runtime/datatypes/ImmObject;")]
	public class FunctionParameterArray : ImmObject {

		/// <summary>
		/// Shared empty list. The public constructor builds an equal list over the same
		/// ObjectArray.ZERO.
		/// </summary>
		public static readonly FunctionParameterArray EMPTY =
				new FunctionParameterArray(ObjectArray.ZERO);

		readonly ObjectArray arr;

		FunctionParameterArray(ObjectArray arr) {
			this.arr = arr;
		}

		public FunctionParameterArray(
		) :
		this(ObjectArray.ZERO) { }

	public virtual bool eq(FunctionParameterArray obj) {
		return arr.Equals(obj.arr);
	}

	public override bool Equals(object obj) {
		return obj is FunctionParameterArray &&
				eq((FunctionParameterArray)obj);
	}

	public virtual int size() {
		return arr.size();
	}

	public virtual FunctionParameterArray add(FunctionParameter elem) {
		SchemaException.ensure(elem != null);

		return new FunctionParameterArray(arr.add(elem));
	}

	public virtual FunctionParameterArray put(
			int i, FunctionParameter elem) {
		SchemaException.ensure(elem != null);

		return new FunctionParameterArray(arr.put(i, elem));
	}

	public virtual FunctionParameterArray insert(
			int pos, FunctionParameter elem) {
		SchemaException.ensure(elem != null);

		return new FunctionParameterArray(arr.insert(pos, elem));
	}

	public virtual FunctionParameterArray remove(int index) {
		return new FunctionParameterArray(arr.remove(index));
	}

	public virtual FunctionParameterArray move(int oldpos, int newpos) {
		return new FunctionParameterArray(arr.move(oldpos, newpos));
	}

	/// <summary>
	/// Adds the elements of obj one at a time through add, in index order, so each element passes
	/// the null check. An empty obj returns this very instance. For example, joining a list of 2
	/// with a list of 3 makes three add calls.
	/// </summary>
	public virtual FunctionParameterArray concat(FunctionParameterArray obj) {
		FunctionParameterArray res = this;
		for (int i = 0; i < obj.size(); ++i) {
			res = res.add(obj.get(i));
		}
		return res;
	}

	public virtual FunctionParameter get(int ix) {
		return (FunctionParameter) arr.get(ix);
	}

	public virtual int find(FunctionParameter elem) {
		return arr.find(elem);
	}

	/// <summary>
	/// A separator is written after every element except the last. Two elements print as [a, b],
	/// and an empty list prints as [].
	/// </summary>
	public override string ToString() {
		java.lang.StringBuffer sb = new java.lang.StringBuffer();
		sb.append("[");
		for (int i = 0; i < size(); ++i) {
			sb.append(get(i));
			if (i < (size() - 1)) sb.append(", ");
		}
		sb.append("]");
		return	sb.ToString();
	}

	public override int GetHashCode() {
		return	arr.GetHashCode();
	}
}
}
