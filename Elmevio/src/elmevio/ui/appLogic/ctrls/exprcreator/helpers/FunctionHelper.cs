/*
 * Builds the catalogue of functions that expressions may use, grouped into categories with
 * localized names and descriptions, and turns one catalogue entry back into a text template with
 * an offset. getFunctions calls one builder per category. Each builder reads its descriptions from
 * the Dictionary through str and registers entries through the addValue, addPref, addInf, addFnc
 * and addLocalFunc helpers, which wrap a name, description, result type and argument list into a
 * FunctionSpec. getFuncInfo takes one such FunctionSpec plus an option index and renders its name,
 * brackets, commas and any quoted option. The only shared state is the static ArgType fields,
 * which every entry reuses.
 */
using elmevio.ui.appLogic.ctrls.exprcreator.types;
using elmevio.ui.lang;
using ocean.models;

namespace elmevio.ui.appLogic.ctrls.exprcreator.helpers
{
	/// <summary> Class defining all possible functions of a report.
	/// </summary>
	public class FunctionHelper
	{
		/// <summary>
		/// One ArgType instance per kind of value, created once and shared by every entry that the
		/// builders below register; these are used both as result types and as argument types.
		/// </summary>
		private static readonly ArgType BOOL = ArgType.createBool();
		private static readonly ArgType INT = ArgType.createInteger();
		private static readonly ArgType DEC = ArgType.createDecimal();
		private static readonly ArgType DATE = ArgType.createDatetime();
		private static readonly ArgType STR = ArgType.createString();
		private static readonly ArgType EXPR = ArgType.createExpr();
		private static readonly ArgType LSTG = ArgType.createListing();
		private static readonly ArgType FIELD = ArgType.createField();
		private static readonly ArgType DSET = ArgType.createDataSet();

		/// <summary> Method that returns the defined functions.
		/// </summary>
		/// <returns> FunctionTypes			
		/// </returns>
		public static FunctionTypes getFunctions(SpecialFunctionsAccess access, Dictionary dict)
		{
			// Categories are appended in this fixed order, each as a FunctionType that pairs the
			// localized category name with that category's entries; the result of every add is
			// reassigned to funcs, so each step builds on the last.
			FunctionTypes funcs = FunctionTypes.EMPTY;

			string constType = str(dict.getFunctionConstType());
			funcs = funcs.add(FunctionType.create(constType, getConstSpecs(dict)));

			string conversionType = str(dict.getFunctionConversionType());
			funcs = funcs.add(FunctionType.create(conversionType, getConversionSpecs(dict)));

			string textType = str(dict.getFunctionTextType());
			funcs = funcs.add(FunctionType.create(textType, getTextSpecs(dict)));

			string dateType = str(dict.getFunctionDateType());
			funcs = funcs.add(FunctionType.create(dateType, getDateSpecs(dict)));

			string mathematicType = str(dict.getFunctionMathematicType());
			funcs = funcs.add(FunctionType.create(mathematicType, getMathematicSpecs(dict)));

			string compareType = str(dict.getFunctionCompareType());
			funcs = funcs.add(FunctionType.create(compareType, getCompareSpecs(dict)));

			string logicType = str(dict.getFunctionLogicType());
			funcs = funcs.add(FunctionType.create(logicType, getLogicSpecs(dict)));

			string aggregationType = str(dict.getFunctionAggregationType());
			funcs = funcs.add(FunctionType.create(aggregationType, getAggregationSpecs(dict)));

			string localType = str(dict.getFunctionLocalType());
			funcs = funcs.add(FunctionType.create(localType, getLocalFuncSpecs(dict)));

			string otherType = str(dict.getFunctionOtherType());
			// Only this category takes the access object, because which of its entries appear
			// depends on the caller's rights.
			funcs = funcs.add(FunctionType.create(otherType, getOtherFuncSpecs(access, dict)));

			return funcs;
		}

		/// <summary>
		/// Aggregates over a listing: min, max, avg and sum take a listing plus a field and return
		/// a decimal, while exists and count take only the listing and return a boolean or an
		/// integer.
		/// </summary>
		private static FunctionSpecs getAggregationSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string minDesc = str(dict.getFunctionAggregationMinDesc());
			specs = addFnc(specs, "min", minDesc, DEC, LSTG, FIELD);

			string maxDesc = str(dict.getFunctionAggregationMaxDesc());
			specs = addFnc(specs, "max", maxDesc, DEC, LSTG, FIELD);

			string avgDesc = str(dict.getFunctionAggregationAvgDesc());
			specs = addFnc(specs, "avg", avgDesc, DEC, LSTG, FIELD);

			string sumDesc = str(dict.getFunctionAggregationSumDesc());
			specs = addFnc(specs, "sum", sumDesc, DEC, LSTG, FIELD);

			string existsDesc = str(dict.getFunctionAggregationExistsDesc());
			specs = addFnc(specs, "exists", existsDesc, BOOL, LSTG);

			string countDesc = str(dict.getFunctionAggregationCountDesc());
			specs = addFnc(specs, "count", countDesc, INT, LSTG);

			return specs;
		}

		/// <summary>
		/// Boolean operators plus conditional and null-handling functions; isnull and nvl sit in
		/// this category even though their descriptions are read from the conversion entries of the
		/// Dictionary.
		/// </summary>
		private static FunctionSpecs getLogicSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string notDesc = str(dict.getFunctionLogicNotDesc());
			// A prefix operator has a single argument, so "!" maps one boolean to a boolean.
			specs = addPref(specs, "!", notDesc, BOOL, BOOL);

			string andDesc = str(dict.getFunctionLogicAndDesc());
			specs = addInf(specs, "&&", andDesc, BOOL, BOOL, BOOL);

			string orDesc = str(dict.getFunctionLogicOrDesc());
			specs = addInf(specs, "||", orDesc, BOOL, BOOL, BOOL);

			string ifDesc = str(dict.getFunctionLogicIfDesc());
			specs = addFnc(specs, "if", ifDesc, EXPR, BOOL, EXPR, EXPR);

			string inDesc = str(dict.getFunctionLogicInDesc());
			// Three unnamed expression arguments, passed with infinite set to true, so the
			// argument list of "in" is open-ended rather than fixed at three.
			ArgArr args = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), EXPR)).add(Arg.create(ArgNameOpt.createNone(), EXPR)).add(Arg.create(ArgNameOpt.createNone(), EXPR));
			// The ArgSpec is null because "in" has no option list; the rendered template for it is
			// "in( , , )".
			specs = addFnc(specs, "in", inDesc, null, BOOL, args, true);

			string nullDesc = str(dict.getFunctionConversionNullDesc());
			specs = addFnc(specs, "isnull", nullDesc, BOOL, EXPR);

			string nvlDesc = str(dict.getFunctionConversionNvlDesc());
			specs = addFnc(specs, "nvl", nvlDesc, EXPR, EXPR, EXPR);

			return specs;
		}

		/// <summary>
		/// Comparison operators, each registered as an infix entry taking two expressions of any
		/// type and yielding a boolean.
		/// </summary>
		private static FunctionSpecs getCompareSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string gtDesc = str(dict.getFunctionCompareGtDesc());
			specs = addInf(specs, ">", gtDesc, BOOL, EXPR, EXPR);

			string geDesc = str(dict.getFunctionCompareGeDesc());
			specs = addInf(specs, ">=", geDesc, BOOL, EXPR, EXPR);

			string ltDesc = str(dict.getFunctionCompareLtDesc());
			specs = addInf(specs, "<", ltDesc, BOOL, EXPR, EXPR);

			string leDesc = str(dict.getFunctionCompareLeDesc());
			specs = addInf(specs, "<=", leDesc, BOOL, EXPR, EXPR);

			string eqDesc = str(dict.getFunctionCompareEqDesc());
			specs = addInf(specs, "==", eqDesc, BOOL, EXPR, EXPR);

			string neDesc = str(dict.getFunctionCompareNeDesc());
			specs = addInf(specs, "!=", neDesc, BOOL, EXPR, EXPR);

			return specs;
		}

		/// <summary>
		/// Arithmetic infix operators on decimals, plus round, whose description is read from the
		/// conversion entries of the Dictionary.
		/// </summary>
		private static FunctionSpecs getMathematicSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string addDesc = str(dict.getFunctionMathematicAddDesc());
			specs = addInf(specs, "+", addDesc, DEC, DEC, DEC);

			string subDesc = str(dict.getFunctionMathematicSubDesc());
			specs = addInf(specs, "-", subDesc, DEC, DEC, DEC);

			string mulDesc = str(dict.getFunctionMathematicMulDesc());
			specs = addInf(specs, "*", mulDesc, DEC, DEC, DEC);

			string divDesc = str(dict.getFunctionMathematicDivDesc());
			specs = addInf(specs, "/", divDesc, DEC, DEC, DEC);

			string roundDesc = str(dict.getFunctionConversionRoundDesc());
			specs = addFnc(specs, "round", roundDesc, INT, DEC);

			return specs;
		}

		/// <summary>
		/// Date entries: a date constant, extraction and construction functions, three unit-driven
		/// functions whose first argument is a quoted unit option, and today with no arguments.
		/// </summary>
		private static FunctionSpecs getDateSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			// Localized label shared by the first argument of datepart, datediff and dateadd, the
			// argument that holds the unit option.
			string placeholder = str(dict.getParameterArg());

			string constr = str(dict.getFunctionDateConstr());
			// A value entry whose name is a complete date literal, so rendering it yields this
			// text unchanged, with the offset at its end.
			specs = addValue(specs, "%\"1900-01-01 00:00:00.000\"", constr, DATE);

			string extractTimeDesc = str(dict.getFunctionDateExtractTimeDesc());
			specs = addFnc(specs, "extracttime", extractTimeDesc, DATE, DATE);

			string extractDateDesc = str(dict.getFunctionDateExtractDateDesc());
			specs = addFnc(specs, "extractdate", extractDateDesc, DATE, DATE);

			Arg intArg = Arg.create(ArgNameOpt.createNone(
			                                              ), INT);
			// The same unnamed integer Arg is added four times, giving createtime four integer
			// parameters without an option list.
			ArgArr amargs = ArgArr.EMPTY.add(intArg).add(intArg).add(intArg).add(intArg);
			string createTimeDesc = str(dict.getFunctionDateCreateTimeDesc());
			specs = addFnc(specs, "createtime", createTimeDesc, null, DATE, amargs, false);

			string createDateDesc = str(dict.getFunctionDateCreateDateDesc());
			specs = addFnc(specs, "createdate", createDateDesc, DATE, INT, INT, INT);

			string partDesc = str(dict.getFunctionDatePartDesc());
			ArgSpecArr partSpec = getDatePartOptionSpec(dict);
			// Index 0 means the first argument (the named string) is the one filled from partSpec;
			// with option 0 ("year") the template becomes datepart("year", ).
			ArgSpec amSpec = ArgSpec.create(0, partSpec);
			ArgArr amargs1 = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(placeholder), STR)).add(Arg.create(ArgNameOpt.createNone(), DATE));
			specs = addFnc(specs, "datepart", partDesc, amSpec, INT, amargs1, false);

			string diffDesc = str(dict.getFunctionDateDiffDesc());
			ArgSpecArr diffSpec = getDateDiffOptionSpec(dict);
			ArgSpec amSpec1 = ArgSpec.create(0, diffSpec);
			ArgArr amargs2 = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(placeholder), STR)).add(Arg.create(ArgNameOpt.createNone(), DATE)).add(Arg.create(ArgNameOpt.createNone(), DATE));
			// Same shape as datepart plus a second date; option index 0 renders datediff("year", ,
			// ).
			specs = addFnc(specs, "datediff", diffDesc, amSpec1, INT, amargs2, false);

			string addDesc = str(dict.getFunctionDateAddDesc());
			ArgSpecArr addSpec = getDateAddOptionSpec(dict);
			ArgSpec amSpec2 = ArgSpec.create(0, addSpec);
			ArgArr amargs3 = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(placeholder), STR)).add(Arg.create(ArgNameOpt.createNone(), DATE)).add(Arg.create(ArgNameOpt.createNone(), INT));
			// Takes a unit, a date and an integer amount and returns a date.
			specs = addFnc(specs, "dateadd", addDesc, amSpec2, DATE, amargs3, false);

			string currentDesc = str(dict.getFunctionDateGetCurrentDate());
			specs = addFnc(specs, "today", currentDesc, DATE);

			return specs;
		}

		/// <summary>
		/// Ten units, year through milis, in a fixed order; the option index passed to getFuncInfo
		/// selects by this position, so reordering changes which unit a given index renders.
		/// </summary>
		private static ArgSpecArr getDatePartOptionSpec(Dictionary dict)
		{
			ArgSpecArr partSpec = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.getFunctionDatePartYearOption())).add(mkArgSpec("quarter", dict.getFunctionDatePartQuarterOption())).add(mkArgSpec("month", dict.getFunctionDatePartMonthOption())).add(mkArgSpec("day", dict.getFunctionDatePartDayOption())).add(mkArgSpec("dayofyear", dict.getFunctionDatePartDayofyearOption())).add(mkArgSpec("week", dict.getFunctionDatePartWeekOption())).add(mkArgSpec("hour", dict.getFunctionDatePartHourOption())).add(mkArgSpec("minute", dict.getFunctionDatePartMinuteOption())).add(mkArgSpec("second", dict.getFunctionDatePartSecondOption())).add(mkArgSpec("milis", dict.getFunctionDatePartMilisOption()));
			return partSpec;
		}

		/// <summary>
		/// Same unit keys and order as the datepart list, but every description comes from the
		/// datediff entries of the Dictionary.
		/// </summary>
		private static ArgSpecArr getDateDiffOptionSpec(Dictionary dict)
		{
			ArgSpecArr diffSpec = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.getFunctionDateDiffYearOption())).add(mkArgSpec("quarter", dict.getFunctionDateDiffQuarterOption())).add(mkArgSpec("month", dict.getFunctionDateDiffMonthOption())).add(mkArgSpec("day", dict.getFunctionDateDiffDayOption())).add(mkArgSpec("dayofyear", dict.getFunctionDateDiffDayofyearOption())).add(mkArgSpec("week", dict.getFunctionDateDiffWeekOption())).add(mkArgSpec("hour", dict.getFunctionDateDiffHourOption())).add(mkArgSpec("minute", dict.getFunctionDateDiffMinuteOption())).add(mkArgSpec("second", dict.getFunctionDateDiffSecondOption())).add(mkArgSpec("milis", dict.getFunctionDateDiffMilisOption()));
			return diffSpec;
		}

		/// <summary>
		/// Same unit keys and order again, with descriptions from the dateadd entries of the
		/// Dictionary.
		/// </summary>
		private static ArgSpecArr getDateAddOptionSpec(Dictionary dict)
		{
			ArgSpecArr addSpec = ArgSpecArr.EMPTY.add(mkArgSpec("year", dict.getFunctionDateAddYearOption())).add(mkArgSpec("quarter", dict.getFunctionDateAddQuarterOption())).add(mkArgSpec("month", dict.getFunctionDateAddMonthOption())).add(mkArgSpec("day", dict.getFunctionDateAddDayOption())).add(mkArgSpec("dayofyear", dict.getFunctionDateAddDayofyearOption())).add(mkArgSpec("week", dict.getFunctionDateAddWeekOption())).add(mkArgSpec("hour", dict.getFunctionDateAddHourOption())).add(mkArgSpec("minute", dict.getFunctionDateAddMinuteOption())).add(mkArgSpec("second", dict.getFunctionDateAddSecondOption())).add(mkArgSpec("milis", dict.getFunctionDateAddMilisOption()));
			return addSpec;
		}

		/// <summary>
		/// Pairs an option key with its localized description; the key is the text that later
		/// appears between quotes in the template.
		/// </summary>
		private static ArgSpecItem mkArgSpec(string spec, Model specDesc)
		{
			ArgSpecItem years = ArgSpecItem.create(spec, str(specDesc));
			return years;
		}

		/// <summary>
		/// Text functions; posDesc and lengthDesc serve as argument names, so those parameters
		/// carry labels while the rest stay unnamed.
		/// </summary>
		private static FunctionSpecs getTextSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string posDesc = str(dict.getPositionArg());
			string lengthDesc = str(dict.getLengthArg());

			string infixStrcatDesc = str(dict.getFunctionTextInfixStrcatDesc());
			// Infix "." takes two expressions of any type and returns a string; with the spaces
			// added by getFuncInfoAsInfix it renders as " . ".
			specs = addInf(specs, ".", infixStrcatDesc, STR, EXPR, EXPR);

			string strlenDesc = str(dict.getFunctionTextStrlenDesc());
			specs = addFnc(specs, "strlen", strlenDesc, INT, STR);

			string strcatDesc = str(dict.getFunctionTextStrcatDesc());
			ArgArr args = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createNone(), STR));
			// Two string arguments, open-ended because infinite is true.
			specs = addFnc(specs, "strcat", strcatDesc, null, STR, args, true);

			string strposDesc = str(dict.getFunctionTextStrposDesc());
			specs = addFnc(specs, "strpos", strposDesc, INT, STR, STR);

			string strprefixDesc = str(dict.getFunctionTextStrprefixDesc());
			ArgArr strprefixArgs = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createValue(lengthDesc), INT));
			// The second argument is labelled with the localized length name; there is no option
			// list, so the template is built from commas only.
			specs = addFnc(specs, "strprefix", strprefixDesc, null, STR, strprefixArgs, false);

			string strsufixDesc = str(dict.getFunctionTextStrsufixDesc());
			ArgArr strsufixArgs = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createValue(lengthDesc), INT));
			specs = addFnc(specs, "strsuffix", strsufixDesc, null, STR, strsufixArgs, false);

			string strsubDesc = str(dict.getFunctionTextStrsubDesc());
			ArgArr strsubArgs = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createValue(posDesc), INT)).add(Arg.create(ArgNameOpt.createValue(lengthDesc), INT));
			// Three arguments: the source string, then a position and a length, both labelled.
			specs = addFnc(specs, "substr", strsubDesc, null, STR, strsubArgs, false);

			return specs;
		}

		/// <summary>
		/// Only the two boolean constants, registered as value entries, so each renders as its bare
		/// name.
		/// </summary>
		private static FunctionSpecs getConstSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			string trueDesc = str(dict.getFunctionConstTrueDesc());
			specs = addValue(specs, "true", trueDesc, BOOL);

			string falseDesc = str(dict.getFunctionConstFalseDesc());
			specs = addValue(specs, "false", falseDesc, BOOL);

			return specs;
		}

		/// <summary>
		/// Each conversion accepts an expression of any type and returns the named type.
		/// </summary>
		private static FunctionSpecs getConversionSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;
			string strDesc = str(dict.getFunctionConversionStrDesc());
			specs = addFnc(specs, "string", strDesc, STR, EXPR);

			string decDesc = str(dict.getFunctionConversionDecDesc());
			specs = addFnc(specs, "decimal", decDesc, DEC, EXPR);

			string intDesc = str(dict.getFunctionConversionIntDesc());
			specs = addFnc(specs, "int", intDesc, INT, EXPR);

			return specs;
		}

		/// <summary>
		/// Local functions, which render without brackets when they take no arguments; names
		/// starting with "#" or "@" are taken verbatim as the function text.
		/// </summary>
		private static FunctionSpecs getLocalFuncSpecs(Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;
			string placeholder = str(dict.getParameterArg());
			string lang = str(dict.getLangArg());

			// One description variable is reassigned for each local function that follows; the
			// names paired with it are #page, @page, #row, @row, #evenrow and #oddrow.
			string pageObsoleteDesc = str(dict.getFunctionLocalPageNo());
			specs = addLocalFunc(specs, ("#page"), pageObsoleteDesc, INT);

			pageObsoleteDesc = str(dict.getFunctionLocalPages());
			specs = addLocalFunc(specs, "@page", pageObsoleteDesc, INT);

			pageObsoleteDesc = str(dict.getFunctionLocalRowNo());
			specs = addLocalFunc(specs, ("#row"), pageObsoleteDesc, INT);

			pageObsoleteDesc = str(dict.getFunctionLocalRows());
			specs = addLocalFunc(specs, "@row", pageObsoleteDesc, INT);

			pageObsoleteDesc = str(dict.getFunctionLocalEvenRow());
			specs = addLocalFunc(specs, "#evenrow", pageObsoleteDesc, BOOL);

			pageObsoleteDesc = str(dict.getFunctionLocalOddRow());
			specs = addLocalFunc(specs, "#oddrow", pageObsoleteDesc, BOOL);

			pageObsoleteDesc = str(dict.getFunctionLocalFolio());
			ArgSpecArr folioSpec = getFolioOptionSpec(dict);
			// Option index 0 targets the first argument, so option 0 renders #folio("page", ) and
			// the result is a decimal.
			ArgSpec amSpec = ArgSpec.create(0, folioSpec);
			ArgArr amargs = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createValue(placeholder), STR)).add(Arg.create(ArgNameOpt.createNone(), FIELD));
			specs = addLocalFunc(specs, "#folio", pageObsoleteDesc, amSpec, DEC, amargs);

			pageObsoleteDesc = str(dict.getFunctionLocalWordy());
			ArgSpecArr wordySpec = getWordyOptionSpec(dict);
			// Index 3 puts the option into the fourth of five arguments; option 0 renders #wordy(
			// , , , "--", ) with the offset at 2, just after "( ".
			ArgSpec amSpec1 = ArgSpec.create(3, wordySpec);
			ArgArr amargs1 = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), DEC)).add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createNone(), STR)).add(Arg.create(ArgNameOpt.createValue(placeholder), STR)).add(Arg.create(ArgNameOpt.createValue(lang), STR));
			specs = addLocalFunc(specs, "#wordy", pageObsoleteDesc, amSpec1, STR, amargs1);
			return specs;
		}

		/// <summary>
		/// Three folio options in fixed positions: page, past and present.
		/// </summary>
		private static ArgSpecArr getFolioOptionSpec(Dictionary dict)
		{
			string pageBetterDesc = str(dict.getFunctionLocalFolioPageOption());
			string pastDesc = str(dict.getFunctionLocalFolioPastOption());
			string presentDesc = str(dict.getFunctionLocalFolioPresentOption());
			ArgSpecArr folioSpec = ArgSpecArr.EMPTY.add(ArgSpecItem.create("page", pageBetterDesc)).add(ArgSpecItem.create("past", pastDesc)).add(ArgSpecItem.create("present", presentDesc));
			return folioSpec;
		}

		/// <summary>
		/// Nine two-character keys; the first character reflects the integer-part choice and the
		/// second the decimal-part choice, where "-" is none, "t" is text and "n" is number. For
		/// example, "tn" combines textInt with numbDec.
		/// </summary>
		private static ArgSpecArr getWordyOptionSpec(Dictionary dict)
		{
			Model noneInt = dict.getFunctionLocalWordyNoneOptionForInt();
			Model textInt = dict.getFunctionLocalWordyTextOptionForInt();
			Model numbInt = dict.getFunctionLocalWordyNumbOptionForInt();
			Model noneDec = dict.getFunctionLocalWordyNoneOptionForDec();
			Model textDec = dict.getFunctionLocalWordyTextOptionForDec();
			Model numbDec = dict.getFunctionLocalWordyNumbOptionForDec();
			ArgSpecArr wordySpec = ArgSpecArr.EMPTY.add(mkWordySpec("--", noneInt, noneDec, dict)).add(mkWordySpec("t-", textInt, noneDec, dict)).add(mkWordySpec("n-", numbInt, noneDec, dict)).add(mkWordySpec("-t", noneInt, textDec, dict)).add(mkWordySpec("tt", textInt, textDec, dict)).add(mkWordySpec("nt", numbInt, textDec, dict)).add(mkWordySpec("-n", noneInt, numbDec, dict)).add(mkWordySpec("tn", textInt, numbDec, dict)).add(mkWordySpec("nn", numbInt, numbDec, dict));
			return wordySpec;
		}

		/// <summary>
		/// The description of each combination is looked up by passing both models together,
		/// integer model first and decimal model second.
		/// </summary>
		private static ArgSpecItem mkWordySpec(string @string, Model intM, Model decM, Dictionary dict)
		{
			Model[] models = new Model[]{intM, decM};
			string noneNoneDesc = str(dict.getFunctionLocalWordyOption(models));
			ArgSpecItem noneNone = ArgSpecItem.create(@string, noneNoneDesc);
			return noneNone;
		}

		/// <summary>
		/// sql and where are registered only when the matching access flag is true; groupby,
		/// details and valueref are always present.
		/// </summary>
		private static FunctionSpecs getOtherFuncSpecs(SpecialFunctionsAccess access, Dictionary dict)
		{
			FunctionSpecs specs = FunctionSpecs.EMPTY;

			if (access.getSql())
			{
				string sqlDesc = str(dict.getFunctionOtherSql());
				specs = addFnc(specs, "sql", sqlDesc, STR, STR);
			}

			if (access.getWhere())
			{
				string whereDesc = str(dict.getFunctionOtherWhere());
				// Takes a data set and a string condition and returns a listing.
				specs = addFnc(specs, "where", whereDesc, LSTG, DSET, STR);
			}

			string groupDesc = str(dict.getFunctionOtherGroup());
			ArgArr args = ArgArr.EMPTY.add(Arg.create(ArgNameOpt.createNone(), LSTG));
			// A single listing argument, open-ended because infinite is true, so groupby renders
			// as "groupby( )".
			specs = addFnc(specs, "groupby", groupDesc, null, LSTG, args, true);

			string detailsDesc = str(dict.getFunctionOtherDetails());
			specs = addFnc(specs, "details", detailsDesc, LSTG, INT);

			string valueRefDesc = str(dict.getFunctionOtherValueRef());
			specs = addFnc(specs, "valueref", valueRefDesc, EXPR, INT, INT);

			return specs;
		}


		/// <summary>
		/// A value entry has no argument list; its kind alone marks it as a literal or constant.
		/// </summary>
		private static FunctionSpecs addValue(FunctionSpecs specs, string name, string desc, ArgType type)
		{
			FunctionSpecKind kind = FunctionSpecKind.createValue();
			FunctionSpec spec = FunctionSpec.create(name, desc, kind, type);
			FunctionSpecs specs1 = specs.add(spec);
			return specs1;
		}

		/// <summary>
		/// Prefix entry: the argument type belongs to the kind and the result type to the spec.
		/// </summary>
		private static FunctionSpecs addPref(FunctionSpecs specs, string name, string desc, ArgType result, ArgType arg)
		{
			FunctionSpecKind kind = FunctionSpecKind.createPrefix(arg);
			FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
			FunctionSpecs specs1 = specs.add(spec);
			return specs1;
		}

		/// <summary>
		/// Infix entry: both operand types belong to the kind, in left-to-right order.
		/// </summary>
		private static FunctionSpecs addInf(FunctionSpecs specs, string name, string desc, ArgType result, ArgType arg1, ArgType arg2)
		{
			FunctionSpecKind kind = FunctionSpecKind.mkInfix(arg1, arg2);
			FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
			FunctionSpecs specs1 = specs.add(spec);
			return specs1;
		}

		/// <summary>
		/// Appends one unnamed argument of the given type; the nested calls in the overloads below
		/// apply the innermost call first, so arguments keep the order arg1, arg2, arg3.
		/// </summary>
		private static ArgArr addArg(ArgType arg, ArgArr arr)
		{
			ArgArr arr1 = arr.add(Arg.create(ArgNameOpt.createNone(), arg));
			return arr1;
		}

		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgSpec spec, ArgType result, ArgType arg1, ArgType arg2, ArgType arg3)
		{
			// Builds [arg1, arg2, arg3] and forwards with infinite set to false, so the argument
			// list is fixed at three.
			ArgArr args = addArg(arg3, addArg(arg2, addArg(arg1, ArgArr.EMPTY)));
			FunctionSpecs specs1 = addFnc(specs, name, desc, spec, result, args, false);
			return specs1;
		}

		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgType result, ArgType arg1, ArgType arg2, ArgType arg3)
		{
			ArgArr args = addArg(arg3, addArg(arg2, addArg(arg1, ArgArr.EMPTY)));
			FunctionSpecs specs1 = addFnc(specs, name, desc, null, result, args, false);
			return specs1;
		}

		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgSpec spec, ArgType result, ArgType arg1, ArgType arg2)
		{
			ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
			FunctionSpecs specs1 = addFnc(specs, name, desc, spec, result, args, false);
			return specs1;
		}

		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgType result, ArgType arg1, ArgType arg2)
		{
			ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
			FunctionSpecs specs1 = addFnc(specs, name, desc, null, result, args, false);
			return specs1;
		}

		/// <summary>
		/// No arguments; because function entries are rendered with brackets = true, such an entry
		/// becomes name + "()", for example "today()".
		/// </summary>
		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgType result)
		{
			FunctionSpecs specs1 = addFnc(specs, name, desc, null, result, ArgArr.EMPTY, false);
			return specs1;
		}

		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgType result, ArgType arg1)
		{
			ArgArr args = addArg(arg1, ArgArr.EMPTY);
			FunctionSpecs specs1 = addFnc(specs, name, desc, null, result, args, false);
			return specs1;
		}

		/// <summary>
		/// Every addFnc overload ends here; specOrNull is null for entries without an option list,
		/// and infinite marks an open-ended argument list.
		/// </summary>
		private static FunctionSpecs addFnc(FunctionSpecs specs, string name, string desc, ArgSpec specOrNull, ArgType result, ArgArr args, bool infinite)
		{
			Args argss = Args.create(args, infinite, specOrNull);
			FunctionSpecKind kind = FunctionSpecKind.createFunc(argss);
			FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);

			return specs.add(spec);
		}

		/// <summary>
		/// A local function with no arguments and no option list; it renders as its bare name, with
		/// the offset at the end of that name.
		/// </summary>
		private static FunctionSpecs addLocalFunc(FunctionSpecs specs, string name, string desc, ArgType result)
		{
			ArgArr args = ArgArr.EMPTY;
			FunctionSpecs specs1 = addLocalFunc(specs, name, desc, null, result, args);
			return specs1;
		}

		private static FunctionSpecs addLocalFunc(FunctionSpecs specs, string name, string desc, ArgSpec spec, ArgType result, ArgType arg1, ArgType arg2)
		{
			ArgArr args = addArg(arg2, addArg(arg1, ArgArr.EMPTY));
			FunctionSpecs specs1 = addLocalFunc(specs, name, desc, spec, result, args);
			return specs1;
		}

		/// <summary>
		/// Unlike addFnc, this always passes infinite = false, so local functions never take
		/// open-ended argument lists.
		/// </summary>
		private static FunctionSpecs addLocalFunc(FunctionSpecs specs, string name, string desc, ArgSpec specOrNull, ArgType result, ArgArr args)
		{
			Args argss = Args.create(args, false, specOrNull);
			FunctionSpecKind kind = FunctionSpecKind.createLocalFunc(argss);
			FunctionSpec spec = FunctionSpec.create(name, desc, kind, result);
			FunctionSpecs specs1 = specs.add(spec);
			return specs1;
		}

		/// <summary>
		/// Reads the model's value as a string; a null value passes through as null, and a
		/// non-string value throws InvalidCastException from the cast.
		/// </summary>
		private static string str(Model strModel)
		{
			string text = (string)strModel.get();
			return text;
		}

		/// <summary>
		/// Renders an entry as text plus an offset, choosing the form by its kind; argSpecIx picks
		/// the option to quote and matters only for function and local-function kinds with an
		/// ArgSpec.
		/// </summary>
		public static FunctionSpecInfo getFuncInfo(int argSpecIx, FunctionSpec func)
		{
			FunctionSpecKind kind = func.getKind();
			FunctionSpecInfo info;
			if (kind.isValue())
			{
				info = getFuncInfoAsValue(func.getName());
			}
			else if (kind.isFunc())
			{
				info = getFuncInfoAsFunc(func.getName(), argSpecIx, kind.asFunc());
			}
			else if (kind.isInfix())
			{
				info = getFuncInfoAsInfix(func.getName());
			}
			else if (kind.isPrefix())
			{
				info = getFuncInfoAsPrefix(func.getName());
			}
			else if (kind.isLocalFunc())
			{
				info = getFuncInfoAsLocalFunc(func.getName(), argSpecIx, kind.asLocalFunc());
			}
			else
			{
				// A kind matching none of the five branches raises an error built from that kind
				// rather than returning a default.
				throw ocean.common.Err.errM(kind);
			}
			return info;
		}

		private static FunctionSpecInfo getFuncInfoAsValue(string name)
		{
			string info = name;
			// The offset equals the text length, so it sits at the end of the name; for example
			// "true" gives offset 4.
			FunctionSpecInfo result = FunctionSpecInfo.create(info, info.Length);
			return result;
		}

		private static FunctionSpecInfo getFuncInfoAsInfix(string name)
		{
			// The operator is padded with one space on each side, so "&&" becomes " && " with
			// offset 4.
			string info = " " + name + " ";
			FunctionSpecInfo result = FunctionSpecInfo.create(info, info.Length);
			return result;
		}

		private static FunctionSpecInfo getFuncInfoAsPrefix(string name)
		{
			string info = name;
			FunctionSpecInfo result = FunctionSpecInfo.create(info, info.Length);
			return result;
		}

		/// <summary>
		/// The argument offset is relative to the bracket text, so the name length is added; for
		/// strpos this gives "strpos( , )" with offset 6 + 2 = 8, just after "( ".
		/// </summary>
		private static FunctionSpecInfo getFuncInfoAsFunc(string name, int specIx, Args args)
		{
			FunctionSpecInfo funcArgs = getFuncArgs(true, specIx, args);
			FunctionSpecInfo result = FunctionSpecInfo.create(name + funcArgs.getInfo(), name.Length + funcArgs.getIx());
			return result;
		}

		private static FunctionSpecInfo getFuncInfoAsLocalFunc(string name, int specIx, Args args)
		{
			// Same as getFuncInfoAsFunc except brackets is false, so a local function with no
			// arguments gets no "()".
			FunctionSpecInfo funcArgs = getFuncArgs(false, specIx, args);
			FunctionSpecInfo result = FunctionSpecInfo.create(name + funcArgs.getInfo(), name.Length + funcArgs.getIx());
			return result;
		}

		/// <summary>
		/// Uses the quoted-option form only when the entry has an ArgSpec and specIx is in range;
		/// otherwise it falls back to a comma-only form.
		/// </summary>
		private static FunctionSpecInfo getFuncArgs(bool brackets, int specIx, Args args)
		{
			ArgSpec argSpec = args.tryGetArgSpec();
			string argSpecString = argSpec != null ? tryGetSpec(specIx, argSpec) : null;
			FunctionSpecInfo info;
			if (argSpecString == null)
			{
				int number = args.getArgs().size();
				// An open-ended entry with zero fixed arguments still gets brackets; mkCommas(-1)
				// returns a single space, giving "( )".
				if (number > 0 || args.getInfinity())
				{
					// n arguments give n - 1 commas, for example 3 gives "( , , )". The offset of
					// 2 points just past "( ".
					string funcInfo = "(" + mkCommas(number - 1) + ")";
					info = FunctionSpecInfo.create(funcInfo, 2);
				}
				else if (brackets)
				{
					// A function with no arguments gets empty brackets, and the offset of 2 lands
					// after ")".
					string funcInfo = "()";
					info = FunctionSpecInfo.create(funcInfo, 2);
				}
				else
				{
					string funcInfo = "";
					info = FunctionSpecInfo.create(funcInfo, 0);
				}
			}
			else
			{
				// argSpec.getArg() is the position of the option argument, and argSpecString is
				// the option text to quote there.
				info = getFuncArgsWithSpec(argSpec.getArg(), argSpecString, args.getArgs());
			}
			return info;
		}

		private static FunctionSpecInfo getFuncArgsWithSpec(int argIx, string argSpec, ArgArr arr)
		{
			// The offset stays at 2 (just past "( ") unless the option sits in the first argument,
			// in which case it moves past that option.
			int ix = 2;
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("(");
			int i = 0;
			int size = arr.size();
			int off = size - 1;
			for (; i < size; ++i)
			{
				// A space goes before every argument except a first argument that holds the
				// option, so the quote follows "(" directly.
				if (i > 0 || i != argIx)
					sb.Append(" ");
				if (i == argIx)
				{
					sb.Append("\"");
					sb.Append(argSpec);
					sb.Append("\"");
					if (i == 0)
						ix = sb.Length + (i >= off ? 1 : 2);
				}
				// A comma follows each argument except the last; for example three arguments with
				// the option at index 0 yield `("x", , )`.
				if (i < off)
					sb.Append(",");
			}
			sb.Append(")");
			FunctionSpecInfo result = FunctionSpecInfo.create(sb.ToString(), ix);
			return result;
		}

		/// <summary>
		/// Returns null instead of throwing when specIx is negative or past the end of the option
		/// list, which sends getFuncArgs to the comma-only form.
		/// </summary>
		private static string tryGetSpec(int specIx, ArgSpec spec)
		{
			string result;
			if (specIx >= 0 && specIx < spec.getSpec().size())
				result = spec.getSpec().get(specIx).getSpec();
			else
				result = null;
			return result;
		}

		/// <summary>
		/// Produces " ," repeated args times and then one space, for example 2 gives " , , ". Zero
		/// or negative gives " ".
		/// </summary>
		private static string mkCommas(int args)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			for (int i = 0; i < args; ++i)
			{
				sb.Append(" ");
				sb.Append(",");
			}
			sb.Append(" ");

			string result = sb.ToString();
			return result;
		}
	}
}
