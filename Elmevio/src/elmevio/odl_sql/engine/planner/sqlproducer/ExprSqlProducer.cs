/*
 * Translates planner expressions, typed constants, aggregates and quantified comparisons into SQL
 * expression trees for Oracle or SQL Server, chosen per call by the isOracle flag. The public
 * toSql overloads are the entry points. Constants go through sqlizeConst and produceConstant.
 * Operators are dispatched by arity to the unary, binary and multi-argument builders, which
 * receive their operands already translated. Oracle date arithmetic is assembled from small
 * helpers that read parts with TO_CHAR, truncate, cast and build intervals, while SQL Server
 * mostly maps to DATEPART, DATEDIFF and DATEADD; the only instance state is the schema used for
 * user-defined functions.
 */
using System;

namespace elmevio.odl_sql.engine.planner.sqlproducer
{
	public class ExprSqlProducer 
	{
		/// <summary>
		/// Schema lookup, used only when translating user-defined function calls to get each
		/// function's SQL name and declared return type.
		/// </summary>
		private readonly elmevio.odl_sql.engine.planner.common.ODDL oddl;
		
		public ExprSqlProducer(elmevio.odl_sql.engine.planner.common.ODDL oddl)
		{
			this.oddl = oddl;
		}
		
		/// <summary>
		/// A null from tryGetValue becomes the SQL NULL literal in sqlizeConst, whatever the
		/// declared type.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr toSql(elmevio.odl.intf.types.datatypes.TypedValue value, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.sqlizeConst(value.getType(), value.tryGetValue(), isOracle);
			return result;
		}
		
		/// <summary>
		/// Fixed date text that the Oracle ExtractTime branch puts in front of the printed time, so
		/// every extracted time shares this date.
		/// </summary>
		const string ORACLE_EXTRACT_TIME_CONST = "1900-01-01";

		/// <summary>
		/// Used as the CONVERT style of the SQL Server ExtractTime branch, for both the conversion
		/// to varchar and the one back to datetime.
		/// </summary>
		const string SQL_EXTRACT_DATE_CONVERTION_STANDARD = "114";

		/// <summary>
		/// Used as the CONVERT style of the SQL Server ExtractDate branch, for both conversions.
		/// </summary>
		const string SQL_EXTRACT_TIME_CONVERTION_STANDARD = "102";

		/// <summary>
		/// Length used by mkVarcharCast, giving varchar(4000) on SQL Server.
		/// </summary>
		const int MSSQL_VARCHAR_MAX_SIZE = 4000;

		/// <summary>
		/// Null is tested first, so every type, boolean and datetime included, maps an absent value
		/// to NULL. Booleans and datetimes need more than a plain literal; every other type goes to
		/// produceConstant.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr sqlizeConst(elmevio.odl.intf.types.datatypes.DataType type, string valueOrNull, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (valueOrNull == null)
			{
				result = elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createOtherValue("NULL"));
			}
			else if (type.isBoolean())
			{
				// java.lang.Boolean(String) is true only for "true" in any letter case, so any
				// other text, such as "yes" or "1", becomes FALSE_EXPR.
				result = !new java.lang.Boolean(valueOrNull).booleanValue() ? SQL.FALSE_EXPR : SQL.TRUE_EXPR;
			}
			else if (type.isDatetime())
			{
				if (isOracle)
				{
					// For Oracle the text is parsed and rendered again instead of being used raw,
					// so the literal always matches the fixed mask given to TO_TIMESTAMP below.
					elmevio.odl.intf.types.datatypes.Datetime odlDatetime = elmevio.odl.ODLFactory.create().tryParseDatetime(valueOrNull);

						if (odlDatetime == null)
						{
							// Text that cannot be parsed fails here, while the SQL is being built,
							// rather than in the database.
							throw elmevio.odl_sql.common.ODLSqlErr.err("invalid datetime value: " + valueOrNull);
						}
						

					// Rewrites the value in the zero-padded layout built by datetimeToString.
					valueOrNull = datetimeToString(odlDatetime);

					elmevio.odl_sql.sql.types.SqlExpr value = elmevio.odl_sql.sql.types.SqlExpr.createConstant(this.produceConstant(type, valueOrNull));

					// Must stay in step with datetimeToString. The Oracle ToString branch uses the
					// same mask, so a value printed there reads like this literal.
					elmevio.odl_sql.sql.types.SqlExpr format = this.mkString("YYYY-MM-DD HH24:MI:SS.FF3");

					result = elmevio.odl_sql.sql.types.SqlExpr.mkScalarFunc("TO_TIMESTAMP", elmevio.odl_sql.sql.types.SqlExprs.EMPTY.add(value).add(format));
				}
				else
				{
					// SQL Server style 121 = ODBC canonical yyyy-mm-dd hh:mi:ss.mmm
					elmevio.odl_sql.sql.types.SqlExpr value = elmevio.odl_sql.sql.types.SqlExpr.createConstant(this.produceConstant(type, valueOrNull));

					// The raw text is not parsed here, so a malformed value only fails when SQL
					// Server evaluates the CONVERT.
					result = this.mkFunc("CONVERT", elmevio.odl_sql.sql.types.SqlExpr.createKeyword("datetime"), value, this.mkInt(121));
				}
			}
			else
			{
				result = elmevio.odl_sql.sql.types.SqlExpr.createConstant(this.produceConstant(type, valueOrNull));
			}
			return result;
		}
		
		/// <summary>
		/// Builds the text matched by the Oracle mask. The year is padded to 4 digits, milliseconds
		/// to 3 and every other field to 2; for example, a millisecond value of 45 becomes "045"
		/// and a minute of 4 becomes "04".
		/// </summary>
		private static string datetimeToString(elmevio.odl.intf.types.datatypes.Datetime dt)
		{
			string result =
				pad(4, dt.getYear()) + "-" +
				pad(2, dt.getMonth()) + "-" +
				pad(2, dt.getDay()) + " " +
				pad(2, dt.getHour()) + ":" +
				pad(2, dt.getMinute()) + ":" +
				pad(2, dt.getSecond()) + "." +
				pad(3, dt.getMilisec());
			return result;
		}
		
		/// <summary>
		/// Left-pads the decimal form of n with zeros up to length characters. Longer numbers are
		/// never cut, so pad(4, 7) gives "0007" and pad(2, 123) gives "123".
		/// </summary>
		private static string pad(int length, int n)
		{
			string result = "" + n;
				while (result.Length < length)
				{
					result = "0" + result;
				}
				return result;
		}
		
		/// <summary>
		/// Builds the literal for a value. Datetime text becomes a plain string literal because
		/// sqlizeConst wraps it in TO_TIMESTAMP or CONVERT. Any type not listed, boolean included,
		/// throws, so sqlizeConst must handle booleans before it calls this.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlConstant produceConstant(elmevio.odl.intf.types.datatypes.DataType type, string valueOrNull)
		{
			elmevio.odl_sql.sql.types.SqlConstant result;
			if (valueOrNull == null)
			{
				result = elmevio.odl_sql.sql.types.SqlConstant.createOtherValue("NULL");
			}
			else if (type.isInteger())
			{
				result = elmevio.odl_sql.sql.types.SqlConstant.createIntValue(valueOrNull);
			}
			else if (type.isString() || type.isError())
			{
				result = elmevio.odl_sql.sql.types.SqlConstant.createStringValue(valueOrNull);
			}
			else if (type.isDatetime())
			{
				result = elmevio.odl_sql.sql.types.SqlConstant.createStringValue(valueOrNull);
			}
			else if (type.isDecimal())
			{
				result = elmevio.odl_sql.sql.types.SqlConstant.createDecimalValue(valueOrNull);
			}
			else
			{
				throw err();
			}
			return result;
		}
		
		/// <summary>
		/// The generic ODLSqlErr failure, thrown when a type, operator kind or date part has no
		/// translation here.
		/// </summary>
		private static java.lang.RuntimeException err()
		{
			java.lang.RuntimeException result = elmevio.odl_sql.common.ODLSqlErr.err();
			return result;
		}
		
		/// <summary>
		/// sqlExprs holds the already translated operands in the same order as expr.getExprs(), so
		/// position 0 or 1 in both lists is the same operand. Planner types are read from expr
		/// because they decide the boolean, datetime and integer-division handling; any other
		/// operator kind throws.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr toSql(elmevio.odl_sql.engine.planner.types.CExprOp op, elmevio.odl_sql.sql.types.SqlExprs sqlExprs, elmevio.odl_sql.engine.planner.types.SimpleCExpr expr, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (op.isUnary())
			{
				// The operand's type matters only to the ToString branch of mkUnarySqlExpr.
				elmevio.odl.intf.types.datatypes.DataType type = elmevio.odl_sql.engine.planner.common.ExprTypes.getType(expr.getExprs().get(0));

				result = this.mkUnarySqlExpr(sqlExprs.get(0), type, op.asUnary(), isOracle);
			}
			else if (op.isBinary())
			{
				// Both operand types are needed only to detect integer division on Oracle.
				elmevio.odl.intf.types.datatypes.DataType type1 = elmevio.odl_sql.engine.planner.common.ExprTypes.getType(expr.getExprs().get(0));
				elmevio.odl.intf.types.datatypes.DataType type2 = elmevio.odl_sql.engine.planner.common.ExprTypes.getType(expr.getExprs().get(1));

					result = this.mkBinarySqlExpr(sqlExprs.get(0), sqlExprs.get(1), op.asBinary(), isOracle, type1, type2);
			}
			else if (op.isMulti())
			{
				result = this.mkMultiSqlExpr(sqlExprs, op.asMulti(), isOracle);
			}
			else if (op.isMultiAnd())
			{
				result = this.mkMultiAnd(sqlExprs);
			}
			else
			{
				throw ocean.common.Err.errM(op);
			}
			return result;
		}
		
		/// <summary>
		/// Each translated operand is wrapped as a predicate, and all of them go into one
		/// conjunction, so three operands give a AND b AND c.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkMultiAnd(elmevio.odl_sql.sql.types.SqlExprs sqlExprs)
		{
			elmevio.odl_sql.sql.types.PredicateList predicateList = elmevio.odl_sql.sql.types.PredicateList.EMPTY;
				int i;
				for (i = 0; i < sqlExprs.size(); ++i)
				{
					predicateList = predicateList.add(SQL.mkPredicate(sqlExprs.get(i)));
				}

					elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(elmevio.odl_sql.sql.types.Predicate.createConjunction(predicateList));
					return result;
		}
		
		/// <summary>
		/// Each branch reads fixed positions and assumes the list is long enough, for example three
		/// operands for substring and if-else.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkMultiSqlExpr(elmevio.odl_sql.sql.types.SqlExprs sqlExprs, elmevio.odl.intf.types.query.MultiExprKind kind, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (kind.isSubstring())
			{
				// Start and length pass through mkCheckLen, so a negative or NULL argument becomes
				// 0 before it reaches the dialect's substring function.
				result = this.mkFunc(SQL.getSubstringFuncName(isOracle), sqlExprs.get(0), this.mkCheckLen(sqlExprs.get(1)), this.mkCheckLen(sqlExprs.get(2)));
			}
			else if (kind.isInList())
			{
				// Position 0 is the tested value. The operands left after remove(0) form the list
				// it is tested against.
				result = this.mkInListSqlExpr(sqlExprs.get(0), sqlExprs.remove(0));
			}
			else if (kind.isIfElse())
			{
				result = SQL.mkIfElse(sqlExprs.get(0), sqlExprs.get(1), sqlExprs.get(2));
			}
			else if (kind.isUserFunc())
			{
				// Resolves the function kind through the schema to get its SQL name and return
				// type.
				elmevio.odl.intf.types.erschema.SQLFunction sqlFunct = this.oddl.getSqlFunct(kind.asUserFunc());

					result = this.mkUserFuncSqlExpr(sqlFunct.getName(), sqlExprs, sqlFunct.getDef().getReturnType(), isOracle);
			}
			else if (kind.isToday())
			{
				throw ocean.common.Err.err();
			}
			else if (kind.isCreateDate() || kind.isCreateTime())
			{
				throw ocean.common.Err.err("this must be inlined in query retriever");
			}
			else if (kind.isStrCat() || kind.isInfixStrCat())
			{
				// Concatenation starts at position 0 and nests to the right; see mkStrCat.
				result = mkStrCat(0, sqlExprs);
			}
			else
			{
				throw ocean.common.Err.errM(kind);
			}
			return result;
		}
		
		/// <summary>
		/// Emits sqlName(args...) with the arguments unchanged. On Oracle a datetime return type is
		/// wrapped in CAST(... AS TIMESTAMP), so callers get a TIMESTAMP like the literals built
		/// with TO_TIMESTAMP.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkUserFuncSqlExpr(string sqlName, elmevio.odl_sql.sql.types.SqlExprs sqlExprs, elmevio.odl.intf.types.erschema.ReturnType type, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkScalarFunc(sqlName, sqlExprs);
				if (isOracle && this.isDate(type))
				{
					result = this.mkTimestampCast(result);
				}
				return result;
		}
		
		/// <summary>
		/// True only for a simple datetime return type. Table and unknown returns count as not
		/// dates, and any other kind throws instead of defaulting.
		/// </summary>
		private bool isDate(elmevio.odl.intf.types.erschema.ReturnType type)
		{
			bool result;
			if (type.isSimple())
			{
				elmevio.odl.intf.types.datatypes.DataType simpleType = type.asSimple();
					if (simpleType.isInteger() || simpleType.isBoolean() || simpleType.isDecimal() || simpleType.isString() || simpleType.isError())
					{
						result = false;
					}
					else if (simpleType.isDatetime())
					{
						result = true;
					}
					else
					{
						throw ocean.common.Err.errM(simpleType);
					}
			}
			else if (type.isTable() || type.isUnknown())
			{
				result = false;
			}
			else
			{
				throw ocean.common.Err.errM(type);
			}
			return result;
		}
		
		/// <summary>
		/// Builds expr IN (e1, ..., en) by copying the operands, in order, into an expression list.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkInListSqlExpr(elmevio.odl_sql.sql.types.SqlExpr expr, elmevio.odl_sql.sql.types.SqlExprs exprs)
		{
			elmevio.odl_sql.sql.types.SqlExprList exprList = elmevio.odl_sql.sql.types.SqlExprList.EMPTY;
				int i;
				for (i = 0; i < exprs.size(); ++i)
				{
					exprList = exprList.add(exprs.get(i));
				}
				elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(elmevio.odl_sql.sql.types.Predicate.mkBelongsTo(expr, elmevio.odl_sql.sql.types.InPredicateSetExpr.createExprList(exprList), false));
				return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkUnarySqlExpr(elmevio.odl_sql.sql.types.SqlExpr sqlExpr, elmevio.odl.intf.types.datatypes.DataType type, elmevio.odl.intf.types.query.UnaryExprKind kind, bool isOracle)
		{
			elmevio.odl_sql.sql.types.Predicate predicate;
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (kind.isNot())
			{
				// NOT applies to predicates, so a value expression is wrapped first.
				predicate = SQL.mkPredicate(sqlExpr);
				result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(elmevio.odl_sql.sql.types.Predicate.createNegation(predicate));
			}
			else if (kind.isNeg())
			{
				result = elmevio.odl_sql.sql.types.SqlExpr.createUnaryExpr(elmevio.odl_sql.sql.types.SqlUnaryOpExpr.create(sqlExpr, elmevio.odl_sql.sql.types.SqlUnaryOp.createNegation()));
			}
			else if (kind.isStrLen())
			{
				result = this.mkStrLen(sqlExpr, isOracle);
			}
			else if (kind.isToString())
			{
				// Boolean is tested before the dialect, so both dialects share SQL.mkCastBoolean.
				if (type.isBoolean())
				{
					result = SQL.mkCastBoolean(sqlExpr);
				}
				else if (isOracle)
				{
					if (type.isDatetime())
					{
						// Uses the same mask as Oracle datetime literals, including three
						// millisecond digits.
						result = this.mkFunc("TO_CHAR", sqlExpr, this.mkString("YYYY-MM-DD HH24:MI:SS.FF3"));
					}
					else
					{
						result = this.mkFunc("TO_CHAR", sqlExpr);
					}
				}
				else if (type.isDatetime())
				{
					// SQL Server datetimes are converted with style 21 rather than a plain cast,
					// which fixes the text layout.
					result = elmevio.odl_sql.sql.types.SqlExpr.createConvert(elmevio.odl_sql.sql.types.ConvertExpr.create(sqlExpr, "varchar", "21"));
				}
				else
				{
					result = elmevio.odl_sql.sql.types.SqlExpr.createCast(elmevio.odl_sql.sql.types.CastExpr.create(sqlExpr, "varchar"));
				}
			}
			else if (kind.isRound())
			{
				// Rounding happens explicitly before the cast, so the result does not depend on
				// how a cast treats fractions; 2.6 becomes 3.
				elmevio.odl_sql.sql.types.SqlExpr rounded = this.mkFunc("ROUND", sqlExpr, this.mkInt(0));

				result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(rounded, "int");
			}
			else if (kind.isToDecimal())
			{
				if (isOracle)
				{
					// The decimal target type is NUMBER on Oracle and float on SQL Server.
					result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "number");
				}
				else
				{
					result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "float");
				}
			}
			else if (kind.isToInteger())
			{
				result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "int");
			}
			else if (kind.isDatePart())
			{
				elmevio.odl.intf.types.query.DatePart datePart = kind.asDatePart();

					if (isOracle)
					{
						// Oracle has no DATEPART, so the part is read from TO_CHAR text; see
						// oracleDatePart.
						result = this.oracleDatePart(sqlExpr, datePart);
					}
					else
					{
						// SQL Server takes the part as a bare keyword, for example DATEPART(month,
						// x).
						result = this.mkFunc("DATEPART", this.getKw(datePart), sqlExpr);
					}
			}
			else if (kind.isIsNull())
			{
				result = SQL.mkIsNull(sqlExpr);
			}
			else if (kind.isExtractDate())
			{
				if (isOracle)
				{
					// Year, month and day are printed with the mask from
					// getOracleDateFormatElement and parsed back with the same mask. This drops
					// the time of day, leaving a timestamp at midnight.
					string format = this.getOracleDateFormatElement();

						result = this.mkFunc("TO_TIMESTAMP", this.mkFunc("TO_CHAR", sqlExpr, this.mkString(format)), this.mkString(format));
				}
				else
				{
					// The cast to datetime first means CONVERT always gets a datetime. The varchar
					// round trip, with the same style both ways, keeps only what that style
					// prints.
					sqlExpr = elmevio.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "datetime");

						result = elmevio.odl_sql.sql.types.SqlExpr.mkConvert(
						elmevio.odl_sql.sql.types.SqlExpr.mkConvert(sqlExpr, "varchar", SQL_EXTRACT_TIME_CONVERTION_STANDARD),
							"datetime", SQL_EXTRACT_TIME_CONVERTION_STANDARD);
				}
			}
			else if (kind.isExtractTime())
			{
				if (isOracle)
				{
					// The time of day, printed as hour, minute, second and milliseconds, is
					// appended by CONCAT to ORACLE_EXTRACT_TIME_CONST and parsed back with the
					// full date-and-time mask.
					string formatTime = this.getOracleTimestampTimeFormatElement();
						string formatWhole = this.getOracleTimestampFormatElement();

						elmevio.odl_sql.sql.types.SqlConstant constant = elmevio.odl_sql.sql.types.SqlConstant.createStringValue(ORACLE_EXTRACT_TIME_CONST);

					result = this.mkFunc("TO_TIMESTAMP",
							this.mkFunc("CONCAT", elmevio.odl_sql.sql.types.SqlExpr.createConstant(constant), this.mkFunc("TO_CHAR", sqlExpr, this.mkString(formatTime))),
							this.mkString(formatWhole));
				}
				else
				{
					// Same cast and varchar round trip as the ExtractDate branch, with the other
					// style constant.
					sqlExpr = elmevio.odl_sql.sql.types.SqlExpr.mkCast(sqlExpr, "datetime");

					result = elmevio.odl_sql.sql.types.SqlExpr.mkConvert(
						elmevio.odl_sql.sql.types.SqlExpr.mkConvert(sqlExpr, "varchar", SQL_EXTRACT_DATE_CONVERTION_STANDARD),
							"datetime", SQL_EXTRACT_DATE_CONVERTION_STANDARD);
				}
			}
			else
			{
				throw err();
			}
			return result;
		}
		
		/// <summary>
		/// Reads one date part as a number: TO_CHAR prints it with the part's format element and
		/// TO_NUMBER parses the text, so the month of a March value gives '03' and then 3.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr oracleDatePart(elmevio.odl_sql.sql.types.SqlExpr sqlExpr, elmevio.odl.intf.types.query.DatePart datePart)
		{
			string datetimeFormatElement = getOracleDatetimeFormatElement(datePart);

			elmevio.odl_sql.sql.types.SqlExpr result = this.mkFunc("TO_NUMBER", this.mkFunc("TO_CHAR", sqlExpr, this.mkString(datetimeFormatElement)));
			return result;
		}
		
		/// <summary>
		/// 'SYYYY' keeps a sign on the year, 'FF3' gives three fractional-second digits
		/// (milliseconds) and 'WW' is the week of the year. mkTrunc also uses these elements as
		/// TRUNC formats.
		/// </summary>
		private static string getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart part)
		{
			string result;
			if (part.isYear())
			{
				result = "SYYYY";
			}
			else if (part.isQuarter())
			{
				result = "Q";
			}
			else if (part.isMonth())
			{
				result = "MM";
			}
			else if (part.isDayofyear())
			{
				result = "DDD";
			}
			else if (part.isDay())
			{
				result = "DD";
			}
			else if (part.isWeek())
			{
				result = "WW";
			}
			else if (part.isHour())
			{
				result = "HH24";
			}
			else if (part.isMinute())
			{
				result = "MI";
			}
			else if (part.isSecond())
			{
				result = "SS";
			}
			else if (part.isMilis())
			{
				result = "FF3";
			}
			else
			{
				throw ocean.common.Err.errM(part);
			}
			return result;
		}
		
		/// <summary>
		/// Gives "HH24,MI,SS".
		/// </summary>
		private string getOracleTimeFormatElement()
		{
			string result =
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createHour()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createMinute()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createSecond());
			return result;
		}
		
		/// <summary>
		/// Gives "HH24,MI,SS,FF3"; the Oracle ExtractTime branch uses it with TO_CHAR.
		/// </summary>
		private string getOracleTimestampTimeFormatElement()
		{
			string result =
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createHour()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createMinute()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createSecond()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createMilis());
			return result;
		}
		
		/// <summary>
		/// Gives "SYYYY,MM,DD", used both to print and to parse in the Oracle ExtractDate branch.
		/// </summary>
		private string getOracleDateFormatElement()
		{
			string result =
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createYear()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createMonth()) + "," +
				getOracleDatetimeFormatElement(elmevio.odl.intf.types.query.DatePart.createDay());
			return result;
		}
		
		/// <summary>
		/// Date mask, a space, then the time mask with milliseconds: "SYYYY,MM,DD HH24,MI,SS,FF3".
		/// </summary>
		private string getOracleTimestampFormatElement()
		{
			string result = this.getOracleDateFormatElement() + " "
				+ this.getOracleTimestampTimeFormatElement();
			return result;
		}
		
		/// <summary>
		/// Wraps text as a SQL string literal through the constant path. The false dialect flag
		/// makes no difference, because strings take the same produceConstant route in both
		/// dialects.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkString(string @string)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.toSql(elmevio.odl.intf.types.datatypes.TypedValue.create(@string, elmevio.odl.intf.types.datatypes.DataType.createString()), false);
			return result;
		}
		
		/// <summary>
		/// type1 and type2 are the planner types of expr1 and expr2; they matter only to the
		/// division check.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkBinarySqlExpr(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl.intf.types.query.BinaryExprKind kind, bool isOracle, elmevio.odl.intf.types.datatypes.DataType type1, elmevio.odl.intf.types.datatypes.DataType type2)
		{
			elmevio.odl_sql.sql.types.SqlBinaryOp sqlOp;
			elmevio.odl_sql.sql.types.SqlExpr expr4, result;
			if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv())
			{
				sqlOp = elmevio.odl_sql.sql.types.SqlBinaryOp.createArith(SQLConv.toSQLArith(kind));

					expr4 = SQL.mkBinaryExpr(expr1, expr2, sqlOp);
					// Oracle division of two integers yields a fraction, so TRUNC cuts it toward
					// zero as SQL Server integer division does: 7/2 gives 3 and -7/2 gives -3.
					if (isOracle && kind.isDiv() && isInteger(type1) && isInteger(type2))
					{
						result = this.mkFunc("TRUNC", expr4);
					}
					else
					{
						result = expr4;
					}
			}
			else if (kind.isCmp())
			{
				result = SQL.mkCmpExpr(expr1, expr2, SQLConv.toSQL(kind.asCmp()));
			}
			else if (kind.isAnd())
			{
				// AND and OR combine predicates, so each operand is wrapped first.
				elmevio.odl_sql.sql.types.Predicate pred1 = SQL.mkPredicate(expr1);
					elmevio.odl_sql.sql.types.Predicate pred2 = SQL.mkPredicate(expr2);

						result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(SQL.mkAnd(pred1, pred2));
			}
			else if (kind.isOr())
			{
				elmevio.odl_sql.sql.types.Predicate pred1 = SQL.mkPredicate(expr1);
					elmevio.odl_sql.sql.types.Predicate pred2 = SQL.mkPredicate(expr2);

						result = elmevio.odl_sql.sql.types.SqlExpr.createPredicate(SQL.mkOr(pred1, pred2));
			}
			else if (kind.isNvl())
			{
				result = SQL.mkBinaryExpr(expr1, expr2, elmevio.odl_sql.sql.types.SqlBinaryOp.createNvl());
			}
			else if (kind.isStrPrefix())
			{
				if (isOracle)
				{
					// SUBSTR from position 1 takes the first expr2 characters. Unlike the SQL
					// Server branch, the count does not pass through mkCheckLen.
					result = this.mkFunc("SUBSTR", expr1, SQL.ONE_EXPR, expr2);
				}
				else
				{
					// LEFT gets a clamped count, so a negative count becomes 0 rather than an
					// error.
					result = this.mkFunc("LEFT", expr1, this.mkCheckLen(expr2));
				}
			}
			else if (kind.isStrSuffix())
			{
				if (isOracle)
				{
					// Oracle has no RIGHT; mkOracleStrSuffix builds a CASE that reproduces it.
					result = this.mkOracleStrSuffix(expr1, expr2);
				}
				else
				{
					result = this.mkFunc("RIGHT", expr1, this.mkCheckLen(expr2));
				}
			}
			else if (kind.isStrPos())
			{
				if (isOracle)
				{
					// INSTR takes the searched string first, while CHARINDEX takes the string to
					// find first, hence the swap. NVL turns a NULL from INSTR into 0, the same
					// value as not found.
					result = this.mkFunc("NVL", this.mkFunc("INSTR", expr2, expr1), this.mkInt(0));
				}
				else
				{
					result = this.mkFunc("CHARINDEX", expr1, expr2);
				}
			}
			else if (kind.isDateDiff())
			{
				elmevio.odl.intf.types.query.DatePart part = kind.asDateDiff();

					if (isOracle)
					{
						// Both dialects compute expr2 minus expr1 in the chosen unit; see
						// getOracleDateDiff.
						result = this.getOracleDateDiff(expr1, expr2, part);
					}
					else
					{
						result = this.mkFunc("DATEDIFF", this.getKw(part), expr1, expr2);
					}
			}
			else if (kind.isDateAdd())
			{
				elmevio.odl.intf.types.query.DatePart part = kind.asDateAdd();

					if (isOracle)
					{
						result = this.mkOracleDateAdd(expr1, expr2, part);
					}
					else
					{
						// DATEADD takes the part, the amount and then the date, so expr2 is the
						// amount and expr1 the date, the same roles mkOracleDateAdd gets.
						result = this.mkFunc("DATEADD", this.getKw(part), expr2, expr1);
					}
			}
			else
			{
				throw err();
			}
			return result;
		}
		
		/// <summary>
		/// Emulates RIGHT(s, n) as CASE WHEN LENGTH(s) &lt; n THEN s WHEN n &lt; 1 THEN '' ELSE
		/// SUBSTR(s, -n) END. The rules are checked in order: for s = 'abcdef', n = 10 gives the
		/// whole string, n = 0 gives '', and n = 2 gives 'ef'.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkOracleStrSuffix(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			// A negative start makes SUBSTR count from the end of the string.
			elmevio.odl_sql.sql.types.SqlExpr substrFunc = this.mkFunc("SUBSTR", expr1, mkNeg(expr2));

			elmevio.odl_sql.sql.types.CaseSearchedRules rules = elmevio.odl_sql.sql.types.CaseSearchedRules.EMPTY;

				elmevio.odl_sql.sql.types.Predicate outOfBounds1 = elmevio.odl_sql.sql.types.Predicate.mkComparision(
					this.mkFunc("LENGTH", expr1), expr2, elmevio.odl_sql.sql.types.CmpKind.createLt());
				elmevio.odl_sql.sql.types.Predicate outOfBounds2 = elmevio.odl_sql.sql.types.Predicate.mkComparision(expr2, this.mkInt(1), elmevio.odl_sql.sql.types.CmpKind.createLt());

				rules = rules.add(elmevio.odl_sql.sql.types.CaseSearchedRule.create(
					elmevio.odl_sql.sql.types.Predicate.createConjunction(elmevio.odl_sql.sql.types.PredicateList.EMPTY.add(outOfBounds1)), expr1));
				rules = rules.add(elmevio.odl_sql.sql.types.CaseSearchedRule.create(
					elmevio.odl_sql.sql.types.Predicate.createConjunction(elmevio.odl_sql.sql.types.PredicateList.EMPTY.add(outOfBounds2)),
						elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createStringValue(""))));

					elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCaseSearched(rules, substrFunc);
					return result;
		}
		
		/// <summary>
		/// Interval-based parts become date + interval. Quarter and month, for which tryGetInterval
		/// returns null, go to mkOracleMonthAdd.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkOracleDateAdd(elmevio.odl_sql.sql.types.SqlExpr date, elmevio.odl_sql.sql.types.SqlExpr num, elmevio.odl.intf.types.query.DatePart part)
		{
			elmevio.odl_sql.sql.types.SqlExpr interval = this.tryGetInterval(part, num);

			elmevio.odl_sql.sql.types.SqlExpr result;
			if (!(interval == null))
			{
				result = mkAdd(date, interval);
			}
			else
			{
				result = this.mkOracleMonthAdd(part, date, num);
			}
			return result;
		}
		
		/// <summary>
		/// ADD_MONTHS works on DATE, so the value is cast down with mkDateCast, losing the fraction
		/// of a second. It is shifted by num months (num * 3 for a quarter) and cast back to
		/// TIMESTAMP, and the original milliseconds, read with oracleDatePart, are added back
		/// through a recursive millisecond add. Every other part gets an interval from
		/// tryGetInterval, so mkOracleDateAdd never sends it here.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkOracleMonthAdd(elmevio.odl.intf.types.query.DatePart part, elmevio.odl_sql.sql.types.SqlExpr expr, elmevio.odl_sql.sql.types.SqlExpr num)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (part.isQuarter())
			{
				result = this.mkOracleDateAdd(
					this.mkTimestampCast(this.mkFunc("ADD_MONTHS", this.mkDateCast(expr), mkMul(num, this.mkInt(3)))),
					this.oracleDatePart(expr, elmevio.odl.intf.types.query.DatePart.createMilis()),
					elmevio.odl.intf.types.query.DatePart.createMilis());
			}
			else if (part.isMonth())
			{
				result = this.mkOracleDateAdd(
					this.mkTimestampCast(this.mkFunc("ADD_MONTHS", this.mkDateCast(expr), num)),
					this.oracleDatePart(expr, elmevio.odl.intf.types.query.DatePart.createMilis()),
					elmevio.odl.intf.types.query.DatePart.createMilis());
			}
			else if (part.isYear() || part.isDayofyear()
				|| part.isDay() || part.isWeek() || part.isHour()
				|| part.isMinute() || part.isSecond() || part.isMilis())
			{
				throw elmevio.odl_sql.common.ODLSqlErr.err();
			}
			else
			{
				throw ocean.common.Err.errM(part);
			}
			return result;
		}
		
		/// <summary>
		/// Oracle version of DATEDIFF, always expr2 minus expr1. Year, quarter, month and week
		/// compare calendar parts rather than elapsed time, and day compares truncated days. Hour
		/// and minute truncate to their unit and scale the day difference; second and millisecond
		/// start from whole-second DATE casts.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr getOracleDateDiff(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl.intf.types.query.DatePart part)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (part.isYear())
			{
				result = this.mkBarePartDiff(expr1, expr2, elmevio.odl.intf.types.query.DatePart.createYear());
			}
			else if (part.isQuarter())
			{
				// Quarters are 4 * year difference + quarter difference, so from Q4 of one year to
				// Q1 of the next gives 4 * 1 + (1 - 4) = 1.
				result = this.mkFactorDiff(expr1, expr2, part, 4);
			}
			else if (part.isMonth())
			{
				result = this.mkFactorDiff(expr1, expr2, part, 12);
			}
			else if (part.isDayofyear() || part.isDay())
			{
				result = this.mkOracleDayDiff(expr1, expr2);
			}
			else if (part.isWeek())
			{
				// Weeks count 52 per year plus the difference of the 'WW' week numbers.
				result = this.mkFactorDiff(expr1, expr2, part, 52);
			}
			else if (part.isHour() || part.isMinute())
			{
				// Subtracting two Oracle dates gives days, so after truncating both to the hour or
				// minute, the day difference times 24 or 1440 counts the boundaries crossed; 09:59
				// to 10:01 gives 1 hour. ROUND absorbs the inexact fraction of a day.
				result = this.mkRound(mkMul(this.mkSub(this.mkTrunc(expr2, part), this.mkTrunc(expr1, part)), this.getDayMulFactor(part)));
			}
			else if (part.isSecond())
			{
				// Seconds are the whole-second DATE difference in days, times 86400, rounded.
				result = this.mkRound(mkMul(this.mkSub(this.mkDateCast(expr2), this.mkDateCast(expr1)), this.getDayMulFactor(part)));
			}
			else if (part.isMilis())
			{
				// Milliseconds are the whole-second difference times 86400000 plus the difference
				// of the FF3 parts. From 10.900 s to 11.100 s this gives 1000 + (100 - 900) = 200.
				result = mkAdd(this.mkRound(mkMul(this.mkSub(this.mkDateCast(expr2), this.mkDateCast(expr1)), this.getDayMulFactor(part))),
					this.mkSub(this.oracleDatePart(expr2, elmevio.odl.intf.types.query.DatePart.createMilis()), this.oracleDatePart(expr1, elmevio.odl.intf.types.query.DatePart.createMilis())));
			}
			else
			{
				throw ocean.common.Err.errM(part);
			}
			return result;
		}
		
		/// <summary>
		/// Weights the year difference by factor and adds the difference of the part. Months from
		/// November to February of the next year give 12 * 1 + (2 - 11) = 3.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkFactorDiff(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl.intf.types.query.DatePart part, int factor)
		{
			elmevio.odl_sql.sql.types.SqlExpr yearDiff = this.mkBarePartDiff(expr1, expr2, elmevio.odl.intf.types.query.DatePart.createYear());

			elmevio.odl_sql.sql.types.SqlExpr result = this.mkMulPartFactorDiff(expr1, expr2, part, factor, yearDiff);
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkMulPartFactorDiff(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl.intf.types.query.DatePart part, int factor, elmevio.odl_sql.sql.types.SqlExpr baseDiff)
		{
			elmevio.odl_sql.sql.types.SqlExpr partDiff = this.mkBarePartDiff(expr1, expr2, part);

			elmevio.odl_sql.sql.types.SqlExpr result = mkAdd(
				mkMul(baseDiff, this.mkInt(factor)), partDiff);
			return result;
		}
		
		/// <summary>
		/// Takes the difference of the two values truncated to the day, which counts midnights
		/// crossed: 23:00 to 01:00 the next day gives 1.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkOracleDayDiff(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkSub(this.mkTrunc(expr2, elmevio.odl.intf.types.query.DatePart.createDay()),
				this.mkTrunc(expr1, elmevio.odl.intf.types.query.DatePart.createDay()));
			return result;
		}
		
		/// <summary>
		/// Raw difference of one numeric part, expr2 minus expr1, ignoring all other parts. Years
		/// from December to January of the next year give 1.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkBarePartDiff(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl.intf.types.query.DatePart part)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkSub(this.oracleDatePart(expr2, part), this.oracleDatePart(expr1, part));
			return result;
		}
		
		/// <summary>
		/// The cast to a whole-second DATE comes first, then TRUNC with the part's format element.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkTrunc(elmevio.odl_sql.sql.types.SqlExpr expr, elmevio.odl.intf.types.query.DatePart part)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkFunc("TRUNC", this.mkDateCast(expr), this.mkString(getOracleDatetimeFormatElement(part)));
			return result;
		}
		
		/// <summary>
		/// Turns a timestamp into a DATE of whole seconds. Half a second is subtracted before the
		/// CAST, so a cast that rounds to the nearest second keeps the second already begun: 10.700
		/// s becomes 10.200 s and then 10 s.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkDateCast(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(
				this.mkSub(expr, this.mkFunc("NUMTODSINTERVAL", elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createIntValue("0.5")), this.mkString("SECOND"))), "DATE");
			return result;
		}
		
		/// <summary>
		/// Public access to the TIMESTAMP cast.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr asSqlTimestamp(elmevio.odl_sql.sql.types.SqlExpr datetime)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkTimestampCast(datetime);
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkTimestampCast(elmevio.odl_sql.sql.types.SqlExpr datetime)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(datetime, "TIMESTAMP");
			return result;
		}
		
		/// <summary>
		/// Public access to the int cast.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr asIntCast(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkIntCast(expr);
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkIntCast(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(expr, "int");
			return result;
		}
		
		/// <summary>
		/// Conversion to text: TO_CHAR on Oracle, and a cast to varchar of MSSQL_VARCHAR_MAX_SIZE
		/// on SQL Server.
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr asVarcharCast(elmevio.odl_sql.sql.types.SqlExpr expr, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (isOracle)
			{
				result = this.mkFunc("TO_CHAR", expr);
			}
			else
			{
				result = this.mkVarcharCast(expr);
			}
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkVarcharCast(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCast(expr, "varchar(" + MSSQL_VARCHAR_MAX_SIZE + ")");
			return result;
		}
		
		/// <summary>
		/// True only for integer. Every other known type gives false, and an unlisted type throws
		/// rather than being treated as non-integer.
		/// </summary>
		private static bool isInteger(elmevio.odl.intf.types.datatypes.DataType type)
		{
			bool result;
			if (type.isInteger())
			{
				result = true;
			}
			else if (type.isBoolean() || type.isDatetime()
				|| type.isDecimal() || type.isError() || type.isString())
			{
				result = false;
			}
			else
			{
				throw err();
			}
			return result;
		}
		
		/// <summary>
		/// Oracle stores the empty string as NULL, so LENGTH returns NULL for it. NVL maps that to
		/// 0, matching SQL Server LEN of an empty string.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkStrLen(elmevio.odl_sql.sql.types.SqlExpr sqlExpr, bool isOracle)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (isOracle)
			{
				result = this.mkFunc("NVL", this.mkFunc("LENGTH", sqlExpr), this.mkInt(0));
			}
			else
			{
				result = this.mkFunc("LEN", sqlExpr);
			}
			return result;
		}
		
		/// <summary>
		/// Builds CASE WHEN 0 &lt; len THEN len ELSE 0 END: -3 gives 0 and 5 gives 5. A NULL length
		/// fails the test and also gives 0.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkCheckLen(elmevio.odl_sql.sql.types.SqlExpr lenExpr)
		{
			elmevio.odl_sql.sql.types.CaseSearchedRules rules = elmevio.odl_sql.sql.types.CaseSearchedRules.EMPTY;

			elmevio.odl_sql.sql.types.Predicate predicate = elmevio.odl_sql.sql.types.Predicate.mkComparision(
				elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createIntValue("0")),
				lenExpr, elmevio.odl_sql.sql.types.CmpKind.createLt());

			rules = rules.add(elmevio.odl_sql.sql.types.CaseSearchedRule.create(
				elmevio.odl_sql.sql.types.Predicate.createConjunction(elmevio.odl_sql.sql.types.PredicateList.EMPTY.add(predicate)),
					lenExpr));

				elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkCaseSearched(rules,
					elmevio.odl_sql.sql.types.SqlExpr.createConstant(elmevio.odl_sql.sql.types.SqlConstant.createIntValue("0")));
				return result;
		}
		
		/// <summary>
		/// Oracle interval for adding num units, or null for quarter and month, which
		/// mkOracleDateAdd then sends to ADD_MONTHS. Years use a year-month interval, a week is num
		/// * 7 days, and milliseconds are num / 1000 seconds, so 1500 becomes 1.5 seconds.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr tryGetInterval(elmevio.odl.intf.types.query.DatePart part, elmevio.odl_sql.sql.types.SqlExpr num)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (part.isYear())
			{
				result = this.mkFunc("NUMTOYMINTERVAL", num, this.mkString("YEAR"));
			}
			else if (part.isQuarter() || part.isMonth())
			{
				result = null;
			}
			else if (part.isDayofyear() || part.isDay())
			{
				result = this.mkFunc("NUMTODSINTERVAL", num, this.mkString("DAY"));
			}
			else if (part.isWeek())
			{
				result = this.mkFunc("NUMTODSINTERVAL", mkMul(num, this.mkInt(7)), this.mkString("DAY"));
			}
			else if (part.isHour())
			{
				result = this.mkFunc("NUMTODSINTERVAL", num, this.mkString("HOUR"));
			}
			else if (part.isMinute())
			{
				result = this.mkFunc("NUMTODSINTERVAL", num, this.mkString("MINUTE"));
			}
			else if (part.isSecond())
			{
				result = this.mkFunc("NUMTODSINTERVAL", num, this.mkString("SECOND"));
			}
			else if (part.isMilis())
			{
				result = this.mkFunc("NUMTODSINTERVAL", mkDiv(num, this.mkInt(1000)), this.mkString("SECOND"));
			}
			else
			{
				throw ocean.common.Err.errM(part);
			}
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkRound(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = this.mkFunc("ROUND", expr, this.mkInt(0));
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkSub(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkBinaryExpr(expr1, expr2, elmevio.odl_sql.sql.types.SqlBinaryOp.createArith(elmevio.odl_sql.sql.types.SqlArithOp.createSubtract()));
			return result;
		}
		
		/// <summary>
		/// Units per day, used to turn an Oracle day difference into hours, minutes, seconds or
		/// milliseconds. From getOracleDateDiff only those four parts reach this method.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr getDayMulFactor(elmevio.odl.intf.types.query.DatePart part)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (part.isYear() || part.isQuarter() || part.isMonth() || part.isWeek())
			{
				result = this.mkInt(0);
			}
			else if (part.isDayofyear() || part.isDay())
			{
				result = this.mkInt(1);
			}
			else if (part.isHour())
			{
				result = this.mkInt(24);
			}
			else if (part.isMinute())
			{
				result = this.mkInt(1440);
			}
			else if (part.isSecond())
			{
				result = this.mkInt(86400);
			}
			else if (part.isMilis())
			{
				result = this.mkInt(86400000);
			}
			else
			{
				throw ocean.common.Err.errM(part);
			}
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlExpr mkDiv(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkBinaryExpr(expr1, expr2, elmevio.odl_sql.sql.types.SqlBinaryOp.createArith(elmevio.odl_sql.sql.types.SqlArithOp.createDivide()));
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlExpr mkAdd(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkBinaryExpr(expr1, expr2, elmevio.odl_sql.sql.types.SqlBinaryOp.createArith(elmevio.odl_sql.sql.types.SqlArithOp.createAdd()));
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlExpr mkMul(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkBinaryExpr(expr1, expr2, elmevio.odl_sql.sql.types.SqlBinaryOp.createArith(elmevio.odl_sql.sql.types.SqlArithOp.createMultiply()));
			return result;
		}
		
		private static elmevio.odl_sql.sql.types.SqlExpr mkNeg(elmevio.odl_sql.sql.types.SqlExpr expr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkUnaryExpr(expr, elmevio.odl_sql.sql.types.SqlUnaryOp.createNegation());
			return result;
		}
		
		/// <summary>
		/// SQL Server takes the date part as an unquoted keyword, so the name is emitted as a
		/// keyword rather than a string.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr getKw(elmevio.odl.intf.types.query.DatePart datepart)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.createKeyword(this.getKeyword(datepart));
			return result;
		}
		
		private string getKeyword(elmevio.odl.intf.types.query.DatePart part)
		{
			string result;
			if (part.isDay())
			{
				result = "day";
			}
			else if (part.isDayofyear())
			{
				result = "dayofyear";
			}
			else if (part.isHour())
			{
				result = "hour";
			}
			else if (part.isMilis())
			{
				result = "millisecond";
			}
			else if (part.isMinute())
			{
				result = "minute";
			}
			else if (part.isMonth())
			{
				result = "month";
			}
			else if (part.isQuarter())
			{
				result = "quarter";
			}
			else if (part.isSecond())
			{
				result = "second";
			}
			else if (part.isWeek())
			{
				result = "week";
			}
			else if (part.isYear())
			{
				result = "year";
			}
			else
			{
				throw err();
			}
			return result;
		}
		
		/// <summary>
		/// These overloads take one to three arguments; each builds a scalar function call with the
		/// arguments in the given order.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkFunc(string @string, elmevio.odl_sql.sql.types.SqlExpr sqlExpr)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkScalarFunc(@string, elmevio.odl_sql.sql.types.SqlExprs.EMPTY.add(sqlExpr));
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkFunc(string @string, elmevio.odl_sql.sql.types.SqlExpr sqlExpr1, elmevio.odl_sql.sql.types.SqlExpr sqlExpr2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkScalarFunc(@string, elmevio.odl_sql.sql.types.SqlExprs.EMPTY.add(sqlExpr1).add(sqlExpr2));
			return result;
		}
		
		private elmevio.odl_sql.sql.types.SqlExpr mkFunc(string @string, elmevio.odl_sql.sql.types.SqlExpr sql0, elmevio.odl_sql.sql.types.SqlExpr sql1, elmevio.odl_sql.sql.types.SqlExpr sql2)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.mkScalarFunc(@string, elmevio.odl_sql.sql.types.SqlExprs.EMPTY.add(sql0).add(sql1).add(sql2));
			return result;
		}
		
		/// <summary>
		/// Emits an integer literal from the decimal text of i.
		/// </summary>
		private elmevio.odl_sql.sql.types.SqlExpr mkInt(int i)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = elmevio.odl_sql.sql.types.SqlExpr.createConstant(
				elmevio.odl_sql.sql.types.SqlConstant.createIntValue("" + i));
			return result;
		}
		
		/// <summary>
		/// Turns an aggregate over a nested query into a scalar subquery. With shallow, the nested
		/// core is used as the subquery directly. Otherwise mkDeeplyNestedAggrSubquery builds the
		/// subquery around the aggregate kind, with the inner column named "c".
		/// </summary>
		public virtual elmevio.odl_sql.sql.types.SqlExpr toSqlAggr(elmevio.odl.intf.types.query.AggrFunction aggrOp, elmevio.odl_sql.sql.types.SqlCore sqlNest, bool shallow)
		{
			elmevio.odl_sql.sql.types.SqlAggrKind sqlAggrKind = SQLConv.toSQL(aggrOp);

			elmevio.odl_sql.sql.types.SqlExpr subquery;
			string colName;

			if (shallow)
			{
				subquery = SQL.mkSubqueryExpr(sqlNest);
			}
			else
			{
				colName = "c";
				subquery = SQL.mkDeeplyNestedAggrSubquery(sqlAggrKind, sqlNest, colName);
			}

			elmevio.odl_sql.sql.types.SqlExpr result = subquery;

				// SUM over no rows is NULL in SQL, so it is wrapped in NVL(..., 0) to give 0.
				// Every other aggregate keeps its NULL.
				if (isSum(aggrOp))
				{
					result = SQL.mkBinaryExpr(result,
						this.mkInt(0),
						elmevio.odl_sql.sql.types.SqlBinaryOp.createNvl());
				}

				return result;
		}
		
		/// <summary>
		/// Compares against a newly created SUM function using eq.
		/// </summary>
		private static bool isSum(elmevio.odl.intf.types.query.AggrFunction aggrOp)
		{
			bool result = aggrOp.eq(elmevio.odl.intf.types.query.AggrFunction.createSum());
			return result;
		}
		
		public static elmevio.odl_sql.sql.types.SqlExpr toSqlExists(elmevio.odl_sql.sql.types.SqlCore sqlNest)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = SQL.mkExistsExpr(sqlNest);
			return result;
		}
		
		/// <summary>
		/// Compares left with the rows of nest. op supplies both a kind and a comparison kind, each
		/// mapped through SQLConv.
		/// </summary>
		public static elmevio.odl_sql.sql.types.SqlExpr toSqlCmpMany(elmevio.odl_sql.engine.planner.types.CmpManyOp op, elmevio.odl_sql.sql.types.SqlExpr left, elmevio.odl_sql.sql.types.SqlCore nest)
		{
			elmevio.odl_sql.sql.types.SqlExpr result = SQL.mkCmpManyExpr(left, nest, SQLConv.toSQL(op.getKind()), SQLConv.toSQL(op.getCmpKind()));
			return result;
		}
		
		/// <summary>
		/// Concatenation nested to the right from pos, stopping when exactly two operands remain.
		/// For [a, b, c], pos 0 sees size 3 and builds a || mkStrCat(1), and pos 1 sees 1 + 2 = 3,
		/// giving a || (b || c). Needs at least two operands.
		/// </summary>
		private static elmevio.odl_sql.sql.types.SqlExpr mkStrCat(int pos, elmevio.odl_sql.sql.types.SqlExprs sqlExprs)
		{
			elmevio.odl_sql.sql.types.SqlExpr result;
			if (pos + 2 == sqlExprs.size())
			{
				result = SQL.mkBinaryExpr(sqlExprs.get(pos), sqlExprs.get(pos + 1), elmevio.odl_sql.sql.types.SqlBinaryOp.createStringConcat());
			}
			else
			{
				result = SQL.mkBinaryExpr(sqlExprs.get(pos), mkStrCat(pos + 1, sqlExprs), elmevio.odl_sql.sql.types.SqlBinaryOp.createStringConcat());
			}
			return result;
		}
	}
}
