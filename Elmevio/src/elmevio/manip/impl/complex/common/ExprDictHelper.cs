/*
 * Adds the entries of one NewExprDict to another, or drops another dictionary's keys from it. A
 * null entry raises an internal error.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;


namespace elmevio.manip.impl.complex.common
{	
	public class ExprDictHelper
	{
		public static NewExprDict concat (NewExprDict exprs, NewExprDict exprsToInline)
		{
			foreach (NewExprDict.Entry entry in exprsToInline.getAll())
			{
				if (entry == null) {
					throw ManipErrors.internalError();
				}
				// The dictionary returned by put is reassigned, so each entry builds on the
				// previous result.
				exprs = exprs.put(entry.key, entry.value);
			}
			return exprs;
		}
		
		public static NewExprDict remove (NewExprDict exprs, NewExprDict exprsToRemove)
		{
			foreach (NewExprDict.Entry entry in exprsToRemove.getAll())
			{
				if (entry == null) {
					throw ManipErrors.internalError();
				}
				exprs = exprs.remove(entry.key);
			}
			return exprs;
		}
	}
}
