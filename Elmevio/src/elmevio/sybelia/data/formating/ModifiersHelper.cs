/*
 * Decides whether a set of modifiers hides content: each modifier's expression is evaluated with
 * the selection values, in order.
 */
using System;
using elmevio.sybelia.data.expr;
using elmevio.sybelia.data.types;
using elmevio.reportschema.document;
using java.lang;
using ocean.common;

namespace elmevio.sybelia.data.formating {
	public class ModifiersHelper
	{
		public static bool haveHiddenEfect(RSContentModifierArray modifiers, ExprEvaluator evaluator, ExprValues selValues) {
			for (int i = 0; i < modifiers.size(); i++) {
				RSContentModifier rm = modifiers.get(i);
				if (evaluator.getBoolean(rm.getExpr(), selValues)) {
					java.lang.Boolean hid = rm.getModifier().tryGetIsHidden();
					// A null result means the modifier does not set hiding, so the loop goes on.
					// The first active modifier with hiding set ends the search with true.
					if (hid != null && hid.booleanValue())
						return true;
				}
			}
			return false;
		}
	}
}
