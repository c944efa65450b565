/*
 * Translates filter operators between the logic layer's FilterExprOp family and the UI's
 * FilterExprOpKind family, and supplies the UI with the choices, localized labels, operand counts
 * and operand values for each operator. Going from logic to UI, asOpKind and convert rebuild a UI
 * kind from a logic op; a boolean op becomes an exist op when the filtered field is an exist
 * field. Going back, convert pairs a UI kind with a ValueExprs list whose size must equal
 * getNumArgs, and wraps the result with the field into a BasicFilterExpr. Exist ops return to the
 * logic layer as plain boolean ops, and their labels read IsTrue as "is not empty" and IsFalse as
 * "is empty". Each dispatch chain ends in an Err throw for a variant it does not recognise, and
 * the class holds no state besides its constant name arrays.
 */
using System;

using elmevio;
using elmevio.logic.intf.types;
using elmevio.ui.lang;
using elmevio.ui.appLogic.filter.types;
using ocean.common;

namespace elmevio.ui.appLogic.filter
{
	/// <summary>
	/// Static, stateless helper. Each method is a chain of is/as tests over one union-like type, so
	/// adding a variant to any of these types means adding a branch to every chain that handles
	/// that type.
	/// </summary>
	public class FilterOperationHelper
	{
		/// <summary>
		/// Equals the largest count that getNumArgs can return, which is the two operands of a
		/// BETWEEN.
		/// </summary>
		public const int MAX_ARGS = 2;
		// TYPES OF OPERATION
		private readonly static Object[] NUMBER_OP = new Object[]{
			"POSITIVE","NEGATIVE", "ZERO", "BETWEEN", "EQUAL", "GT", "LT", "GTEQUAL", "LTEQUAL", "NOTEQUAL"};

		/// <summary>
		/// Operator names offered for a plain boolean field. Exist fields get EXIST_OP instead.
		/// </summary>
		private readonly static Object[] BOOLEAN_OP = new Object[]{
			"ISTRUE", "ISFALSE"};

		/// <summary>
		/// Operator names offered for string fields. Each of these takes one operand, so getNumArgs
		/// returns 1 for every string kind.
		/// </summary>
		private readonly static Object[] STRING_OP = new Object[]{
			"EQUAL", "STARTSWITH", "ENDSWITH", "CONTAINS", "GT", "GTEQUAL", "LT", "LTEQUAL", "NOTEQUAL"};

		/// <summary>
		/// Operator names offered for date and time fields. BETWEEN takes two operands and every
		/// other entry takes one.
		/// </summary>
		private readonly static Object[] DATE_OP = new Object[]{"BETWEEN", "AFTER", "BEFORE",
			"YEAR", "MONTH", "EQUAL", "NOTEQUAL"};

		/// <summary>
		/// Operator names for a boolean exist field. The order is the not-empty test first and the
		/// empty test second.
		/// </summary>
		private readonly static Object[] EXIST_OP = new Object[]{"ISNOTEMPTY", "ISEMPTY"};

		/// <summary>
		/// Returns one of the shared static arrays itself rather than a copy, so a caller that
		/// writes into the result changes it for all later calls. Integer and decimal types share
		/// NUMBER_OP; for example, a decimal field gets the ten names from POSITIVE to NOTEQUAL. An
		/// error type throws Err.err() with no message, and any other unhandled type throws
		/// Err.errM with the type.
		/// </summary>
		public static Object[]/* <String> */ getOperationsForType(elmevio.odl.intf.types.datatypes.DataType type, bool isExist)
		{
			Object[] result;
			if (type.isInteger())
				result = NUMBER_OP;
			else if (type.isBoolean())
			{
				// A boolean type has two operator sets. isExist picks the empty or not-empty pair
				// instead of true or false.
				if (isExist)
					result = EXIST_OP;
				else
					result = BOOLEAN_OP;
			}
			else if (type.isDecimal())
				result = NUMBER_OP;
			else if (type.isString())
				result = STRING_OP;
			else if (type.isDatetime())
				result = DATE_OP;
			else if (type.isError())
				throw Err.err();
			else
				throw Err.errM(type);
			return result;
		}

		/* OPERATION NAME */

		public static string getOperationName(elmevio.ui.appLogic.filter.types.FilterExprOpKindOption operation, Dictionary dictionary)
		{
			// With no operator chosen, the generic label from getFilterOperationName is shown.
			// Otherwise the label comes from the kind-specific overloads below.
			string result;
			if (operation.isNone())
				result = (string)dictionary.getFilterOperationName().get();
			else if (operation.isOp())
				result = getOperationName(operation.asOp(), dictionary);
			else
				throw Err.errM(operation);
			return result;
		}

		/// <summary>
		/// Routes to the overload that matches the operator family. Exist ops go to a separately
		/// named method because they share the BooleanOpKind type with boolean ops, and an overload
		/// could not tell the two apart.
		/// </summary>
		private static string getOperationName(elmevio.ui.appLogic.filter.types.FilterExprOpKind kind, Dictionary dictionary)
		{
			string result;
			if (kind.isStringOp())
				result = getOperationName(kind.asStringOp(), dictionary);
			else if (kind.isDateOp())
				result = getOperationName(kind.asDateOp(), dictionary);
			else if (kind.isNumberOp())
				result = getOperationName(kind.asNumberOp(), dictionary);
			else if (kind.isBooleanOp())
				result = getOperationName(kind.asBooleanOp(), dictionary);
			else if (kind.isExistOp())
				result = getExistOperationName(kind.asExistOp(), dictionary);
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Gives the same BooleanOpKind exist labels instead of true or false. IsTrue shows the
		/// not-empty text and IsFalse shows the empty text, which matches the EXIST_OP order.
		/// </summary>
		private static string getExistOperationName(elmevio.ui.appLogic.filter.types.BooleanOpKind kind, Dictionary dictionary)
		{
			string result;
			if (kind.isIsTrue())
				result = (string)dictionary.getIsNotEmpty().get();
			else if (kind.isIsFalse())
				result = (string)dictionary.getIsEmpty().get();
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Equal, NotEqual and the four comparison labels come from the same dictionary entries
		/// that the date and number overloads use, so renaming one of those entries changes it for
		/// all three families.
		/// </summary>
		private static string getOperationName(elmevio.ui.appLogic.filter.types.StringOpKind kind, Dictionary dictionary)
		{
			ocean.models.Model model;
			if (kind.isEqual())
				model = dictionary.getEquals();
			else if (kind.isStartsWith())
				model = dictionary.getStartsWith();
			else if (kind.isEndsWith())
				model = dictionary.getEndsWith();
			else if (kind.isContains())
				model = dictionary.getContains();
			else if (kind.isGt())
				model = dictionary.getGreat();
			else if (kind.isLt())
				model = dictionary.getLess();
			else if (kind.isGtEqual())
				model = dictionary.getGreatEqual();
			else if (kind.isLtEqual())
				model = dictionary.getLessEqual();
			else if (kind.isNotEqual())
				model = dictionary.getNotEquals();
			else
				throw Err.errM(kind);
			// The cast throws when the model holds a value that is not a string. A null value
			// passes through as null.
			String result = (String)model.get();
			return result;
		}

		private static string getOperationName(elmevio.ui.appLogic.filter.types.DateOpKind kind, Dictionary dictionary)
		{
			ocean.models.Model model;
			if (kind.isBetween())
				model = dictionary.getBetween();
			else if (kind.isAfter())
				model = dictionary.getAfter();
			else if (kind.isBefore())
				model = dictionary.getBefore();
			else if (kind.isYear())
				model = dictionary.getYear();
			else if (kind.isMonth())
				model = dictionary.getMonth();
			else if (kind.isEqual())
				model = dictionary.getEquals();
			else if (kind.isNotEqual())
				model = dictionary.getNotEquals();
			else
				throw Err.errM(kind);
			// Same string cast as in the string overload. Between, Equals and NotEquals reuse the
			// entries shared with the number labels.
			String result = (String)model.get();
			return result;
		}

		private static string getOperationName(elmevio.ui.appLogic.filter.types.NumberOpKind kind, Dictionary dictionary)
		{
			ocean.models.Model model;
			if (kind.isPositive())
				model = dictionary.getPositive();
			else if (kind.isNegative())
				model = dictionary.getNegative();
			else if (kind.isZero())
				model = dictionary.getZero();
			else if (kind.isBetween())
				model = dictionary.getBetween();
			else if (kind.isEqual())
				model = dictionary.getEquals();
			else if (kind.isGt())
				model = dictionary.getGreat();
			else if (kind.isLt())
				model = dictionary.getLess();
			else if (kind.isGtEqual())
				model = dictionary.getGreatEqual();
			else if (kind.isLtEqual())
				model = dictionary.getLessEqual();
			else if (kind.isNotEqual())
				model = dictionary.getNotEquals();
			else
				throw Err.errM(kind);
			// POSITIVE, NEGATIVE and ZERO have their own entries, and the rest are shared with the
			// string and date labels.
			String result = (String)model.get();
			return result;
		}

		private static string getOperationName(elmevio.ui.appLogic.filter.types.BooleanOpKind kind, Dictionary dictionary)
		{
			ocean.models.Model model;
			if (kind.isIsTrue())
				model = dictionary.getTrue();
			else if (kind.isIsFalse())
				model = dictionary.getFalse();
			else
				throw Err.errM(kind);
			// The plain true and false labels apply only to non-exist boolean fields. Exist fields
			// are named through getExistOperationName.
			String result = (String)model.get();
			return result;
		}

		/// <summary>
		/// Converts with isExist false before counting. The flag does not change the count, because
		/// boolean and exist kinds both count 0. For example, a number BETWEEN op gives 2 and a
		/// date YEAR op gives 1.
		/// </summary>
		public static int getNumArgs(elmevio.logic.intf.types.FilterExprOp op)
		{
			int result = getNumArgs(convert(op));
			return result;
		}

		/// <summary>
		/// The None option takes no operands. A chosen op is counted by the public
		/// getNumArgs(FilterExprOpKind).
		/// </summary>
		private static int getNumArgs(elmevio.ui.appLogic.filter.types.FilterExprOpKindOption kind)
		{
			int result;
			if (kind.isNone())
				result = 0;
			else if (kind.isOp())
				result = getNumArgs(kind.asOp());
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Only BETWEEN takes two date operands, its start and end. Every other date operator takes
		/// one.
		/// </summary>
		private static int getNumArgs(DateOpKind op)
		{
			int result;
			if (op.isBetween())
				result = 2;
			else if (op.isAfter() || op.isBefore()
					|| op.isYear() || op.isMonth()
					|| op.isEqual() || op.isNotEqual())
				result = 1;
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// POSITIVE, NEGATIVE and ZERO compare against a fixed sign and take no operand. BETWEEN
		/// takes two, and the other comparisons take one.
		/// </summary>
		private static int getNumArgs(NumberOpKind op)
		{
			int result;
			if (op.isPositive() || op.isNegative() || op.isZero())
				result = 0;
			else if (op.isBetween())
				result = 2;
			else if (op.isEqual() || op.isGt() || op.isLt()
					|| op.isGtEqual() || op.isLtEqual() || op.isNotEqual())
				result = 1;
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Reads the field to decide whether a boolean op should appear as an exist op. The result
		/// is always the Op variant and never None.
		/// </summary>
		public static FilterExprOpKindOption convert(elmevio.logic.intf.types.FilterExprOp op, BasicFilterField arg)
		{
			elmevio.ui.appLogic.filter.types.FilterExprOpKindOption result = FilterExprOpKindOption.createOp(asOpKind(op, isExist(arg)));
			return result;
		}

		/// <summary>
		/// Used only for counting, where the exist flag does not matter, so it passes false and
		/// needs no field.
		/// </summary>
		private static FilterExprOpKindOption convert(elmevio.logic.intf.types.FilterExprOp op)
		{
			elmevio.ui.appLogic.filter.types.FilterExprOpKindOption result = FilterExprOpKindOption.createOp(asOpKind(op, false));
			return result;
		}

		/// <summary>
		/// A logic string op bundles its operand with its operator, so only getOperator() is read
		/// here. The operand is reached later through getArg. isExist matters only for boolean ops,
		/// where it picks the exist variant over the boolean one.
		/// </summary>
		public static elmevio.ui.appLogic.filter.types.FilterExprOpKind asOpKind(elmevio.logic.intf.types.FilterExprOp op, bool isExist)
		{
			elmevio.ui.appLogic.filter.types.FilterExprOpKind result;
			if (op.isStringOp())
				result = elmevio.ui.appLogic.filter.types.FilterExprOpKind.createStringOp(asOpKind(op.asStringOp().getOperator()));
			else if (op.isDateOp())
				result = elmevio.ui.appLogic.filter.types.FilterExprOpKind.createDateOp(asOpKind(op.asDateOp()));
			else if (op.isNumberOp())
				result = elmevio.ui.appLogic.filter.types.FilterExprOpKind.createNumberOp(asOpKind(op.asNumberOp()));
			else if (op.isBooleanOp())
			{
				if (isExist)
					result = elmevio.ui.appLogic.filter.types.FilterExprOpKind.createExistOp(asOpKind(op.asBooleanOp()));
				else
					result = elmevio.ui.appLogic.filter.types.FilterExprOpKind.createBooleanOp(asOpKind(op.asBooleanOp()));
			}
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Reference expressions, aggregations and counts take plain boolean operators, and only
		/// exist fields switch to the empty or not-empty pair. Any other field kind throws instead
		/// of defaulting.
		/// </summary>
		private static bool isExist(BasicFilterField arg)
		{
			bool result;
			if (arg.isRefExpr() || arg.isAggregation() || arg.isCount())
				result = false;
			else if (arg.isExist())
				result = true;
			else
				throw Err.errM(arg);
			return result;
		}

		/// <summary>
		/// One-to-one mapping from logic to UI boolean kinds. The same result feeds both
		/// createBooleanOp and createExistOp.
		/// </summary>
		private static elmevio.ui.appLogic.filter.types.BooleanOpKind asOpKind(elmevio.logic.intf.types.BooleanExprOp op)
		{
			elmevio.ui.appLogic.filter.types.BooleanOpKind result;
			if (op.isIsTrue())
				result = elmevio.ui.appLogic.filter.types.BooleanOpKind.createIsTrue();
			else if (op.isIsFalse())
				result = elmevio.ui.appLogic.filter.types.BooleanOpKind.createIsFalse();
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// One-to-one mapping of the ten number operators. Operand values are dropped, because the
		/// UI kind carries only which operator applies.
		/// </summary>
		private static elmevio.ui.appLogic.filter.types.NumberOpKind asOpKind(elmevio.logic.intf.types.NumberExprOp op)
		{
			elmevio.ui.appLogic.filter.types.NumberOpKind result;
			if (op.isPositive())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createPositive();
			else if (op.isNegative())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createNegative();
			else if (op.isZero())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createZero();
			else if (op.isBetween())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createBetween();
			else if (op.isEqual())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createEqual();
			else if (op.isGt())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createGt();
			else if (op.isLt())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createLt();
			else if (op.isGtEqual())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createGtEqual();
			else if (op.isLtEqual())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createLtEqual();
			else if (op.isNotEqual())
				result = elmevio.ui.appLogic.filter.types.NumberOpKind.createNotEqual();
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// One-to-one mapping of the seven date operators. As with numbers, operands are dropped
		/// and are reached through getArg.
		/// </summary>
		private static elmevio.ui.appLogic.filter.types.DateOpKind asOpKind(elmevio.logic.intf.types.DateExprOp op)
		{
			elmevio.ui.appLogic.filter.types.DateOpKind result;
			if (op.isBetween())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createBetween();
			else if (op.isAfter())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createAfter();
			else if (op.isBefore())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createBefore();
			else if (op.isYear())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createYear();
			else if (op.isMonth())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createMonth();
			else if (op.isEqual())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createEqual();
			else if (op.isNotEqual())
				result = elmevio.ui.appLogic.filter.types.DateOpKind.createNotEqual();
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// One-to-one mapping of the nine string operators. asStringFilterOp performs the reverse
		/// mapping.
		/// </summary>
		private static elmevio.ui.appLogic.filter.types.StringOpKind asOpKind(elmevio.logic.intf.types.StringFilterOperator op)
		{
			elmevio.ui.appLogic.filter.types.StringOpKind result;
			if (op.isEqual())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createEqual();
			else if (op.isStartsWith())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createStartsWith();
			else if (op.isEndsWith())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createEndsWith();
			else if (op.isContains())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createContains();
			else if (op.isGt())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createGt();
			else if (op.isGtEqual())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createGtEqual();
			else if (op.isLt())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createLt();
			else if (op.isLtEqual())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createLtEqual();
			else if (op.isNotEqual())
				result = elmevio.ui.appLogic.filter.types.StringOpKind.createNotEqual();
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Returns operand number i, counting from 0, of a logic op. i must stay below getNumArgs
		/// for that op. A string op has exactly one operand, so any i other than 0 fails the
		/// ensure. Boolean ops carry no operands and always throw.
		/// </summary>
		public static elmevio.odl.intf.types.query.ValueExpr getArg(int i, FilterExprOp op)
		{
			elmevio.odl.intf.types.query.ValueExpr result;
			if (op.isStringOp())
			{
				Err.ensure(i == 0);
				result = op.asStringOp().getValue();
			}
			else if (op.isDateOp())
			{
				result = getArg(i, op.asDateOp());
			}
			else if (op.isNumberOp())
			{
				result = getArg(i, op.asNumberOp());
			}
			else if (op.isBooleanOp())
				throw Err.err();
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Sign tests are rejected before anything else because they hold no operand. For BETWEEN,
		/// index 0 is the lower bound and 1 is the upper bound, and any other index throws. Each
		/// single-operand op yields its ValueExpr directly through its as-accessor.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr getArg(int i, NumberExprOp op)
		{
			if (op.isPositive() || op.isNegative() || op.isZero())
				throw Err.err();
			elmevio.odl.intf.types.query.ValueExpr result;
			if (op.isBetween())
				if (i == 0)
					result = op.asBetween().getFirst();
				else if (i == 1)
					result = op.asBetween().getSecond();
				else
					throw Err.err();
			else if (op.isEqual())
			{
				Err.ensure(i == 0);
				result = op.asEqual();
			}
			else if (op.isGt())
			{
				Err.ensure(i == 0);
				result = op.asGt();
			}
			else if (op.isLt())
			{
				Err.ensure(i == 0);
				result = op.asLt();
			}
			else if (op.isGtEqual())
			{
				Err.ensure(i == 0);
				result = op.asGtEqual();
			}
			else if (op.isLtEqual())
			{
				Err.ensure(i == 0);
				result = op.asLtEqual();
			}
			else if (op.isNotEqual())
			{
				Err.ensure(i == 0);
				result = op.asNotEqual();
			}
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Follows the same indexing as the number overload. BETWEEN gives getFirst at 0 and
		/// getSecond at 1, and every other date operator accepts only index 0.
		/// </summary>
		private static elmevio.odl.intf.types.query.ValueExpr getArg(int i,
				elmevio.logic.intf.types.DateExprOp op)
		{
			elmevio.odl.intf.types.query.ValueExpr result;
			if (op.isBetween())
				if (i == 0)
					result = op.asBetween().getFirst();
				else if (i == 1)
					result = op.asBetween().getSecond();
				else
					throw Err.err();
			else if (op.isAfter())
			{
				Err.ensure(i == 0);
				result = op.asAfter();
			}
			else if (op.isBefore())
			{
				Err.ensure(i == 0);
				result = op.asBefore();
			}
			else if (op.isYear())
			{
				Err.ensure(i == 0);
				result = op.asYear();
			}
			else if (op.isMonth())
			{
				Err.ensure(i == 0);
				result = op.asMonth();
			}
			else if (op.isEqual())
			{
				Err.ensure(i == 0);
				result = op.asEqual();
			}
			else if (op.isNotEqual())
			{
				Err.ensure(i == 0);
				result = op.asNotEqual();
			}
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// String kinds always count 1, and boolean and exist kinds count 0. Date and number kinds
		/// depend on the operator, as in the private overloads above.
		/// </summary>
		public static int getNumArgs(elmevio.ui.appLogic.filter.types.FilterExprOpKind op)
		{
			int result;
			if (op.isStringOp())
				result = 1;
			else if (op.isDateOp())
				result = getNumArgs(op.asDateOp());
			else if (op.isNumberOp())
				result = getNumArgs(op.asNumberOp());
			else if (op.isBooleanOp() || op.isExistOp())
				result = 0;
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Builds the logic-layer expression for one field from a UI kind and its entered operands.
		/// It fails if the operand count does not match the kind.
		/// </summary>
		public static elmevio.logic.intf.types.BasicFilterExpr convert(elmevio.logic.intf.types.BasicFilterField field,
			elmevio.ui.appLogic.filter.types.FilterExprOpKind op, elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			elmevio.logic.intf.types.BasicFilterExpr result = elmevio.logic.intf.types.BasicFilterExpr.create(field, convert(op, opArgs));
			return result;
		}

		private static elmevio.logic.intf.types.FilterExprOp convert(elmevio.ui.appLogic.filter.types.FilterExprOpKind op,
				elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			// Checks the count before building anything. This keeps the opArgs.get(0) and get(1)
			// calls below in range. For example, a number BETWEEN with one operand fails here
			// rather than inside get(1).
			Err.ensure(getNumArgs(op) == opArgs.size());
			// Exist kinds turn back into logic boolean ops, so a filter that is round-tripped
			// through asOpKind with isExist true comes back unchanged.
			elmevio.logic.intf.types.FilterExprOp result;
			if (op.isStringOp())
				result = elmevio.logic.intf.types.FilterExprOp.createStringOp(convert(op.asStringOp(), opArgs));
			else if (op.isDateOp())
				result = elmevio.logic.intf.types.FilterExprOp.createDateOp(convert(op.asDateOp(), opArgs));
			else if (op.isNumberOp())
				result = elmevio.logic.intf.types.FilterExprOp.createNumberOp(convert(op.asNumberOp(), opArgs));
			else if (op.isBooleanOp())
				result = elmevio.logic.intf.types.FilterExprOp.createBooleanOp(convert(op.asBooleanOp(), opArgs));
			else if (op.isExistOp())
				result = elmevio.logic.intf.types.FilterExprOp.createBooleanOp(convert(op.asExistOp(), opArgs));
			else
				throw Err.errM(op);
			return result;
		}

		/// <summary>
		/// Boolean kinds count 0 operands, so the checked opArgs list is empty by this point.
		/// </summary>
		private static elmevio.logic.intf.types.BooleanExprOp convert(elmevio.ui.appLogic.filter.types.BooleanOpKind kind,
				elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			elmevio.logic.intf.types.BooleanExprOp result;
			if (kind.isIsTrue())
				result = elmevio.logic.intf.types.BooleanExprOp.createIsTrue();
			else if (kind.isIsFalse())
				result = elmevio.logic.intf.types.BooleanExprOp.createIsFalse();
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// BETWEEN packs opArgs 0 and 1 into an OperandPair in that order. getArg later reads them
		/// back as getFirst and getSecond. A single-operand kind uses only opArgs.get(0).
		/// </summary>
		private static elmevio.logic.intf.types.NumberExprOp convert(
				elmevio.ui.appLogic.filter.types.NumberOpKind kind,
				elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			elmevio.logic.intf.types.NumberExprOp result;
			if (kind.isPositive())
				result = elmevio.logic.intf.types.NumberExprOp.createPositive();
			else if (kind.isNegative())
				result = elmevio.logic.intf.types.NumberExprOp.createNegative();
			else if (kind.isZero())
				result = elmevio.logic.intf.types.NumberExprOp.createZero();
			else if (kind.isBetween())
				result = elmevio.logic.intf.types.NumberExprOp.createBetween(
						OperandPair.create(
							opArgs.get(0),
							opArgs.get(1)));
			else if (kind.isEqual())
				result = elmevio.logic.intf.types.NumberExprOp.createEqual(opArgs.get(0));
			else if (kind.isGt())
				result = elmevio.logic.intf.types.NumberExprOp.createGt(opArgs.get(0));
			else if (kind.isLt())
				result = elmevio.logic.intf.types.NumberExprOp.createLt(opArgs.get(0));
			else if (kind.isGtEqual())
				result = elmevio.logic.intf.types.NumberExprOp.createGtEqual(opArgs.get(0));
			else if (kind.isLtEqual())
				result = elmevio.logic.intf.types.NumberExprOp.createLtEqual(opArgs.get(0));
			else if (kind.isNotEqual())
				result = elmevio.logic.intf.types.NumberExprOp.createNotEqual(opArgs.get(0));
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Has the same operand layout as the number conversion. BETWEEN takes the pair from
		/// positions 0 and 1, and every other date operator takes position 0.
		/// </summary>
		private static elmevio.logic.intf.types.DateExprOp convert(
				elmevio.ui.appLogic.filter.types.DateOpKind kind,
				elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			elmevio.logic.intf.types.DateExprOp result;
			if (kind.isBetween())
				result = elmevio.logic.intf.types.DateExprOp.createBetween(
						OperandPair.create(
							opArgs.get(0),
							opArgs.get(1)));
			else if (kind.isAfter())
				result = elmevio.logic.intf.types.DateExprOp.createAfter(opArgs.get(0));
			else if (kind.isBefore())
				result = elmevio.logic.intf.types.DateExprOp.createBefore(opArgs.get(0));
			else if (kind.isYear())
				result = elmevio.logic.intf.types.DateExprOp.createYear(opArgs.get(0));
			else if (kind.isMonth())
				result = elmevio.logic.intf.types.DateExprOp.createMonth(opArgs.get(0));
			else if (kind.isEqual())
				result = elmevio.logic.intf.types.DateExprOp.createEqual(opArgs.get(0));
			else if (kind.isNotEqual())
				result = elmevio.logic.intf.types.DateExprOp.createNotEqual(opArgs.get(0));
			else
				throw Err.errM(kind);
			return result;
		}

		/// <summary>
		/// Every string kind counts exactly one operand, so the value is always at position 0. The
		/// operator is mapped separately and stored next to it.
		/// </summary>
		private static elmevio.logic.intf.types.StringExprOp convert(
				elmevio.ui.appLogic.filter.types.StringOpKind kind,
				elmevio.odl.intf.types.query.ValueExprs opArgs)
		{
			elmevio.logic.intf.types.StringExprOp result = elmevio.logic.intf.types.StringExprOp.create(
					opArgs.get(0),
					asStringFilterOp(kind));
			return result;
		}

		/// <summary>
		/// The reverse of asOpKind(StringFilterOperator), so a UI string kind and its logic
		/// operator convert back and forth without loss.
		/// </summary>
		private static elmevio.logic.intf.types.StringFilterOperator asStringFilterOp(
				elmevio.ui.appLogic.filter.types.StringOpKind kind)
		{
			elmevio.logic.intf.types.StringFilterOperator result;
			if (kind.isEqual())
				result = elmevio.logic.intf.types.StringFilterOperator.createEqual();
			else if (kind.isStartsWith())
				result = elmevio.logic.intf.types.StringFilterOperator.createStartsWith();
			else if (kind.isEndsWith())
				result = elmevio.logic.intf.types.StringFilterOperator.createEndsWith();
			else if (kind.isContains())
				result = elmevio.logic.intf.types.StringFilterOperator.createContains();
			else if (kind.isGt())
				result = elmevio.logic.intf.types.StringFilterOperator.createGt();
			else if (kind.isGtEqual())
				result = elmevio.logic.intf.types.StringFilterOperator.createGtEqual();
			else if (kind.isLt())
				result = elmevio.logic.intf.types.StringFilterOperator.createLt();
			else if (kind.isLtEqual())
				result = elmevio.logic.intf.types.StringFilterOperator.createLtEqual();
			else if (kind.isNotEqual())
				result = elmevio.logic.intf.types.StringFilterOperator.createNotEqual();
			else
				throw Err.errM(kind);
			return result;
		}
	}
}
