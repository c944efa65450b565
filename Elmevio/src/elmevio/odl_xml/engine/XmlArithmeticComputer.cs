/*
 * Evaluates aggregates (sum, average, min, max), binary arithmetic, logical and comparison
 * operators, and single-value numeric conversions over values held as strings. Numbers are parsed
 * into BigNum and results are formatted back to text. Each method is static and keeps no state: it
 * takes raw text plus, for most, a DataType or comparison kind that picks the branch. Numeric text
 * that fails to parse comes back as an error value built by XmlErrorHelper, while branches for
 * types or kinds a method does not handle throw through Err. Non-numeric ordering in min, max and
 * comparison goes through cmpStringPolish.
 */
using ocean.common;
using elmevio.odl_xml.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl_xml.engine.helpers;

namespace elmevio.odl_xml.engine
{
/******************************************************************************/
/**																																		**/
/**				Arithmetic for XML: functions, useful methods					**/
/**																																		**/
/******************************************************************************/
public class XmlArithmeticComputer {


	/********************************************************************/
	/**		aggregate functions aggregating values from a single column				**/
	/********************************************************************/
	public static StringNullOrError computeSum(XmlValues values, DataType type) {
		// Integer and decimal columns are summed, and the other recognised types throw; an empty
		// list skips the loop and yields the text of zero, unlike computeAvg, computeMin and
		// computeMax, which return null.
		StringNullOrError result;

		if (type.isInteger()) {
			BigNum result2 = BigNum.ZERO;
			for (int i=0; i<values.size(); i++) {
				string next = values.get(i);
				// The first unparsable value ends the sum at once and its text goes into the
				// error; the partial total is discarded.
				BigNum nextN = BigNum.tryParseInteger(next);
				if (nextN==null) {
					return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectInteger(next));
				}
				result2 = BigNum.add(result2, nextN);
			}
			// For example "2", "3" and "-1" add up to 4 and are formatted with the integer
			// formatter.
			result = StringNullOrError.createString(BigNum.toStringInteger(result2));

		}
		else if (type.isBoolean()) {
			throw Err.err();
		}
		else if (type.isDecimal()) {
			BigNum result2 = BigNum.ZERO;
			for (int i=0; i<values.size(); i++) {
				string next = values.get(i);
				// The decimal branch differs from the integer one only in the parser, the error
				// message and the formatter, so a fix to one branch usually belongs in both.
				BigNum nextN = BigNum.tryParseDecimal(next);
				if (nextN==null) {
					return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(next));
				}
				result2 = BigNum.add(result2, nextN);
			}
			result = StringNullOrError.createString(BigNum.toStringDecimal(result2));
		}
		else if (type.isString()) {
			throw Err.err();
		}
		else if (type.isDatetime()) {
			throw Err.err();
		}
		else if (type.isError()) {
			throw Err.err();
		}
		else {
			throw Err.errM(type);
		}

		return result;
	}



	/// <summary>
	/// The type argument is never consulted: every value is parsed as a decimal, so integer columns
	/// average to a decimal result.
	/// </summary>
	public static StringNullOrError computeAvg(XmlValues values, DataType type) {
		StringNullOrError result;
		// Returning null before the loop means the divisor below is at least 1.
		if (values.size()==0) {
			return StringNullOrError.createNull();
		}

		BigNum result2 = BigNum.ZERO;
		for (int i=0; i<values.size(); i++) {
			string next = values.get(i);
			BigNum nextN = BigNum.tryParseDecimal(next);
			if (nextN==null) {
				return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(next));
			}
			result2 = BigNum.add(result2, nextN);
		}
		// The total is divided by the count, e.g. "1", "2" and "4" give 7 divided by 3; a null
		// from tryDiv is reported as DIV_BY_ZERO.
		result2 = BigNum.tryDiv(result2, BigNum.fromInt(values.size()));
		if (result2==null) {
			result = StringNullOrError.createErr(XmlErrorHelper.DIV_BY_ZERO);
		}
		else {
			result = StringNullOrError.createString(BigNum.toStringDecimal(result2));
		}

		return result;
	}


	/// <summary>
	/// Returns the original text of the smallest value, not a reformatted number, so "01.50" is
	/// returned as written.
	/// </summary>
	public static StringNullOrError computeMin(XmlValues values, DataType type) {
		StringNullOrError result;

		if (values.size()==0) {
			return StringNullOrError.createNull();
		}

		// The first value seeds the running minimum; for numeric types it is parsed here so that a
		// single-value list is still validated.
		string result2 = values.get(0);
		BigNum result2N = BigNum.ZERO;
		if (type.isInteger() || type.isDecimal()) {
			result2N = BigNum.tryParseDecimal(result2);
			if (result2N==null) {
				return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(result2));
			}
		}

		// With one value the loop body never runs, so an unhandled type throws only when there are
		// two or more values.
		for (int i=1; i<values.size(); i++) {
			if (type.isInteger() || type.isDecimal()) {
				string next = values.get(i);
				// Integer columns are parsed as decimals too, which lets one comparison path serve
				// both numeric types.
				BigNum nextN = BigNum.tryParseDecimal(next);
				if (nextN==null) {
					return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(next));
				}
				// The strict comparison keeps the earliest of equal values: for "2", "2.0" the
				// result is "2".
				if (BigNum.cmp(result2N,nextN) > 0) {
					result2 = values.get(i);
					result2N = nextN;
				}
			}
			else if (type.isBoolean() || type.isString() || type.isDatetime() || type.isError()) {
				// Boolean, string, datetime and error values are ordered as text by
				// cmpStringPolish, not by their typed meaning.
				if (cmpStringPolish(result2, values.get(i)) > 0) { result2 = values.get(i); }
			}
			else throw Err.errM(type);
		}
		result = StringNullOrError.createString(result2);

		return result;
	}




	/// <summary>
	/// Mirrors computeMin with the comparisons reversed; the earliest of equal values wins, and the
	/// original text is returned.
	/// </summary>
	public static StringNullOrError computeMax(XmlValues values, DataType type) {
		StringNullOrError result;

		if (values.size()==0) {
			return StringNullOrError.createNull();
		}

		string result2 = values.get(0);
		BigNum result2N = BigNum.ZERO;
		if (type.isInteger() || type.isDecimal()) {
			result2N = BigNum.tryParseDecimal(result2);
			if (result2N==null) {
				return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(result2));
			}
		}

		for (int i=1; i<values.size(); i++) {
			if (type.isInteger() || type.isDecimal()) {
				string next = values.get(i);
				BigNum nextN = BigNum.tryParseDecimal(next);
				if (nextN==null) {
					return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(next));
				}
				if (BigNum.cmp(result2N,nextN) < 0) {
					result2 = values.get(i);
					result2N = nextN;
				}
			}
			else if (type.isBoolean() || type.isString() || type.isDatetime() || type.isError()) {
				if (cmpStringPolish(result2, values.get(i)) < 0) { result2 = values.get(i); }
			}
			else throw Err.errM(type);
		}
		result = StringNullOrError.createString(result2);

		return result;
	}



	/***********************************************************************/
	/**												Arithmetic expressions															**/
	/***********************************************************************/
	// on caveats on arithmetic expressions, read 'on caveats' from the following procedure:
	public static StringOrError computeAdd(string v1, string v2, DataType type) {
		BigNum a,b;
		if (type.isInteger()) {
			// Both operands parse before either is checked, and v1 is reported first when both are
			// bad.
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			// on caveats: we could actually here check if values parsed as decimals are parsable as integers (we did)
			// but the requirements for values might not be the same being in the same domain (and of the same type)
			// so we parse all arithmetic values as they can be always parsed as required 
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			// Integer results use the decimal formatter like the decimal branch, so the output
			// follows BigNum's decimal formatting.
			string sum = BigNum.toStringDecimal(BigNum.add(a,b));
			return mkStr(sum);
		}
		else if (type.isDecimal()) {
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			string sum = BigNum.toStringDecimal(BigNum.add(a,b));
			return mkStr(sum);
		}
		else if (type.isBoolean()) throw Err.err();
		else if (type.isString()) throw Err.err();
		else if (type.isDatetime()) throw Err.err();
		else if (type.isError()) throw Err.err();
		else throw Err.errM(type);
	}
	/// <summary>
	/// Same structure as computeAdd, giving v1 minus v2; operand order matters here.
	/// </summary>
	public static StringOrError computeSub(string v1, string v2, DataType type) {
		BigNum a,b;
		if (type.isInteger()) {
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			string difference = BigNum.toStringDecimal(BigNum.sub(a,b));
			return mkStr(difference);
		}
		else if (type.isDecimal()) {
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			string difference = BigNum.toStringDecimal(BigNum.sub(a,b));
			return mkStr(difference);
		}
		else if (type.isBoolean()) throw Err.err();
		else if (type.isString()) throw Err.err();
		else if (type.isDatetime()) throw Err.err();
		else if (type.isError()) throw Err.err();
		else throw Err.errM(type);
	}
	/// <summary>
	/// Same structure as computeAdd, using BigNum.mul.
	/// </summary>
	public static StringOrError computeMul(string v1, string v2, DataType type) {
		BigNum a,b;
		if (type.isInteger()) {
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			string product = BigNum.toStringDecimal(BigNum.mul(a,b));
			return mkStr(product);
		}
		else if (type.isDecimal()) {
			a = BigNum.tryParseDecimal(v1); b = BigNum.tryParseDecimal(v2);
			if (a==null) return mkNotDec(v1);
			if (b==null) return mkNotDec(v2);
			string product = BigNum.toStringDecimal(BigNum.mul(a,b));
			return mkStr(product);
		}
		else if (type.isBoolean()) throw Err.err();
		else if (type.isString()) throw Err.err();
		else if (type.isDatetime()) throw Err.err();
		else if (type.isError()) throw Err.err();
		else throw Err.errM(type);
	}

	/// <summary>
	/// Only dispatches by type; unlike add, subtract and multiply, integer division parses and
	/// formats as integers.
	/// </summary>
	public static StringOrError computeDiv(string v1, string v2, DataType type) {
		if (type.isInteger()) {
			return computeDivInt(v1,v2);
		}
		else if (type.isBoolean()) throw Err.err();
		else if (type.isDecimal()) {
			return computeDivDec(v1,v2);
		}
		else if (type.isString()) throw Err.err();
		else if (type.isDatetime()) throw Err.err();
		else if (type.isError()) throw Err.err();
		else throw Err.errM(type);
	}
	/// <summary>
	/// Integer parsing is used here, yet a parse failure is reported through mkNotDec with the
	/// decimal error message.
	/// </summary>
	private static StringOrError computeDivInt(string v1, string v2) {
		BigNum a = BigNum.tryParseInteger(v1);
		BigNum b = BigNum.tryParseInteger(v2);
		if (a==null) return mkNotDec(v1);
		if (b==null) return mkNotDec(v2);
		// A null quotient is the only division failure handled, mapped to DIV_BY_ZERO.
		BigNum prod = BigNum.tryDiv(a,b);
		if (prod==null) {
			return StringOrError.createErr(XmlErrorHelper.DIV_BY_ZERO);
		}
		else {
			// The quotient is formatted with the integer formatter, so how a result such as 7
			// divided by 2 is shown depends on toStringInteger.
			string res = BigNum.toStringInteger(prod);
			return mkStr(res);
		}
	}
	private static StringOrError computeDivDec(string v1, string v2) {
		BigNum a = BigNum.tryParseDecimal(v1);
		BigNum b = BigNum.tryParseDecimal(v2);
		if (a==null) return mkNotDec(v1);
		if (b==null) return mkNotDec(v2);
		BigNum prod = BigNum.tryDiv(a,b);
		if (prod==null) {
			return StringOrError.createErr(XmlErrorHelper.DIV_BY_ZERO);
		}
		else {
			string result = BigNum.toStringDecimal(prod);
			return mkStr(result);
		}
	}



	/// <summary>
	/// Because of short-circuit evaluation, v2 is converted only when v1 converts to true.
	/// </summary>
	public static string computeAnd(string v1, string v2) {
		return DataTypesTranslation.toString(DataTypesTranslation.toBoolean(v1) && DataTypesTranslation.toBoolean(v2));
	}
	/// <summary>
	/// Here v2 is converted only when v1 converts to false.
	/// </summary>
	public static string computeOr(string v1, string v2) {
		return DataTypesTranslation.toString(DataTypesTranslation.toBoolean(v1) || DataTypesTranslation.toBoolean(v2));
	}



	/***************************************************************/
	/**												Compare																	**/
	/***************************************************************/
	public static StringOrError computeCmp(string v1, string v2, CmpExprKind kind, DataType type) {
		// Converts the boolean outcome of computeCmpBoolean to text; any result that is neither a
		// boolean nor an error throws.
		BoolOrError res = computeCmpBoolean(v1,v2,kind,type);
		if (res.isBool()) return StringOrError.createString(DataTypesTranslation.toString(res.asBool()));
		else if (res.isErr()) return StringOrError.createErr(res.asErr());
		else throw Err.errM(res);
	}
	/// <summary>
	/// Numbers compare by value and booleans with false below true. Strings and datetimes compare
	/// as text. Error-typed operands return DATA_KIND_MISMATCH instead of throwing.
	/// </summary>
	public static BoolOrError computeCmpBoolean(string v1, string v2, CmpExprKind kind,	DataType type) {
		if (type.isInteger() || type.isDecimal()) {
			BigNum a = BigNum.tryParseDecimal(v1);
			// on caveats: see the other function that operates over BigNum primitives
			if (a==null) return BoolOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(v1));
			BigNum b = BigNum.tryParseDecimal(v2);
			if (b==null) return BoolOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(v2));
			// The sign of cmp is read as in computeMin: positive means a is greater, so "10" and
			// "9.5" give a positive value.
			int res = BigNum.cmp(a,b);

			bool r;
			if (kind.isEq()) { r = (res==0)?true:false; }
			else if (kind.isNeq()) { r = (res!=0)?true:false; }
			else if (kind.isGt()) { r = (res>0)?true:false; }
			else if (kind.isLt()) { r = (res<0)?true:false; }
			else if (kind.isGeq()) { r = (res<0)?false:true; }
			else if (kind.isLeq()) { r = (res>0)?false:true; }
			else throw Err.errM(kind);
			return BoolOrError.createBool(r);
		}
		else if (type.isBoolean()) {
			bool b1 = DataTypesTranslation.toBoolean(v1);
			bool b2 = DataTypesTranslation.toBoolean(v2);
			bool r = compare(kind,b1,b2);
			return BoolOrError.createBool(r);
		}
		else if (type.isString() || type.isDatetime()) {
			// Datetimes are compared as text, so their order depends on the string form they are
			// stored in.
			int res = cmpStringPolish(v1, v2);
			bool r;
			if (kind.isEq()) { r = (res==0)?true:false; }
			else if (kind.isNeq()) { r = (res!=0)?true:false; }
			else if (kind.isGt()) { r = (res>0)?true:false; }
			else if (kind.isLt()) { r = (res<0)?true:false; }
			else if (kind.isGeq()) { r = (res<0)?false:true; }
			else if (kind.isLeq()) { r = (res>0)?false:true; }
			else throw Err.errM(kind);
			return BoolOrError.createBool(r);
		}
		else if (type.isError()) return BoolOrError.createErr(XmlErrorHelper.DATA_KIND_MISMATCH);
		else throw Err.errM(type);
	}
	/// <summary>
	/// Orders false below true: Gt holds only for true against false, and Geq fails only for false
	/// against true.
	/// </summary>
	private static bool compare(CmpExprKind kind, bool b1, bool b2) {
		bool r;
		if (kind.isEq()) { r = (b1==b2)?true:false; }
		else if (kind.isNeq()) { r = (b1!=b2)?true:false; }
		else if (kind.isGt()) { r = ((b1==true) && (b2==false))?true:false; }
		else if (kind.isLt()) { r = ((b1==false) && (b2==true))?true:false; }
		else if (kind.isGeq()) { r = ((b1==true) || (b2==false))?true:false; }
		else if (kind.isLeq()) { r = ((b1==false) || (b2==true))?true:false; }
		else throw Err.errM(kind);
		return r;
	}

	private static StringOrError mkStr(string @string) {
		return StringOrError.createString(@string);
	}
	private static StringOrError mkNotDec(string value) {
		return StringOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(value));
	}




	/// <summary>
	/// Creates a new object from ODLFactory on every call and delegates the three-way text
	/// comparison to compareLocalePL.
	/// </summary>
	private static int cmpStringPolish(string v1, string v2) {
		return elmevio.odl.ODLFactory.create().compareLocalePL(v1, v2);
	}


	public static StringNullOrError computeRound(string value) {
		BigNum a = BigNum.tryParseDecimal(value);
		if (a==null) return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(value));
		else {
			// Rounds to zero decimal places and formats the result as an integer, e.g. "2.7" gives
			// 3 if round rounds half up or more.
			string s = BigNum.toStringInteger(BigNum.round(a,0));
			return StringNullOrError.createString(s);
		}
	}
	public static StringNullOrError computeTruncate(string value) {
		BigNum a = BigNum.tryParseDecimal(value);
		if (a==null) return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(value));
		else {
			// Formats the parsed value with the integer formatter and no separate rounding step,
			// so the result depends on how toStringInteger treats a fraction.
			string s = BigNum.toStringInteger(a);
			return StringNullOrError.createString(s);
		}
	}
	public static StringNullOrError computeNeg(string value) {
		BigNum a = BigNum.tryParseDecimal(value);
		if (a==null) return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(value));
		else {
			// Parses, negates and reformats with the decimal formatter, so "5" gives -5 in
			// BigNum's decimal form.
			string s = BigNum.toStringDecimal(BigNum.neg(a));
			return StringNullOrError.createString(s);
		}
	}
	public static StringNullOrError computeDecimal(string value) {
		BigNum a = BigNum.tryParseDecimal(value);
		if (a==null) return StringNullOrError.createErr(XmlErrorHelper.mkIncorrectDecimal(value));
		else {
			// Parses and reformats unchanged in value, which normalises the text to BigNum's
			// decimal form or reports unparsable input.
			string s = BigNum.toStringDecimal(a);
			return StringNullOrError.createString(s);
		}
	}
}
}
