/*
 * Translates filter operation arguments between two forms: the raw text a user edits, tagged with
 * an argument kind and type, and the expression string stored in a filter. tryConvertToStringExpr
 * builds expressions: quoted and escaped values, %"..." for datetimes, param("...") for
 * parameters, and expressions passed through. convertToFilterExprOpArg and tryConvertToStringValue
 * go the other way. They test an expression string against the value pattern, then the parameter
 * pattern, then unwrap it with the matching remove helpers. The rest maps filter operations,
 * fields and aggregation functions to data types, allowed values and display prefixes.
 */
using System;

namespace elmevio.ui.appLogic.filter {
    public class FilterArgHelper {
        private const char STRING_ESCAPE = '\\';
        private const char STRING_QUOTE = '"';
        /// <summary>
        /// Choices offered for a month argument: the unpadded numbers one to twelve as strings.
        /// isMonth also accepts zero-padded forms such as "05", so these are not the only texts
        /// that validate.
        /// </summary>
        private static readonly elmevio.odl.intf.types.datatypes.DataValueArray MONTH_ARGS = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY.add("1").add("2").add("3").add("4").add("5").add("6").add("7").add("8").add("9").add("10").add("11").add("12");
        /// <summary>
        /// Reads value, type and kind from the argument and delegates to the private overload, so
        /// null means the argument cannot be written as an expression in its current state.
        /// </summary>
        public static string tryConvertToStringExpr(elmevio.ui.appLogic.filter.types.FilterExprOpArg arg) {
            string value = arg.getValue();
            elmevio.ui.appLogic.filter.types.ArgType type = arg.getArgType();
            elmevio.ui.appLogic.filter.types.ArgumentKind kind = arg.getKind();
            string expr = tryConvertToStringExpr(value, type, kind);
            return expr;
        }
        /// <summary>
        /// Builds the expression text for one argument, or returns null when it cannot be written.
        /// An expression kind is copied as is unless empty. Value and value-list kinds must first
        /// pass isCorrectType. Then a datetime becomes %"v", a boolean or string becomes "v", and a
        /// number, month or year stays bare. A parameter becomes param("v"). For example, a string
        /// value a"b gives "a\"b", and a parameter named p gives param("p"). Any other kind throws.
        /// </summary>
        private static string tryConvertToStringExpr(string value, elmevio.ui.appLogic.filter.types.ArgType type, elmevio.ui.appLogic.filter.types.ArgumentKind r) {
            string resultString;
            if (r.isExpresion()) {
                if (value.Length == 0) {
                    resultString = null;
                } else {
                    resultString = value;
                }
            } else {
                if (r.isValue() || r.isValueList()) {
                    if (!isCorrectType(type, value)) {
                        resultString = null;
                    } else {
                        // The datetime test must come before the quoted-type test. A datetime
                        // needs the % prefix, and isWithApostrType returns false for it anyway.
                        if (isDatatimeType(type)) {
                            resultString = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("%\"").append(getEscapedString(value)).ToString()).append("\"").ToString();
                        } else {
                            if (isWithApostrType(type)) {
                                resultString = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append('"').append(getEscapedString(value)).ToString()).append('"').ToString();
                            } else {
                                resultString = value;
                            }
                        }
                    }
                } else {
                    if (r.isParam()) {
                        if (value.Length == 0) {
                            resultString = null;
                        } else {
                            resultString = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("param(\"").append(getEscapedString(value)).ToString()).append("\")").ToString();
                        }
                    } else {
                        throw ocean.common.Err.errM(r);
                    }
                }
            }
            return resultString;
        }
        /// <summary>
        /// Drops one leading % if present. A datetime literal %"x" becomes "x", which still carries
        /// its quotes for removeAp to strip afterwards.
        /// </summary>
        private static string removeDateTimeEscaping(string value) {
            string resultString;
            if (value.StartsWith("%", StringComparison.Ordinal)) {
                resultString = value.Substring(1);
            } else {
                resultString = value;
            }
            return resultString;
        }
        /// <summary>
        /// Puts a backslash before every double quote and backslash, so the value can sit inside
        /// quotes. For example, a\b"c becomes a\\b\"c. removeEscaping reverses this.
        /// </summary>
        private static string getEscapedString(string value) {
            ocean.common.StringBuild builder = new ocean.common.StringBuild();
            for (int i = 0; i < value.Length; i++) {
                char ch = value[i];
                if (ch == '"' || ch == '\\') {
                    builder.append('\\');
                }
                builder.append(ch);
            }
            string escapedString = builder.dispose();
            return escapedString;
        }
        /// <summary>
        /// Reverses getEscapedString by dropping each backslash and keeping the character after it
        /// verbatim. So \\ gives one backslash and \" gives a quote. A backslash in the last
        /// position has no follower and is kept as is.
        /// </summary>
        private static string removeEscaping(string value) {
            ocean.common.StringBuild builder = new ocean.common.StringBuild();
            for (int i = 0; i < value.Length; i++) {
                char ch = value[i];
                if (ch == '\\' && i + 1 < value.Length) {
                    i++;
                    builder.append(value[i]);
                } else {
                    builder.append(ch);
                }
            }
            string result = builder.dispose();
            return result;
        }
        /// <summary>
        /// Validates the unwrapped value text against the argument type. Data types go to the ODL
        /// validator. Months use isMonth. Years are checked as integers through the same validator,
        /// so any integer text the validator accepts passes. Any other argument type throws.
        /// </summary>
        private static bool isCorrectType(elmevio.ui.appLogic.filter.types.ArgType type, string value) {
            bool result;
            if (type.isDataType()) {
                result = elmevio.odl.ODLFactory.createValidator().checkData(type.asDataType(), value);
            } else {
                if (type.isMonth()) {
                    result = isMonth(value);
                } else {
                    if (type.isYear()) {
                        result = elmevio.odl.ODLFactory.createValidator().checkData(elmevio.odl.intf.types.datatypes.DataType.createInteger(), value);
                    } else {
                        throw ocean.common.Err.errM(type);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Accepts 1 to 9, 01 to 09 and 10 to 12 by comparing characters, with no numeric parsing.
        /// For example, "0" fails because the single digit must be above '0'. "13" fails because
        /// the second digit must be below '3' after a leading '1'. Any length other than one or two
        /// is rejected.
        /// </summary>
        private static bool isMonth(string value) {
            int _value5 = value.Length;
            bool result;
            switch (_value5) {
            case (1):
                {
                    {
                        if (value[0] > '0' && value[0] <= '9') {
                            result = true;
                        } else {
                            result = false;
                        }
                        break;
                    }
                }
            case (2):
                {
                    {
                        // The left test covers 10, 11 and 12. The right test covers 01 through 09,
                        // which excludes 00.
                        if ((value[0] == '1' && value[1] < '3' && value[1] >= '0') || (value[0] == '0' && value[1] > '0' && value[1] <= '9')) {
                            result = true;
                        } else {
                            result = false;
                        }
                        break;
                    }
                }
            default:
                {
                    {
                        result = false;
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Converts text entered under oldKind into the text to show under newKind. It goes through
        /// the expression form and parses that back. Null means either step failed. For example, a
        /// string value 5 gives the expression "5". A new expression kind keeps "5", a new value
        /// kind gets 5 back, and a new parameter kind gets null because "5" is not param("...").
        /// </summary>
        public static string tryConvertToStringValue(string value, elmevio.ui.appLogic.filter.types.ArgType argType, elmevio.ui.appLogic.filter.types.ArgumentKind oldKind, elmevio.ui.appLogic.filter.types.ArgumentKind newKind) {
            string stringV = tryConvertToStringExpr(value, argType, oldKind);
            string result;
            if (stringV == null) {
                result = null;
            } else {
                if (newKind.isExpresion()) {
                    result = stringV;
                } else {
                    if (newKind.isValue() || newKind.isValueList()) {
                        if (isValueArg(stringV, argType)) {
                            result = asValueArg(stringV, argType);
                        } else {
                            result = null;
                        }
                    } else {
                        if (newKind.isParam()) {
                            if (isParamArg(stringV)) {
                                result = asParamArg(stringV);
                            } else {
                                result = null;
                            }
                        } else {
                            throw ocean.common.Err.errM(newKind);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Classifies a stored expression string in a fixed order: value first, then parameter,
        /// then free expression. Input that fits no pattern still yields an argument, because the
        /// expression kind accepts any text. So this method never returns null for non-null input.
        /// </summary>
        public static elmevio.ui.appLogic.filter.types.FilterExprOpArg convertToFilterExprOpArg(string exprString, elmevio.ui.appLogic.filter.types.ArgType type) {
            elmevio.ui.appLogic.filter.types.FilterExprOpArg resultArg;
            if (isValueArg(exprString, type)) {
                resultArg = elmevio.ui.appLogic.filter.types.FilterExprOpArg.create(type, asValueArg(exprString, type), elmevio.ui.appLogic.filter.types.ArgumentKind.createValue());
            } else {
                if (isParamArg(exprString)) {
                    string paramString = asParamArg(exprString);
                    resultArg = elmevio.ui.appLogic.filter.types.FilterExprOpArg.create(type, paramString, elmevio.ui.appLogic.filter.types.ArgumentKind.createParam());
                } else {
                    resultArg = elmevio.ui.appLogic.filter.types.FilterExprOpArg.create(type, exprString, elmevio.ui.appLogic.filter.types.ArgumentKind.createExpresion());
                }
            }
            return resultArg;
        }
        /// <summary>
        /// Requires a string that isValueArg accepts. It then unwraps it in the same order
        /// isValueArg used to validate it: remove the %, then unescape, then strip the outer
        /// quotes.
        /// </summary>
        private static string asValueArg(string exprString, elmevio.ui.appLogic.filter.types.ArgType type) {
            ocean.common.Err.ensure(isValueArg(exprString, type));
            string result;
            if (isDatatimeType(type)) {
                // For %"a\"b", removing the % gives "a\"b", unescaping gives "a"b", and stripping
                // the quotes gives a"b.
                result = removeAp(removeEscaping(removeDateTimeEscaping(exprString)));
            } else {
                if (isWithApostrType(type)) {
                    result = removeAp(removeEscaping(exprString));
                } else {
                    result = exprString;
                }
            }
            return result;
        }
        /// <summary>
        /// Strips one leading and one trailing double quote only when both are present. A text
        /// without them is returned unchanged. A single " both starts and ends with a quote, so
        /// Substring(1, -1) would be reached for it.
        /// </summary>
        private static string removeAp(string exprString) {
            string result;
            if (exprString.StartsWith("\"", StringComparison.Ordinal) && exprString.EndsWith("\"", StringComparison.Ordinal)) {
                result = exprString.Substring(1, exprString.Length - 2);
            } else {
                result = exprString;
            }
            return result;
        }
        /// <summary>
        /// The 7 skips the prefix param(" and the 9 removes that prefix plus the two-character
        /// suffix "). For example, param("a\"b") leaves a\"b, which unescapes to a"b.
        /// </summary>
        private static string asParamArg(string expr) {
            ocean.common.Err.ensure(isParamArg(expr));
            string param = removeEscaping(expr.Substring(7, expr.Length - 9));
            return param;
        }
        /// <summary>
        /// Nine characters is the shortest text with both the seven-character prefix and the
        /// two-character suffix. That length check stops Substring in asParamArg from getting a
        /// negative length.
        /// </summary>
        private static bool isParamArg(string expr) {
            bool result;
            if (!expr.StartsWith("param(\"", StringComparison.Ordinal) || expr.Length < 9 || !expr.EndsWith("\")", StringComparison.Ordinal)) {
                result = false;
            } else {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Tests whether an expression string is a literal of the given type. Datetimes need at
        /// least %"" (three characters). Quoted types need at least "" (two characters). The
        /// unwrapped content must also pass isCorrectType. Bare numbers, months and years are
        /// validated directly. The string and datetime branches reassign the local copy, so the
        /// caller's text is unchanged.
        /// </summary>
        private static bool isValueArg(string exprString, elmevio.ui.appLogic.filter.types.ArgType type) {
            bool result;
            if (isDatatimeType(type)) {
                if (exprString.Length < 3) {
                    result = false;
                } else {
                    if (!exprString.StartsWith("%\"", StringComparison.Ordinal) || !exprString.EndsWith("\"", StringComparison.Ordinal)) {
                        result = false;
                    } else {
                        exprString = removeAp(removeEscaping(removeDateTimeEscaping(exprString)));
                        result = isCorrectType(type, exprString);
                    }
                }
            } else {
                if (isWithApostrType(type)) {
                    if (exprString.Length < 2) {
                        result = false;
                    } else {
                        if (!exprString.StartsWith("\"", StringComparison.Ordinal) || !exprString.EndsWith("\"", StringComparison.Ordinal)) {
                            result = false;
                        } else {
                            exprString = removeEscaping(exprString);
                            exprString = removeAp(exprString);
                            result = isCorrectType(type, exprString);
                        }
                    }
                } else {
                    result = isCorrectType(type, exprString);
                }
            }
            return result;
        }
        /// <summary>
        /// True only for boolean and string data types, whose literals are written in double
        /// quotes. Integer, decimal, datetime, error, month and year are false, and any other type
        /// throws.
        /// </summary>
        private static bool isWithApostrType(elmevio.ui.appLogic.filter.types.ArgType t) {
            bool result;
            if (t.isDataType()) {
                elmevio.odl.intf.types.datatypes.DataType type = t.asDataType();
                if (type.isInteger() || type.isDecimal() || type.isDatetime()) {
                    result = false;
                } else {
                    if (type.isBoolean() || type.isString()) {
                        result = true;
                    } else {
                        if (type.isError()) {
                            result = false;
                        } else {
                            throw ocean.common.Err.errM(type);
                        }
                    }
                }
            } else {
                if (t.isMonth() || t.isYear()) {
                    result = false;
                } else {
                    throw ocean.common.Err.errM(t);
                }
            }
            return result;
        }
        /// <summary>
        /// True only for the datetime data type, whose literals use the %"..." form. Every other
        /// known type is false, and an unknown one throws.
        /// </summary>
        private static bool isDatatimeType(elmevio.ui.appLogic.filter.types.ArgType t) {
            bool result;
            if (t.isDataType()) {
                elmevio.odl.intf.types.datatypes.DataType type = t.asDataType();
                if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isError()) {
                    result = false;
                } else {
                    if (type.isDatetime()) {
                        result = true;
                    } else {
                        throw ocean.common.Err.errM(type);
                    }
                }
            } else {
                if (t.isMonth() || t.isYear()) {
                    result = false;
                } else {
                    throw ocean.common.Err.errM(t);
                }
            }
            return result;
        }
        /// <summary>
        /// Maps a logic-level operation to its UI operation kind and then picks the type of
        /// argument i.
        /// </summary>
        public static elmevio.ui.appLogic.filter.types.ArgType getArgType(elmevio.logic.intf.types.FilterExprOp op, int i) {
            elmevio.ui.appLogic.filter.types.ArgType type = getArgType(FilterOperationHelper.asOpKind(op, false), i);
            return type;
        }
        /// <summary>
        /// Requires i to be below the operation's argument count. String operations take strings
        /// and number operations take decimals. Date comparisons such as between, after or equal
        /// take datetimes, while year and month tests take the Year and Month argument types.
        /// Boolean and exist operations throw.
        /// </summary>
        public static elmevio.ui.appLogic.filter.types.ArgType getArgType(elmevio.ui.appLogic.filter.types.FilterExprOpKind op, int i) {
            ocean.common.Err.ensure(FilterOperationHelper.getNumArgs(op) > i ? true : false);
            elmevio.ui.appLogic.filter.types.ArgType result;
            if (op.isStringOp()) {
                result = elmevio.ui.appLogic.filter.types.ArgType.createDataType(elmevio.odl.intf.types.datatypes.DataType.createString());
            } else {
                if (op.isDateOp()) {
                    elmevio.ui.appLogic.filter.types.DateOpKind kind = op.asDateOp();
                    if (kind.isBetween() || kind.isAfter() || kind.isBefore() || kind.isEqual() || kind.isNotEqual()) {
                        result = elmevio.ui.appLogic.filter.types.ArgType.createDataType(elmevio.odl.intf.types.datatypes.DataType.createDatetime());
                    } else {
                        if (kind.isYear()) {
                            result = elmevio.ui.appLogic.filter.types.ArgType.createYear();
                        } else {
                            if (kind.isMonth()) {
                                result = elmevio.ui.appLogic.filter.types.ArgType.createMonth();
                            } else {
                                throw ocean.common.Err.errM(kind);
                            }
                        }
                    }
                } else {
                    if (op.isNumberOp()) {
                        result = elmevio.ui.appLogic.filter.types.ArgType.createDataType(elmevio.odl.intf.types.datatypes.DataType.createDecimal());
                    } else {
                        if (op.isBooleanOp() || op.isExistOp()) {
                            throw ocean.common.Err.err();
                        } else {
                            throw ocean.common.Err.errM(op);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Finds the data type a filter field produces. An aggregation takes the type of its
        /// aggregated attribute's expression. A count is integer, an exist test is boolean, and a
        /// reference expression defers to the ValueRefExpr overload. Any other field kind throws.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType getType(elmevio.logic.intf.types.BasicFilterField arg) {
            elmevio.odl.intf.types.datatypes.DataType type;
            if (arg.isAggregation()) {
                type = getType(arg.asAggregation().getAttr().getExpr());
            } else {
                if (arg.isCount()) {
                    type = elmevio.odl.intf.types.datatypes.DataType.createInteger();
                } else {
                    if (arg.isExist()) {
                        type = elmevio.odl.intf.types.datatypes.DataType.createBoolean();
                    } else {
                        if (arg.isRefExpr()) {
                            elmevio.logic.intf.types.ValueRefExpr refExpr = arg.asRefExpr();
                            type = getType(refExpr);
                        } else {
                            throw ocean.common.Err.errM(arg);
                        }
                    }
                }
            }
            return type;
        }
        /// <summary>
        /// Both reference forms carry their own type. Only these two forms are handled, and
        /// anything else throws.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataType getType(elmevio.logic.intf.types.ValueRefExpr r) {
            elmevio.odl.intf.types.datatypes.DataType type;
            if (r.isRefExpr()) {
                type = r.asRefExpr().getType();
            } else {
                if (r.isAttrRefExpr()) {
                    type = r.asAttrRefExpr().getType();
                } else {
                    throw ocean.common.Err.errM(r);
                }
            }
            return type;
        }
        /// <summary>
        /// Decides whether aggregation function fun may be applied to type. Integer and decimal
        /// allow every function. String and datetime allow only Max and Min, so Sum and Avg are
        /// false. Boolean and error allow none.
        /// </summary>
        public static bool isAggregationType(elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.query.AggrFunction fun) {
            bool result;
            if (type.isInteger() || type.isDecimal()) {
                result = true;
            } else {
                if (type.isString() || type.isDatetime()) {
                    if (fun.isSum() || fun.isAvg()) {
                        result = false;
                    } else {
                        if (fun.isMax() || fun.isMin()) {
                            result = true;
                        } else {
                            throw ocean.common.Err.errM(fun);
                        }
                    }
                } else {
                    if (type.isBoolean() || type.isError()) {
                        result = false;
                    } else {
                        throw ocean.common.Err.errM(type);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Gives the value choices for an argument. Data types get the database values unchanged
        /// through the overload below. Months get the fixed MONTH_ARGS list, and years get an empty
        /// array.
        /// </summary>
        public static elmevio.odl.intf.types.datatypes.DataValueArray asValueForArg(elmevio.odl.intf.types.datatypes.DataValueArray dbArgs, elmevio.ui.appLogic.filter.types.ArgType type) {
            elmevio.odl.intf.types.datatypes.DataValueArray vals;
            if (type.isDataType()) {
                vals = asValueForArg(dbArgs, type.asDataType());
            } else {
                if (type.isMonth()) {
                    vals = MONTH_ARGS;
                } else {
                    if (type.isYear()) {
                        vals = elmevio.odl.intf.types.datatypes.DataValueArray.EMPTY;
                    } else {
                        throw ocean.common.Err.errM(type);
                    }
                }
            }
            return vals;
        }
        /// <summary>
        /// Every listed data type, datetime included, returns dbArgs as given. An unrecognized type
        /// throws.
        /// </summary>
        private static elmevio.odl.intf.types.datatypes.DataValueArray asValueForArg(elmevio.odl.intf.types.datatypes.DataValueArray dbArgs, elmevio.odl.intf.types.datatypes.DataType type) {
            elmevio.odl.intf.types.datatypes.DataValueArray vals;
            if (type.isInteger() || type.isBoolean() || type.isDecimal() || type.isString() || type.isError()) {
                vals = dbArgs;
            } else {
                if (type.isDatetime()) {
                    vals = dbArgs;
                } else {
                    throw ocean.common.Err.errM(type);
                }
            }
            return vals;
        }
        /// <summary>
        /// Maps Sum, Avg, Max and Min to their capitalized names. Any other function throws.
        /// </summary>
        public static string getAggregPrefix(elmevio.odl.intf.types.query.AggrFunction fun) {
            string result;
            if (fun.isSum()) {
                result = "Sum";
            } else {
                if (fun.isAvg()) {
                    result = "Avg";
                } else {
                    if (fun.isMax()) {
                        result = "Max";
                    } else {
                        if (fun.isMin()) {
                            result = "Min";
                        } else {
                            throw ocean.common.Err.errM(fun);
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// True only for an exist field. Reference, aggregation and count fields are false, and any
        /// other field kind throws.
        /// </summary>
        public static bool isExist(elmevio.logic.intf.types.BasicFilterField arg) {
            bool result;
            if (arg.isRefExpr() || arg.isAggregation() || arg.isCount()) {
                result = false;
            } else {
                if (arg.isExist()) {
                    result = true;
                } else {
                    throw ocean.common.Err.errM(arg);
                }
            }
            return result;
        }
    }
}
