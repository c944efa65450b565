/*
 * Turns expression trees (ExprKind, ValueExpr, ForExpr, LinkExpr) into expression-language text.
 * It works by recursive descent, appending tokens to one SpecialStringBuffer per writer. Each
 * static entry point builds a fresh writer, calls the matching private printer and reads the text
 * back with dispose; the ExprKind and ForExpr print overloads then hand the text and the tree to
 * PrettyExprTester, while the printWithoutTest variants skip that step. Wherever an iterator opens
 * a new scope, the DataEnv passed down is extended with DataEnvManip.push, so entity and attribute
 * references resolve through UFNames to their user-facing names. In the nice mode used by
 * printNice, printers also call mark, cut and shift on the buffer around argument lists and after
 * separators.
 */
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.err;
using elmevio.manip.impl.expr.parser;
using elmevio.manip.impl.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn;
using elmevio.ufn.intf;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl.expr
{
	/// <summary>
	/// Holds the lookup context every printer shares (user-facing names, ER schema, expression
	/// dictionary) and a single output buffer; the public entry points create one instance per
	/// call, so no text carries over between calls.
	/// </summary>
	public class PrettyExprWriter
	{

		private const bool CHECK_WITH_PARSER = true;
		private readonly UFNames ufn;
		private readonly ERSchema er;
		private readonly NewExprDict exprDict;

		private readonly SpecialStringBuffer buffer;
		/// <summary>
		/// True only for writers built by printNice; printers then add mark, cut and shift calls on
		/// the buffer around arguments, and skip them when false.
		/// </summary>
		private readonly bool special;

		private PrettyExprWriter(UFNames ufn, ERSchema er, NewExprDict exprDict, bool special)
		{
			this.ufn = ufn;
			this.er = er;
			this.exprDict = exprDict;
			this.buffer = new SpecialStringBuffer();
			this.special = special;
		}

		private string dispose()
		{
			string result = buffer.dispose();
			return result;
		}

		/// <summary>
		/// Prints first, reads the text, then passes the text and the original tree to
		/// PrettyExprTester; folioEnv is used only when the expression is a local kind.
		/// </summary>
		public static string print(ExprKind expr, UFNames ufn, ERSchema er, DataEnv env, DataEnv folioEnv, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.print(expr, env, folioEnv);
			string s = writer.dispose();
			PrettyExprTester.checkExprText(s, expr, ufn, er, env, folioEnv, exprDict);
			return s;
		}

		/// <summary>
		/// Same output as the checked ExprKind overload, without the PrettyExprTester call.
		/// </summary>
		public static string printWithoutTest(ExprKind expr, UFNames ufn, ERSchema er, DataEnv env, DataEnv folioEnv, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.print(expr, env, folioEnv);
			string s = writer.dispose();
			return s;
		}

		/// <summary>
		/// Plain ValueExpr printing with nice mode off and no tester call.
		/// </summary>
		public static string print(ValueExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.print(expr, env);
			string s = writer.dispose();
			return s;
		}

		/// <summary>
		/// The only entry point that builds a writer with special set, so only this path emits the
		/// buffer's mark, cut and shift calls.
		/// </summary>
		public static string printNice(ValueExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, true);
			writer.print(expr, env);
			string s = writer.dispose();
			return s;
		}

		/// <summary>
		/// Iterator printing followed by checkForExprText on the produced text.
		/// </summary>
		public static string print(ForExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.printForExpr(expr, env);
			string s = writer.dispose();
			PrettyExprTester.checkForExprText(s, expr, ufn, er, env, exprDict);
			return s;
		}

		/// <summary>
		/// Goes through printLinkExprInBrackets, which writes a '/' after the env ref even when the
		/// link path is empty.
		/// </summary>
		public static string print(LinkExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.printLinkExprInBrackets(expr, env);
			string s = writer.dispose();
			return s;
		}

		public static string printWithoutTest(ForExpr expr, UFNames ufn, ERSchema er, DataEnv env, NewExprDict exprDict)
		{
			PrettyExprWriter writer = new PrettyExprWriter(ufn, er, exprDict, false);
			writer.printForExpr(expr, env);
			string s = writer.dispose();
			return s;
		}

		/// <summary>
		/// Global expressions are printed in the ordinary env and local kinds in folioEnv; an error
		/// kind is appended as its own text, and any other kind throws.
		/// </summary>
		private void print(ExprKind expr, DataEnv env, DataEnv folioEnv)
		{
			if (expr.isGlobal())
			{
				print(expr.asGlobal().getExpr().getExpr(), env);
			}
			else if (expr.isLocal())
			{
				print(expr.asLocal().getKind(), folioEnv);
			}
			else if (expr.isError())
			{
				buffer.append(expr.asError());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void print(NewLocalExprKind expr, DataEnv folioEnv)
		{
			if (expr.isFolioSum())
			{
				print(expr.asFolioSum(), folioEnv);
			}
			else if (expr.isPageNr())
			{
				buffer.append('#');
				buffer.append("page");
			}
			else if (expr.isPagesCount())
			{
				buffer.append('@');
				buffer.append("page");
			}
			else if (expr.isRowNr())
			{
				buffer.append('#');
				buffer.append("row");
			}
			else if (expr.isRowsCount())
			{
				buffer.append('@');
				buffer.append("row");
			}
			else if (expr.isWordy())
			{
				print(expr.asWordy(), folioEnv);
			}
			else if (expr.isEvenRow())
			{
				buffer.append('#');
				buffer.append("evenrow");
			}
			else if (expr.isOddRow())
			{
				buffer.append('#');
				buffer.append("oddrow");
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Writes e.g. #folio("past", expr): the kind word goes inside quotes unescaped, and the
		/// summed value is printed in the given env.
		/// </summary>
		private void print(NewFolioSum sum, DataEnv env)
		{
			buffer.append('#');
			buffer.append("folio");
			buffer.append('(');
			buffer.append('"');
			print(sum.getKind());
			buffer.append('"');
			buffer.append(',');
			buffer.append(' ');
			print(sum.getExpr().getExpr().getExpr(), env);
			buffer.append(')');
		}

		/// <summary>
		/// Produces #wordy(value, major, minor, "format", "lang"); the last two arguments come from
		/// print(string), which supplies its own leading ", ".
		/// </summary>
		private void print(Wordy wordy, DataEnv env)
		{
			buffer.append('#');
			buffer.append("wordy");
			buffer.append('(');
			print(wordy.getValue().getQuery().getExpr().getExpr(), env);
			buffer.append(',');
			buffer.append(' ');
			print(wordy.getMajorText().getQuery().getExpr().getExpr(), env);
			buffer.append(',');
			buffer.append(' ');
			print(wordy.getMinorText().getQuery().getExpr().getExpr(), env);
			print(wordy.getFormatText());
			print(wordy.getTextLang());
			buffer.append(')');
		}

		/// <summary>
		/// Writes ", " and then the text in quotes as it is, without the backslash escaping
		/// printQuote applies; callers rely on it to supply the separator.
		/// </summary>
		private void print(string text)
		{
			buffer.append(',');
			buffer.append(' ');
			buffer.append('"');
			buffer.append(text);
			buffer.append('"');
		}

		private void print(WordyLang l)
		{
			print(convert(l));
		}

		/// <summary>
		/// Maps the four supported languages to their two-letter codes; any other language throws.
		/// </summary>
		private static string convert(WordyLang l)
		{
			string s;
			if (l.isPl())
			{
				s = "pl";
			}
			else if (l.isEn())
			{
				s = "en";
			}
			else if (l.isFr())
			{
				s = "fr";
			}
			else if (l.isDe())
			{
				s = "de";
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return s;
		}

		/// <summary>
		/// The current page maps to "page", before-page to "past" and before-next-page to
		/// "present"; any other kind throws.
		/// </summary>
		private void print(FolioSumKind kind)
		{
			if (kind.isCurPage())
			{
				buffer.append("page");
			}
			else if (kind.isBeforePage())
			{
				buffer.append("past");
			}
			else if (kind.isBeforeNextPage())
			{
				buffer.append("present");
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Central dispatch for value expressions, recursing through the typed printers below;
		/// unknown kinds throw inconsistentSchema, and error kinds throw wrongData instead of
		/// printing.
		/// </summary>
		private void print(ValueExpr expr, DataEnv env)
		{
			if (expr.isAggregation())
			{
				printAggregation(expr.asAggregation(), env);
			}
			else if (expr.isAttribute())
			{
				printAttribute(expr.asAttribute(), env);
			}
			else if (expr.isBinaryExpr())
			{
				printBinaryExpr(expr.asBinaryExpr(), env);
			}
			else if (expr.isCmpMany())
			{
				printCmpMany(expr.asCmpMany(), env);
			}
			else if (expr.isConstVal())
			{
				printConstVal(expr.asConstVal());
			}
			else if (expr.isCount())
			{
				printCount(expr.asCount(), env);
			}
			else if (expr.isExists())
			{
				printExists(expr.asExists(), env);
			}
			else if (expr.isMultiExpr())
			{
				printMultiExpr(expr.asMultiExpr(), env);
			}
			else if (expr.isSpecialSql())
			{
				printSpecialSql(expr.asSpecialSql());
			}
			else if (expr.isUnary())
			{
				printUnary(expr.asUnary(), env);
			}
			else if (expr.isValueRef())
			{
				printValueRef(expr.asValueRef());
			}
			else if (expr.isParentheses())
			{
				// Parentheses present in the tree are reproduced as explicit brackets, independent
				// of the precedence-based bracketing in printBracketsAware.
				buffer.append('(');
				print(expr.asParentheses(), env);
				buffer.append(')');
			}
			else if (expr.isExprRef())
			{
				string @ref = expr.asExprRef();
				// A referenced expression name that the parser treats as a keyword is written as
				// %name so it reads back as a reference.
				if (needEsc(@ref))
				{
					buffer.append('%');
				}
				buffer.append(@ref);
			}
			else
			{
				if (expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				else if (expr.isForExpr())
				{
					printForExpr(expr.asForExpr(), env);
				}
				else if (expr.isAggregationWithRef())
				{
					printAggregationWithRef(expr.asAggregationWithRef(), env);
				}
				else if (expr.isCmpManyWithRef())
				{
					printCmpManyWithRef(expr.asCmpManyWithRef());
				}
				else if (expr.isExistsWithRef())
				{
					printExistsWithRef(expr.asExistsWithRef(), env);
				}
				else if (expr.isCountWithRef())
				{
					printCountWithRef(expr.asCountWithRef(), env);
				}
				else if (expr.isValueParam())
				{
					printValueParam(expr.asValueParam());
				}
				else if (expr.isHierarchyExpr())
				{
					printHierarchyExpr(expr.asHierarchyExpr(), env);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		/// <summary>
		/// Reports whether ParserHelper counts the name as a keyword; callers answer true by
		/// prefixing '%'.
		/// </summary>
		private bool needEsc(string @ref)
		{
			bool result = ParserHelper.isKeyWord(@ref);
			return result;
		}

		/// <summary>
		/// Output is path(elem, "sep") or level(), with an extra link argument such as [./..] when
		/// the env ref is not the innermost local scope.
		/// </summary>
		private void printHierarchyExpr(HierarchyExpr expr, DataEnv env)
		{
			EnvRef envRef = expr.getEnvRef();
			HierarchyExprKind kind = expr.getKind();
			bool needComma = false;
			if (kind.isPath())
			{
				buffer.append("path");
				buffer.append('(');
				PathExpr path = kind.asPath();
				// Only the path form narrows env with cutEnv, so the path element resolves against
				// the scope the env ref points to.
				env = DataEnvManip.cutEnv(env, envRef);
				print(path.getPathElem(), env);
				buffer.append(',');
				buffer.append(' ');
				printQuote(path.getSep());
				needComma = true;
			}
			else if (kind.isLevel())
			{
				buffer.append("level");
				buffer.append('(');
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			// needComma separates the link from the path's separator argument; the level form has
			// no earlier argument, giving level([./..]).
			if (!isSimple(expr.getEnvRef().getRef()))
			{
				if (needComma)
				{
					buffer.append(',');
					buffer.append(' ');
				}
				// An empty link path makes print(LinkExpr) write just the env ref in brackets,
				// e.g. [./..] for stack index 1 or [/p] for parameter p.
				print(LinkExpr.create(expr.getEnvRef(), LinkPath.EMPTY));
			}
			buffer.append(')');
		}

		/// <summary>
		/// Parameters are never simple, and a local ref is simple only at stack index 0, the
		/// innermost scope; other ref kinds throw.
		/// </summary>
		private bool isSimple(EnvRefKind envRef)
		{
			bool result;
			if (envRef.isParam())
			{
				result = false;
			}
			else if (envRef.isLocal())
			{
				result = envRef.asLocal().getStackIx() == 0;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Prints param("name"); the name is escaped by printQuote, and the function name may be
		/// renamed or escaped by printFuncCallPrefix.
		/// </summary>
		private void printValueParam(string param)
		{
			printFuncCallPrefix("param");
			printQuote(param);
			printFuncCallSufix();
		}

		/// <summary>
		/// Prints count(iter), where iter is a full ForExpr or a bare reference name; in nice mode
		/// the argument is wrapped in mark(true) and shift.
		/// </summary>
		private void printCountWithRef(ForExprVal expr, DataEnv env)
		{
			printFuncCallPrefix("count");
			if (special)
			{
				buffer.mark(true);
			}
			printForExprVal(expr, env);
			if (special)
			{
				buffer.shift();
			}
			printFuncCallSufix();
		}

		private void printExistsWithRef(ForExprVal expr, DataEnv env)
		{
			printFuncCallPrefix("exists");
			if (special)
			{
				buffer.mark(true);
			}
			printForExprVal(expr, env);
			if (special)
			{
				buffer.shift();
			}
			printFuncCallSufix();
		}

		private void printCmpManyWithRef(CmpManyWithRefExpr expr)
		{
			throw ManipErrors.notYetImplemented();
		}

		/// <summary>
		/// The iterator is inlined through CutInliner only to build the scope for the aggregated
		/// value; the original iterator, possibly a bare reference, is what gets printed. If
		/// inlining yields a reference rather than a ForExpr, the value is printed in the unchanged
		/// env. Output shape: sum(iter, value).
		/// </summary>
		private void printAggregationWithRef(AggregationWithRefExpr expr, DataEnv env)
		{
			string func = createAggFunc(expr.getAggrFunc());
			ForExprVal iter = CutInliner.inline(expr.getIter(), env, exprDict, er);
			if (iter.isForExpr())
			{
				env = DataEnvManip.push(er, env, iter.asForExpr(), EnvIdent.createUnknown());
			}
			printFuncCallPrefix(func);
			if (special)
			{
				buffer.mark();
			}
			printForExprVal(expr.getIter(), env);
			buffer.append(',');
			buffer.append(' ');
			// In nice mode a cut is placed after the comma separating the iterator from the value
			// expression.
			if (special)
			{
				buffer.cut();
			}
			print(expr.getExpr(), env);
			if (special)
			{
				buffer.shift();
			}
			printFuncCallSufix();
		}

		/// <summary>
		/// A reference iterator is written as its raw name, with no keyword escaping, unlike
		/// expression refs.
		/// </summary>
		private void printForExprVal(ForExprVal iter, DataEnv env)
		{
			if (iter.isForExpr())
			{
				printForExpr(iter.asForExpr(), env);
			}
			else if (iter.isRef())
			{
				buffer.append(iter.asRef());
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// An item index of 0 is omitted: stack 2, item 0 prints valueref(2), while stack 2, item 3
		/// prints valueref(2, 3).
		/// </summary>
		private void printValueRef(LocalEnvRef @ref)
		{
			int stackIx = @ref.getStackIx();
			int itemIx = @ref.getItemIx();
			printFuncCallPrefix("valueref");
			buffer.append(getInt(stackIx));
			if (itemIx != 0)
			{
				buffer.append(',');
				buffer.append(' ');
				buffer.append(getInt(itemIx));
			}
			printFuncCallSufix();
		}

		/// <summary>
		/// Produces one of three shapes: a datepart call, a '-' or '!' prefix with
		/// precedence-driven brackets, or a one-argument function whose name comes from the kind.
		/// </summary>
		private void printUnary(UnaryValueExpr expr, DataEnv env)
		{
			UnaryExprKind kind = expr.getKind();
			ValueExpr arg = expr.getExpr();
			if (kind.isDatePart())
			{
				printDatePart(env, arg, kind.asDatePart());
			}
			else if (kind.isNeg())
			{
				buffer.append('-');
				// With bracketOnEquals false, the argument is bracketed only when its top operator
				// has lower priority than negation, e.g. -(a + b) if addition ranks below
				// negation.
				printBracketsAware(ExprOperator.createNeg(), arg, env, false);
			}
			else if (kind.isNot())
			{
				buffer.append('!');
				printBracketsAware(ExprOperator.createNot(), arg, env, false);
			}
			else if (kind.isRound() || kind.isStrLen() || kind.isToDecimal() || kind.isToInteger() || kind.isToString() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime())
			{
				string func;
				if (kind.isRound())
				{
					func = "round";
				}
				else if (kind.isStrLen())
				{
					func = "strlen";
				}
				else if (kind.isToDecimal())
				{
					func = "decimal";
				}
				else if (kind.isToInteger())
				{
					func = "int";
				}
				else if (kind.isToString())
				{
					func = "string";
				}
				else if (kind.isIsNull())
				{
					func = "isnull";
				}
				else if (kind.isExtractDate())
				{
					func = "extractdate";
				}
				else if (kind.isExtractTime())
				{
					func = "extracttime";
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
				printFuncCallPrefix(func);
				if (special)
				{
					buffer.mark(true);
				}
				print(arg, env);
				if (special)
				{
					buffer.shift();
				}
				printFuncCallSufix();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Brackets the child only when both the parent's and the child's operator are known and
		/// needBrackets compares their priorities accordingly; a child without an operator, such as
		/// an attribute, is never bracketed here.
		/// </summary>
		private void printBracketsAware(ExprOperator operatorFatherOrNull, ValueExpr e, DataEnv env, bool bracketOnEquals)
		{
			ExprOperator operatorChildOrNull = ParserHelper.tryGetOperator(e);
			bool bracket = needBrackets(operatorFatherOrNull, operatorChildOrNull, bracketOnEquals);
			if (bracket)
			{
				printOpenBracket();
			}
			print(e, env);
			if (bracket)
			{
				printCloseBracket();
			}
		}

		/// <summary>
		/// Prints datepart("month", e): the part name is quoted first, then the date expression.
		/// </summary>
		private void printDatePart(DataEnv env, ValueExpr e, DatePart dp)
		{
			printFuncCallPrefix("datepart");
			printDatePart(dp);
			buffer.append(',');
			buffer.append(' ');
			print(e, env);
			printFuncCallSufix();
		}

		private void printDatePart(DatePart part)
		{
			if (part.isDay())
			{
				printQuote("day");
			}
			else if (part.isDayofyear())
			{
				printQuote("dayofyear");
			}
			else if (part.isHour())
			{
				printQuote("hour");
			}
			else if (part.isMilis())
			{
				printQuote("milis");
			}
			else if (part.isMinute())
			{
				printQuote("minute");
			}
			else if (part.isQuarter())
			{
				printQuote("quarter");
			}
			else if (part.isMonth())
			{
				printQuote("month");
			}
			else if (part.isSecond())
			{
				printQuote("second");
			}
			else if (part.isWeek())
			{
				printQuote("week");
			}
			else if (part.isYear())
			{
				printQuote("year");
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void printFuncCallSufix()
		{
			buffer.append(')');
		}

		/// <summary>
		/// Replaces the built-in name with the user-facing one when UFN lookup finds one, then
		/// prefixes '%' if it is a keyword, and writes "name(". Binary function kinds, groupby,
		/// details, where, path and level write their names directly and are not renamed.
		/// </summary>
		private void printFuncCallPrefix(string func)
		{
			UFNIntf ufn = UFNFactory.create();
			string ufName = ufn.tryGetFunUFName(this.ufn, FunctionRef.create(func));
			if (ufName != null)
			{
				func = ufName;
			}
			if (needEsc(func))
			{
				buffer.append('%');
			}
			buffer.append(func);
			buffer.append('(');
		}

		/// <summary>
		/// Arguments are comma-separated with cut(1) after each comma in nice mode; mark receives
		/// true when there are fewer than two arguments, and zero arguments print "name()".
		/// </summary>
		private void printFuncCall(string func, ValueExprs @params, DataEnv env)
		{
			printFuncCallPrefix(func);
			if (special)
			{
				buffer.mark(@params.size() < 2);
			}
			for (int i = 0; i < @params.size(); i++)
			{
				if (i != 0)
				{
					buffer.append(',');
					buffer.append(' ');
					if (special)
					{
						buffer.cut(1);
					}
				}
				print(@params.get(i), env);
			}
			if (special)
			{
				buffer.shift();
			}
			printFuncCallSufix();
		}

		private void printSpecialSql(string sql)
		{
			printFuncCallPrefix("sql");
			printQuote(sql);
			printFuncCallSufix();
		}

		private void printMultiExpr(MultiValueExpr expr, DataEnv env)
		{
			MultiExprKind kind = expr.getKind();
			ValueExprs exprs = expr.getExprs();
			if (kind.isSubstring())
			{
				printFuncCall("substr", exprs, env);
			}
			else if (kind.isInList())
			{
				printFuncCall("in", exprs, env);
			}
			else if (kind.isIfElse())
			{
				printFuncCall("if", exprs, env);
			}
			else if (kind.isUserFunc())
			{
				// User functions print under their own name, which still passes through renaming
				// and keyword escaping in printFuncCallPrefix.
				printFuncCall(kind.asUserFunc().getFn(), exprs, env);
			}
			else if (kind.isToday())
			{
				printFuncCall("today", exprs, env);
			}
			else if (kind.isCreateDate())
			{
				printFuncCall("createdate", exprs, env);
			}
			else if (kind.isCreateTime())
			{
				printFuncCall("createtime", exprs, env);
			}
			else if (kind.isStrCat())
			{
				printFuncCall("strcat", exprs, env);
			}
			else if (kind.isInfixStrCat())
			{
				printInfixStrCat(exprs, env);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Joins operands with " . "; l is the last index, so no separator follows the final
		/// operand. Three operands print a . b . c, one prints alone and none prints nothing.
		/// Operands are bracketed only when their operator binds strictly weaker than concat, so
		/// nested concatenations stay unbracketed.
		/// </summary>
		private void printInfixStrCat(ValueExprs exprs, DataEnv env)
		{
			ExprOperator op = ExprOperator.createConcat();
			int i = 0;
			int n = exprs.size();
			int l = n - 1;
			while (i < n)
			{
				ValueExpr e = exprs.get(i);
				printBracketsAware(op, e, env, false);
				if (i < l)
				{
					buffer.append(' ');
					buffer.append('.');
					buffer.append(' ');
					if (special)
					{
						buffer.cut(getOperatorPriority(op));
					}
				}
				i++;
			}
		}

		/// <summary>
		/// Unlike printExistsWithRef, the plain exists form adds no nice-mode marks around the
		/// iterator.
		/// </summary>
		private void printExists(ForExpr expr, DataEnv env)
		{
			printFuncCallPrefix("exists");
			printForExpr(expr, env);
			printFuncCallSufix();
		}

		/// <summary>
		/// The filter is scoped with this entity iterator pushed, so references inside it resolve
		/// to the iterated entity.
		/// </summary>
		private void printForEntity(ForEntity ent, DataEnv env)
		{
			print(ent.getDomain(), env);
			printFilter(ent.getFilter().getExpr(), ForExpr.createForEntity(ent), env);
		}

		/// <summary>
		/// A filter structurally equal to the constant true is omitted, so an unfiltered iterator
		/// prints as its domain alone; otherwise " : filter" follows. With a null entOrNull, as for
		/// details, the filter is printed in env unchanged.
		/// </summary>
		private void printFilter(ValueExpr filter, ForExpr entOrNull, DataEnv env)
		{
			if (!isTrueExpr(filter))
			{
				buffer.append(" : ");
				if (special)
				{
					buffer.mark(true);
				}
				DataEnv env2 = entOrNull != null ? DataEnvManip.push(er, env, entOrNull, EnvIdent.createUnknown()) : env;
				print(filter, env2);
				if (special)
				{
					buffer.shift();
				}
			}
		}

		private bool isTrueExpr(ValueExpr expr)
		{
			// Compares structurally against a boolean constant "true", so an expression such as 1
			// == 1 is still printed as a filter.
			bool result = expr.eq(ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())));
			return result;
		}

		/// <summary>
		/// Unlike print(string), the content is escaped, so embedded quotes and backslashes survive
		/// a reparse.
		/// </summary>
		private void printQuote(string @string)
		{
			buffer.append('"');
			buffer.append(escape(@string));
			buffer.append('"');
		}

		/// <summary>
		/// Builds the escaped copy lazily: until the first quote or backslash nothing is allocated
		/// and the original string is returned. For example, a"b becomes a\"b, and abc comes back
		/// unchanged.
		/// </summary>
		private string escape(string @string)
		{
			ocean.common.StringBuild sbOrNull = null;
			for (int i = 0, L = @string.Length; i < L; i++)
			{
				sbOrNull = tryUpdateSb(i, L, @string, sbOrNull);
			}
			string result = sbOrNull != null ? sbOrNull.dispose() : @string;
			return result;
		}

		/// <summary>
		/// At the first special character, copies the prefix [0, i) into a builder sized L + 5;
		/// from then on every character is appended, with quotes and backslashes preceded by a
		/// backslash.
		/// </summary>
		private ocean.common.StringBuild tryUpdateSb(int i, int L, string @string, ocean.common.StringBuild sbOrNull)
		{
			char ch = @string[i];
			if (ch == '"' || ch == '\x005c')
			{
				if (sbOrNull == null)
				{
					sbOrNull = new ocean.common.StringBuild(L + 5);
					sbOrNull.append(@string.Substring(0, i));
				}
				sbOrNull.append('\x005c');
				sbOrNull.append(ch);
			}
			else if (sbOrNull != null)
			{
				sbOrNull.append(ch);
			}
			return sbOrNull;
		}

		/// <summary>
		/// Links are joined by '/', e.g. -&gt;a/-&gt;b*; an empty path prints nothing.
		/// </summary>
		private void printLinkPath(LinkPath path)
		{
			for (int i = 0; i < path.size(); i++)
			{
				if (i > 0)
				{
					buffer.append('/');
				}
				printLinkName(path.get(i));
			}
		}

		/// <summary>
		/// Looks up a user-facing name by the whole link when user-defined relations exist,
		/// otherwise by relation ref and direction. Without a name, falls back to "-&gt;" or
		/// "&lt;-" followed by either an inline user-defined relation or the relation name.
		/// </summary>
		private void printBareLinkName(RelLink link)
		{
			bool forward = link.getForward();
			RelRef @ref = link.getRelRef();
			UFUserDefRelArray defs = ufn.tryGetUserDefRels();
			string ufName;
			if (defs != null)
			{
				ufName = UFNFactory.create().tryGetLinkUFName(ufn, defs, link);
			}
			else
			{
				ufName = UFNFactory.create().tryGetLinkUFName(ufn, @ref, forward);
			}
			if (ufName != null)
			{
				buffer.append(ufName);
			}
			else
			{
				buffer.append(forward ? "->" : "<-");
				UserDefRel def = link.tryGetUserDefRel();
				if (def != null)
				{
					printUserDefRel(def.getRel(), def.getEqConds());
				}
				else
				{
					buffer.append(@ref.getRelName());
				}
			}
		}

		/// <summary>
		/// Example output: {*A join B on x==y, u==v}. A '*' marks a many side; the left column of
		/// each condition is named through entFrom and the right column through entTo.
		/// </summary>
		private void printUserDefRel(Relationship relationship, EqConds eqConds)
		{
			EntityRef entFrom = relationship.getEntFrom();
			EntityRef entTo = relationship.getEntTo();
			buffer.append('{');
			if (isMany(relationship.getQtyFrom()))
			{
				buffer.append('*');
			}
			buffer.append(getEntityUFName(entFrom));
			buffer.append(' ');
			buffer.append("join");
			buffer.append(' ');
			if (isMany(relationship.getQtyTo()))
			{
				buffer.append('*');
			}
			buffer.append(getEntityUFName(entTo));
			buffer.append(' ');
			buffer.append("on");
			buffer.append(' ');
			for (int i = 0; i < eqConds.size(); i++)
			{
				if (i > 0)
				{
					buffer.append(',');
					buffer.append(' ');
				}
				EqCond cond = eqConds.get(i);
				AttrRef attrRef1 = AttrRef.create(cond.getCol1());
				AttrRef attrRef2 = AttrRef.create(cond.getCol2());
				buffer.append(getAttrUFName(entFrom, attrRef1));
				buffer.append("==");
				buffer.append(getAttrUFName(entTo, attrRef2));
			}
			buffer.append('}');
		}

		/// <summary>
		/// One and one-or-none count as single and many as many; an unknown quantity throws. It is
		/// applied to both qtyFrom and qtyTo.
		/// </summary>
		private bool isMany(RelQty qtyFrom)
		{
			bool result;
			if (qtyFrom.isOne() || qtyFrom.isOneOrNone())
			{
				result = false;
			}
			else if (qtyFrom.isMany())
			{
				result = true;
			}
			else
			{
				throw ManipErrors.internalError();
			}
			return result;
		}

		/// <summary>
		/// An iterating link gets a trailing '*', e.g. -&gt;rel*.
		/// </summary>
		private void printLinkName(RelLink link)
		{
			printBareLinkName(link);
			if (link.getIterate())
			{
				buffer.append('*');
			}
		}

		/// <summary>
		/// Parameter p prints /p; a local ref with stack 2 and item 1 prints ./../../1; stack 0,
		/// item 0 prints just ".".
		/// </summary>
		private void printEnvRef(EnvRef envRef)
		{
			if (envRef.getRef().isParam())
			{
				buffer.append('/');
				buffer.append(envRef.getRef().asParam());
			}
			else if (envRef.getRef().isLocal())
			{
				LocalEnvRef @ref = envRef.getRef().asLocal();
				buffer.append('.');
				for (int i = 0; i < @ref.getStackIx(); i++)
				{
					buffer.append('/');
					buffer.append("..");
				}
				if (@ref.getItemIx() != 0)
				{
					buffer.append('/');
					buffer.append(getInt(@ref.getItemIx()));
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void printCount(ForExpr expr, DataEnv env)
		{
			printFuncCallPrefix("count");
			printForExpr(expr, env);
			printFuncCallSufix();
		}

		/// <summary>
		/// Strings are quoted with escaping, datetimes get a '%' prefix before the quotes, and
		/// numbers and booleans are written raw. A missing value prints NULL, so a null datetime
		/// becomes %NULL. An error-typed constant must carry text, or wrongData is thrown.
		/// </summary>
		private void printConstVal(TypedValue value)
		{
			DataType type = value.getType();
			string val = value.tryGetValue();
			if (type.isString())
			{
				if (val == null)
				{
					buffer.append("NULL");
				}
				else
				{
					printQuote(val);
				}
			}
			else if (type.isDatetime())
			{
				buffer.append('%');
				if (val == null)
				{
					buffer.append("NULL");
				}
				else
				{
					printQuote(val);
				}
			}
			else if (type.isDecimal() || type.isInteger() || type.isBoolean())
			{
				if (val == null)
				{
					buffer.append("NULL");
				}
				else
				{
					buffer.append(val);
				}
			}
			else if (type.isError())
			{
				if (val != null)
				{
					buffer.append(val);
				}
				else
				{
					throw ManipErrors.wrongData();
				}
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static void printCmpMany(CmpManyExpr expr, DataEnv env)
		{
			throw ManipErrors.notYetImplemented();
		}

		/// <summary>
		/// Function kinds print name(extra, e1, e2), e.g. nvl(a, b) or dateadd("day", e1, e2);
		/// operator kinds print e1 op e2 with single spaces around the operator.
		/// </summary>
		private void printBinaryExpr(BinaryValueExpr expr, DataEnv env)
		{
			BinaryExprKind kind = expr.getKind();
			if (isFuncCall(kind))
			{
				printBinaryFunc(kind);
				buffer.append('(');
				printExtraBinaryParam(kind);
				if (special)
				{
					buffer.mark();
				}
				printParams(expr.getE1(), expr.getE2(), env);
				if (special)
				{
					buffer.shift();
				}
				buffer.append(')');
			}
			else if (isOperator(kind))
			{
				ExprOperator op = ParserHelper.tryGetOperator(expr);
				// The left operand brackets only on strictly lower priority and the right operand
				// also on equal priority, so a - (b - c) keeps its brackets while (a - b) - c
				// prints as a - b - c.
				printBracketsAware(op, expr.getE1(), env, false);
				buffer.append(' ');
				printBinaryFunc(kind);
				buffer.append(' ');
				if (special)
				{
					// In nice mode the cut after the operator carries the operator's priority;
					// concatenation does the same.
					buffer.cut(getOperatorPriority(op));
				}
				printBracketsAware(op, expr.getE2(), env, true);
			}
			else
			{
				throw ManipErrors.wrongData();
			}
		}

		/// <summary>
		/// Writes two comma-separated arguments with a nice-mode cut after the comma.
		/// </summary>
		private void printParams(ValueExpr e1, ValueExpr e2, DataEnv env)
		{
			print(e1, env);
			buffer.append(',');
			buffer.append(' ');
			if (special)
			{
				buffer.cut();
			}
			print(e2, env);
		}

		/// <summary>
		/// Only date add and date diff write a leading quoted date part and comma; the other listed
		/// kinds add nothing, and an unlisted kind throws. A new kind must also be added to
		/// printBinaryFunc, isOperator and isFuncCall.
		/// </summary>
		private void printExtraBinaryParam(BinaryExprKind kind)
		{
			if (kind.isAdd())
			{
			}
			else if (kind.isAnd())
			{
			}
			else if (kind.isCmp())
			{
			}
			else if (kind.isDateAdd())
			{
				printDatePart(kind.asDateAdd());
				buffer.append(',');
				buffer.append(' ');
			}
			else if (kind.isDateDiff())
			{
				printDatePart(kind.asDateDiff());
				buffer.append(',');
				buffer.append(' ');
			}
			else if (kind.isMul() || kind.isDiv() || kind.isNvl() || kind.isOr() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isSub())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// The same token serves both forms: a symbol for infix kinds and a function name for
		/// function kinds.
		/// </summary>
		private void printBinaryFunc(BinaryExprKind kind)
		{
			if (kind.isAdd())
			{
				buffer.append('+');
			}
			else if (kind.isAnd())
			{
				buffer.append("&&");
			}
			else if (kind.isCmp())
			{
				printCmpOper(kind.asCmp());
			}
			else if (kind.isDateAdd())
			{
				buffer.append("dateadd");
			}
			else if (kind.isDateDiff())
			{
				buffer.append("datediff");
			}
			else if (kind.isMul())
			{
				buffer.append('*');
			}
			else if (kind.isDiv())
			{
				buffer.append('/');
			}
			else if (kind.isNvl())
			{
				buffer.append("nvl");
			}
			else if (kind.isOr())
			{
				buffer.append("||");
			}
			else if (kind.isStrPrefix())
			{
				buffer.append("strprefix");
			}
			else if (kind.isStrSuffix())
			{
				buffer.append("strsuffix");
			}
			else if (kind.isStrPos())
			{
				buffer.append("strpos");
			}
			else if (kind.isSub())
			{
				buffer.append('-');
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private void printCmpOper(CmpExprKind kind)
		{
			if (kind.isEq())
			{
				buffer.append("==");
			}
			else if (kind.isGeq())
			{
				buffer.append(">=");
			}
			else if (kind.isGt())
			{
				buffer.append('>');
			}
			else if (kind.isLeq())
			{
				buffer.append("<=");
			}
			else if (kind.isLt())
			{
				buffer.append('<');
			}
			else if (kind.isNeq())
			{
				buffer.append("!=");
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Across the thirteen kinds, isOperator and isFuncCall give opposite answers, so each
		/// known kind prints in exactly one form.
		/// </summary>
		private static bool isOperator(BinaryExprKind kind)
		{
			bool result;
			if (kind.isAdd())
			{
				result = true;
			}
			else if (kind.isAnd())
			{
				result = true;
			}
			else if (kind.isCmp())
			{
				result = true;
			}
			else if (kind.isDateAdd())
			{
				result = false;
			}
			else if (kind.isDateDiff())
			{
				result = false;
			}
			else if (kind.isMul())
			{
				result = true;
			}
			else if (kind.isDiv())
			{
				result = true;
			}
			else if (kind.isNvl())
			{
				result = false;
			}
			else if (kind.isOr())
			{
				result = true;
			}
			else if (kind.isStrPrefix())
			{
				result = false;
			}
			else if (kind.isStrSuffix())
			{
				result = false;
			}
			else if (kind.isStrPos())
			{
				result = false;
			}
			else if (kind.isSub())
			{
				result = true;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// A missing operator gives priority 0.
		/// </summary>
		private static int getOperatorPriority(ExprOperator opOrNull)
		{
			int result;
			if (opOrNull == null)
			{
				result = 0;
			}
			else
			{
				result = ParserHelper.priority(opOrNull);
			}
			return result;
		}

		private static bool isFuncCall(BinaryExprKind kind)
		{
			bool result;
			if (kind.isAdd())
			{
				result = false;
			}
			else if (kind.isAnd())
			{
				result = false;
			}
			else if (kind.isCmp())
			{
				result = false;
			}
			else if (kind.isDateAdd())
			{
				result = true;
			}
			else if (kind.isDateDiff())
			{
				result = true;
			}
			else if (kind.isMul())
			{
				result = false;
			}
			else if (kind.isDiv())
			{
				result = false;
			}
			else if (kind.isNvl())
			{
				result = true;
			}
			else if (kind.isOr())
			{
				result = false;
			}
			else if (kind.isStrPrefix())
			{
				result = true;
			}
			else if (kind.isStrSuffix())
			{
				result = true;
			}
			else if (kind.isStrPos())
			{
				result = true;
			}
			else if (kind.isSub())
			{
				result = false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return result;
		}

		/// <summary>
		/// Prints [envref/linkpath/attr], e.g. [./-&gt;rel/Name]. The env ref is resolved in env
		/// and the link path walked through the schema to find the entity; if any step yields null,
		/// the raw attribute key is written instead of the user-facing name.
		/// </summary>
		private void printAttribute(AttrValueExpr expr, DataEnv env)
		{
			buffer.append('[');
			printEnvRef(expr.getEnvRef());
			buffer.append('/');
			if (expr.getLinkPath().size() > 0)
			{
				printLinkPath(expr.getLinkPath());
				buffer.append('/');
			}
			EntityType tryGetEntity = tryResolve(env, expr.getEnvRef());
			EntityType b = tryGetEntity != null ? tryResolve(tryGetEntity, expr.getLinkPath()) : null;
			EntityRef entityRef = b != null ? EntityRefHelpers.tryGetEntity(b) : null;
			if (entityRef != null)
			{
				buffer.append(UFNFactory.create().getAttrUFName(ufn, entityRef, expr.getAttrRef()));
			}
			else
			{
				buffer.append(expr.getAttrRef().getKey());
			}
			buffer.append(']');
		}

		/// <summary>
		/// Prints [envref] or [envref/path]; the '/' is omitted when the path is empty, unlike
		/// printLinkExpr.
		/// </summary>
		private void print(LinkExpr expr)
		{
			buffer.append('[');
			printEnvRef(expr.getEnvRef());
			if (expr.getLinkPath().size() > 0)
			{
				buffer.append('/');
				printLinkPath(expr.getLinkPath());
			}
			buffer.append(']');
		}

		private EntityType tryResolve(EntityType entRef, LinkPath path)
		{
			EntityType res = ERSchemaHelpers.tryResolveTarget(er, entRef, path);
			return res;
		}

		private static EntityType tryResolve(DataEnv env, EnvRef @ref)
		{
			EntityType res = DataEnvHelpers.tryGetEntity(env, @ref);
			return res;
		}

		/// <summary>
		/// The iterator is printed in the outer env and the value in env with the iterator pushed,
		/// e.g. avg(iter, value); no nice-mode marks are added here.
		/// </summary>
		private void printAggregation(AggregationExpr expr, DataEnv env)
		{
			string aggFunc = createAggFunc(expr.getAggrFunc());
			DataEnv folioEnv = DataEnvManip.push(er, env, expr.getIter(), EnvIdent.createUnknown());
			printFuncCallPrefix(aggFunc);
			printForExpr(expr.getIter(), env);
			buffer.append(',');
			buffer.append(' ');
			print(expr.getExpr(), folioEnv);
			printFuncCallSufix();
		}

		/// <summary>
		/// Maps the four aggregation functions to their names; any other function throws.
		/// </summary>
		private static string createAggFunc(AggrFunction func)
		{
			string s;
			if (func.isAvg())
			{
				s = "avg";
			}
			else if (func.isMax())
			{
				s = "max";
			}
			else if (func.isMin())
			{
				s = "min";
			}
			else if (func.isSum())
			{
				s = "sum";
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return s;
		}

		/// <summary>
		/// Error iterators throw wrongData and unrecognised kinds throw inconsistentSchema.
		/// </summary>
		private void printForExpr(ForExpr expr, DataEnv env)
		{
			if (expr.isForEntity())
			{
				printForEntity(expr.asForEntity(), env);
			}
			else if (expr.isForJoin())
			{
				buffer.append("DEPRECATED");
			}
			else if (expr.isGroupBy())
			{
				printGroupByExpr(expr.asGroupBy(), env);
			}
			else if (expr.isIterGroup())
			{
				printIterGroup(expr.asIterGroup(), env);
			}
			else
			{
				if (expr.isError())
				{
					throw ManipErrors.wrongData();
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		private static string getInt(int n)
		{
			string result = n.ToString();
			return result;
		}

		/// <summary>
		/// Prints groupby(source, expr e, link [path]), optionally followed by " : filter". Link
		/// items print only their path, without an env ref. The closing ')' is written before
		/// shift, so in nice mode the marked span includes it.
		/// </summary>
		private void printGroupByExpr(GroupByExpr expr, DataEnv env)
		{
			buffer.append("groupby");
			buffer.append('(');
			if (special)
			{
				buffer.mark();
			}
			ForExpr iter = ForExprHelpers.toForExpr(expr.getIter());
			// The groupby source is printed in the outer environment, and the group expressions
			// resolve in iterEnv, which contains the source.
			DataEnv iterEnv = DataEnvManip.push(er, env, iter, EnvIdent.createUnknown());
			printForExpr(iter, env);
			GroupItems items = expr.getGroupItems();
			for (int i = 0; i < items.size(); i++)
			{
				buffer.append(',');
				buffer.append(' ');
				if (special)
				{
					buffer.cut();
				}
				GroupItem id = items.get(i);
				if (id.isExpr())
				{
					ValueExpr expr2 = id.asExpr();
					buffer.append("expr");
					buffer.append(' ');
					print(expr2, iterEnv);
				}
				else if (id.isEntity())
				{
					LinkPath path = id.asEntity();
					buffer.append("link");
					buffer.append(' ');
					buffer.append('[');
					printLinkPath(path);
					buffer.append(']');
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			buffer.append(')');
			if (special)
			{
				buffer.shift();
			}
			// The filter is scoped with the group-by itself pushed, not with its source.
			printFilter(expr.getFilter(), ForExpr.createGroupBy(expr), env);
		}

		/// <summary>
		/// Prints details() or details(n); a ref of 0 is omitted, and the filter is printed without
		/// pushing a scope.
		/// </summary>
		private void printIterGroup(IterGroupExpr expr, DataEnv env)
		{
			buffer.append("details");
			buffer.append('(');
			if (expr.getRef() != 0)
			{
				buffer.append(getInt(expr.getRef()));
			}
			buffer.append(')');
			printFilter(expr.getFilter(), null, env);
		}

		/// <summary>
		/// The '/' is written even for an empty path, so a stack-0 ref with no links prints as
		/// "./".
		/// </summary>
		private void printLinkExpr(LinkExpr le, DataEnv env)
		{
			printEnvRef(le.getEnvRef());
			buffer.append('/');
			printLinkPath(le.getLinkPath());
		}

		private void printLinkExprInBrackets(LinkExpr expr, DataEnv env)
		{
			buffer.append('[');
			printLinkExpr(expr, env);
			buffer.append(']');
		}

		/// <summary>
		/// Domains print as a bracketed link, [*Entity] for all rows, where(Entity, cond ) with a
		/// space before the closing bracket, or a user function call.
		/// </summary>
		private void print(DomainExpr domain, DataEnv env)
		{
			if (domain.isLink())
			{
				print(domain.asLink());
			}
			else if (domain.isAll())
			{
				EntityRef ent = domain.asAll();
				buffer.append('[');
				buffer.append('*');
				buffer.append(UFNFactory.create().getEntityUFName(ufn, ent));
				buffer.append(']');
			}
			else if (domain.isWhere())
			{
				WhereDomain w = domain.asWhere();
				buffer.append("where");
				buffer.append('(');
				buffer.append(UFNFactory.create().getEntityUFName(ufn, w.getEntity()));
				buffer.append(',');
				buffer.append(' ');
				print(w.getCondition(), env);
				buffer.append(' ');
				buffer.append(')');
			}
			else if (domain.isUserFunct())
			{
				UserFunct f = domain.asUserFunct();
				printFuncCall(f.getName().getFn(), f.getArgs(), env);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private string getEntityUFName(EntityRef @ref)
		{
			string result = UFNFactory.create().getEntityUFName(ufn, @ref);
			return result;
		}

		private string getAttrUFName(EntityRef entRef, AttrRef attrRef)
		{
			string result = UFNFactory.create().getAttrUFName(ufn, entRef, attrRef);
			return result;
		}

		private void printOpenBracket()
		{
			buffer.append('(');
		}

		private void printCloseBracket()
		{
			buffer.append(')');
		}

		/// <summary>
		/// No brackets unless both operators are known. For a parent of priority 3 and a child of
		/// 2, brackets are added; at equal priorities they are added only when bracketOnEquals is
		/// set, which is the right-operand case.
		/// </summary>
		private static bool needBrackets(ExprOperator operatorParentOrNull, ExprOperator operatorChildOrNull, bool bracketOnEquals)
		{
			bool result;
			if (operatorParentOrNull == null || operatorChildOrNull == null)
			{
				result = false;
			}
			else if (bracketOnEquals)
			{
				result = ParserHelper.priority(operatorParentOrNull) >= ParserHelper.priority(operatorChildOrNull);
			}
			else
			{
				result = ParserHelper.priority(operatorParentOrNull) > ParserHelper.priority(operatorChildOrNull);
			}
			return result;
		}
	}
}
