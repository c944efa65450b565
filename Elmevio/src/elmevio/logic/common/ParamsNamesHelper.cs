/*
 * Turns dictionaries of parameter changes into the forms other code uses: rename maps from old
 * name to new name, and collections keyed by name that hold a type or a value. Each method walks
 * the getAll array and skips null slots. It builds its result by starting from the EMPTY instance
 * and reassigning the value that each put returns.
 */
namespace elmevio.logic.common;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.logic.intf.types;
using elmevio.manip.intf.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

public class ParamsNamesHelper
{
	/// <summary>
	/// Only real renames are added: old "a" with new "b" adds a→b, while old "c" with new "c" is
	/// skipped. When nothing changed, the result is NamesDict.EMPTY.
	/// </summary>
	public static NamesDict getValParamsChanges(elmevio.logic.intf.types.ValueParamChangesDict @params)
	{
		NamesDict result = NamesDict.EMPTY;
		ValueParamChanges[] changes = @params.getAll();
		for (int i = 0;i < changes.Length; i += 1) {
			if (changes[i] != null && !StringImpl.
			equals(changes[i].getOldName(),changes[i].getName())) {
				result = result.put(NameDictEntry.create(changes[i].getOldName(),changes[i].getName()));
			}
		}
		return result;
	}

	/// <summary>
	/// Keys are the new names; each type pairs the change's type with its list value.
	/// </summary>
	public static RSQueryValueParams getRSQueryValueParams(elmevio.logic.intf.types.ValueParamChangesDict @params)
	{
		RSQueryValueParams result = RSQueryValueParams.EMPTY;
		ValueParamChanges[] changes = @params.getAll();
		for (int i = 0;i < changes.Length; i += 1) {
			if (changes[i] != null) {
				result = result.put(changes[i].getName(),ParamDataType.create(changes[i].getType(),changes[i].getList()));
			}
		}
		return result;
	}

	/// <summary>
	/// Applies the same rename rule as getValParamsChanges to entity parameter changes.
	/// </summary>
	public static NamesDict getEntParamsChanges(elmevio.logic.intf.types.EntityParamChangesDict @params)
	{
		NamesDict result = NamesDict.EMPTY;
		EntityParamChanges[] changes = @params.getAll();
		for (int i = 0;i < changes.Length; i += 1) {
			if (changes[i] != null && !StringImpl.
			equals(changes[i].getOldName(),changes[i].getName())) {
				result = result.put(NameDictEntry.create(changes[i].getOldName(),changes[i].getName()));
			}
		}
		return result;
	}

	/// <summary>
	/// Maps each new entity parameter name to its value, whether or not the parameter was renamed.
	/// </summary>
	public static RSEntityParams getRSEntityParams(elmevio.logic.intf.types.EntityParamChangesDict @params)
	{
		RSEntityParams result = RSEntityParams.EMPTY;
		EntityParamChanges[] changes = @params.getAll();
		for (int i = 0;i < changes.Length; i += 1) {
			if (changes[i] != null) {
				result = result.put(changes[i].getName(),changes[i].getValue());
			}
		}
		return result;
	}

	[JavaFlags(4227073)]
	public override System.String ToString()
	{
		System.String result =ObjectImpl.
		jloToString(this);
		return result;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.
		clone(this);
		System.Object result =base.
		MemberwiseClone();
		return result;
	}
}
