/*
 * Merges expression values so that existing entries win: each non-null entry of newValues is put
 * only when its key is absent.
 */
using elmevio.sybelia.data.types;

namespace elmevio.sybelia.data.formating
{
public class ExprValuesHelper {

	public static ExprValues merge(ExprValues presentValues, ExprValues newValues) {
		foreach (ExprValues.Entry entry in newValues.getAll()) {
			if (entry == null) continue;
			var key = entry.key;
			var val = entry.value;
			
			if (!presentValues.hasKey(key)) {
				presentValues = presentValues.put(key, val);
			}
		}
		
		return presentValues;
	}
}
}
