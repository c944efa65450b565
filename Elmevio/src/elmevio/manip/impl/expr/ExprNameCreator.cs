/*
 * Turns an expression into a short base name, which ExprHelper then makes unique through
 * IdentGenerator. The public print for an expression kind is the entry point. A global kind is
 * unwrapped to its inner expression and named through a chain of kind tests. A local kind is named
 * from a fixed list of page and row functions, and the result is cut to at most twenty characters.
 * The helpers keep no state and return either fixed names or text taken from the expression, so
 * different expressions can share a name, such as "count" or "exists", and telling them apart is
 * left to the identifier step.
 */
namespace elmevio.manip.impl.expr
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using elmevio.manip.impl.err;
	using elmevio.odl.intf.types;
	using elmevio.odl.intf.types.datatypes;
	using elmevio.odl.intf.types.query;
	using elmevio.reportschema.document;
	using java.lang;
	
	/// <summary>
	/// Builds short readable base names for expressions from their kind, such as an aggregate, an
	/// operator or a page function; the names serve as the base for unique identifiers.
	/// </summary>
	public class ExprNameCreator
	{
		#region Constants
		
		// ValueExpr
		private const  String CONST_VALUE = "const";
		/// <summary>
		/// Domain names returned by printForEntity; FUN is also the name for user functions in
		/// printMultiExpr.
		/// </summary>
		private const  String LINK = "link";
		private const  String ENTITY = "entity";
		private const  String WHERE = "where";
		private const  String FUN = "fun";
		/// <summary>
		/// Prefix that printExprRef puts in front of the referenced name.
		/// </summary>
		private const  String EXPR_REF = "ref";
		
		// NewLocalExprKind
		private const  String FUNC_NAME_FOLIO = "folio";
		/// <summary>
		/// Fixed names for the local function kinds. For a wordy kind, ExprHelper generates an id
		/// from "wordy" and then uses that id as the base for the ids of its three inner
		/// references.
		/// </summary>
		private const  String FUNC_NAME_PAGE_NO = "page";
		private const  String FUNC_NAME_PAGES_COUNT = "pagesCount";
		private const  String FUNC_NAME_ROW_NO = "row";
		private const  String FUNC_NAME_ROWS_COUNT = "rowsCount";
		private const  String FUNC_NAME_WORDY = "wordy";
		private const  String FUNC_NAME_EVEN_ROW = "evenrow";
		private const  String FUNC_NAME_ODD_ROW = "oddrow";
		
		// Operators
		private const  String OP_NAME_NEG = "neg";
		/// <summary>
		/// NEG and NOT serve unary kinds in printUnary; the rest serve binary kinds, with EQ to NEQ
		/// reached through createCmpOper.
		/// </summary>
		private const  String OP_NAME_NOT = "not";
		private const  String OP_NAME_ADD = "add";
		private const  String OP_NAME_AND = "and";
		private const  String OP_NAME_MUL = "mul";
		private const  String OP_NAME_DIV = "div";
		private const  String OP_NAME_OR = "or";
		private const  String OP_NAME_SUB = "sub";
		private const  String OP_NAME_EQ = "eq";
		private const  String OP_NAME_GEQ = "geq";
		private const  String OP_NAME_GT = "gt";
		private const  String OP_NAME_LEQ = "leq";
		private const  String OP_NAME_LT = "lt";
		private const  String OP_NAME_NEQ = "neq";
		
		// Maximum name size
		private const  int MAX_NAME_SIZE = 20;
		#endregion
		
		
		/// <summary>
		/// Error expressions give an empty base name; unknown kinds throw an inconsistent-schema
		/// error.
		/// </summary>
		public static String print(ExprKind expr )
		{
			// Every branch below either assigns or throws, so this initial null never reaches the
			// cut from this method's own branches.
			String returnValue = null;
			// A global kind is unwrapped through two getExpr calls before its inner expression is
			// named.
			if (expr.isGlobal())
				returnValue = print(expr.asGlobal().getExpr().getExpr());
			else if (expr.isLocal())
				returnValue = print(expr.asLocal().getKind());
			else if (expr.isError())
				returnValue = "";
			else
				throw ManipErrors.inconsistentSchema();
			
			// The cut applies to every branch, including attribute keys and "ref" names that are
			// built from stored text.
			if (StringImpl.length(returnValue) > MAX_NAME_SIZE)
				returnValue = StringImpl.substring(returnValue, 0, MAX_NAME_SIZE);
			// Only the first twenty characters are kept, so a reference to a thirty-character name
			// gives "ref" plus 30 = 33 characters, cut to "ref" and the first 17 characters of the
			// name.
			return returnValue;
		}
		
		/// <summary>
		/// Each of the eight local function kinds maps to a fixed name of at most ten characters,
		/// so the cut in the caller leaves these names whole.
		/// </summary>
		private static String print(NewLocalExprKind expr )
		{
			String returnValue;
			if (expr.isFolioSum())
				returnValue = FUNC_NAME_FOLIO;
			else if (expr.isPageNr())
				returnValue = FUNC_NAME_PAGE_NO;
			else if (expr.isPagesCount())
				returnValue = FUNC_NAME_PAGES_COUNT;
			else if (expr.isRowNr())
				returnValue = FUNC_NAME_ROW_NO;
			else if (expr.isRowsCount())
				returnValue = FUNC_NAME_ROWS_COUNT;
			else if (expr.isWordy())
				returnValue = FUNC_NAME_WORDY;
			else if (expr.isEvenRow())
				returnValue = FUNC_NAME_EVEN_ROW;
			else if (expr.isOddRow())
				returnValue = FUNC_NAME_ODD_ROW;
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		/// <summary>
		/// Error values throw a wrong-data error, while any other unlisted kind throws an
		/// inconsistent-schema error.
		/// </summary>
		public static String print(ValueExpr expr )
		{
			String returnValue;
			// The tests run in order and the first matching kind decides the name; several kinds
			// map to the same name, so the name alone does not identify the kind.
			if (expr.isAggregation())
				returnValue = printAggregation(expr.asAggregation());
			else if (expr.isAttribute())
				returnValue = printAttribute(expr.asAttribute());
			else if (expr.isBinaryExpr())
				returnValue = printBinaryExpr(expr.asBinaryExpr());
			else if (expr.isCmpMany())
				returnValue = printCmpMany(expr.asCmpMany());
			else if (expr.isConstVal())
				returnValue = printConstVal(expr.asConstVal());
			else if (expr.isCount())
				returnValue = printCount(expr.asCount());
			else if (expr.isExists())
				returnValue = printExists(expr.asExists());
			else if (expr.isMultiExpr())
				returnValue = printMultiExpr(expr.asMultiExpr());
			else if (expr.isSpecialSql())
				returnValue = printSpecialSql(expr.asSpecialSql());
			else if (expr.isUnary())
				returnValue = printUnary(expr.asUnary());
			else if (expr.isValueRef())
				returnValue = printValueRef(expr.asValueRef());
			else if (expr.isParentheses())
				returnValue = print(expr.asParentheses());
			else if (expr.isExprRef())
				returnValue = printExprRef(expr.asExprRef());
			else if (expr.isError())
				throw ManipErrors.wrongData();
			else if (expr.isForExpr())
				returnValue = printForExpr(expr.asForExpr());
			else if (expr.isAggregationWithRef())
				returnValue = printAggregationWithRef(expr.asAggregationWithRef());
			else if (expr.isCmpManyWithRef())
				returnValue = printCmpManyWithRef(expr.asCmpManyWithRef());
			else if (expr.isExistsWithRef())
				returnValue = printExistsWithRef(expr.asExistsWithRef());
			else if (expr.isCountWithRef())
				returnValue = printCountWithRef(expr.asCountWithRef());
			else if (expr.isValueParam())
				returnValue = printValueParam(expr.asValueParam());
			else if (expr.isHierarchyExpr())
				returnValue = printHierarchyExpr(expr.asHierarchyExpr());
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		/// <summary>
		/// A hierarchy expression is named only by whether it is a path or a level; any other
		/// hierarchy kind throws an inconsistent-schema error.
		/// </summary>
		private static String printHierarchyExpr(HierarchyExpr expr )
		{
			HierarchyExprKind kind = expr.getKind();
			String hierExprStr;
			if (kind.isPath())
				hierExprStr = "path";
			else if (kind.isLevel())
				hierExprStr = "level";
			else
				throw ManipErrors.inconsistentSchema();
			return hierExprStr;
		}
		
		/// <summary>
		/// Every value parameter gets the base "param", so the parameter text never changes the
		/// name.
		/// </summary>
		private static String printValueParam(String param )
		{
			String returnValue = "param";
			return returnValue;
		}
		
		/// <summary>
		/// Shares "count" with printCount, so a count over a reference and a plain count get the
		/// same base name.
		/// </summary>
		private static String printCountWithRef(ForExprVal expr )
		{
			String returnValue = "count";
			return returnValue;
		}
		
		/// <summary>
		/// Shares "exists" with printExists, so both forms get the same base name.
		/// </summary>
		private static String printExistsWithRef(ForExprVal expr )
		{
			String returnValue = "exists";
			return returnValue;
		}
		
		/// <summary>
		/// Comparisons against many values have no name yet and throw a not-yet-implemented error,
		/// so callers asking for their name fail.
		/// </summary>
		private static String printCmpManyWithRef(CmpManyWithRefExpr expr )
		{
			throw ManipErrors.notYetImplemented();
		}
		
		/// <summary>
		/// Aggregations with a reference share their names with plain aggregations, so both give
		/// "avg", "max", "min" or "sum".
		/// </summary>
		private static String printAggregationWithRef(AggregationWithRefExpr expr )
		{
			String returnValue = createAggFunc(expr.getAggrFunc());
			return returnValue;
		}
		
		private static String printExprRef(String @string)
		{
			// The referenced name is appended to the prefix, so a reference to "total" gives
			// "reftotal".
			return new StringBuffer().append(EXPR_REF).append(@string).ToString();
		}
		
		/// <summary>
		/// Every value reference gets "valueref", whichever local environment entry it points to.
		/// </summary>
		private static String printValueRef(LocalEnvRef localRef )
		{
			String returnValue = "valueref";
			return returnValue;
		}
		
		/// <summary>
		/// Unary kinds map to fixed names, and casts drop the "to" part: a to-integer cast gives
		/// "int" and a to-decimal cast gives "decimal".
		/// </summary>
		private static String printUnary(UnaryValueExpr expr )
		{
			UnaryExprKind kind = expr.getKind();
			String unaryExprStr;
			if (kind.isDatePart())
				unaryExprStr = "datepart";
			else if (kind.isIsNull())
				unaryExprStr = "isnull";
			else if (kind.isNeg())
				unaryExprStr = OP_NAME_NEG;
			else if (kind.isNot())
				unaryExprStr = OP_NAME_NOT;
			else if (kind.isRound())
				unaryExprStr = "round";
			else if (kind.isStrLen())
				unaryExprStr = "strlen";
			else if (kind.isToDecimal())
				unaryExprStr = "decimal";
			else if (kind.isToInteger())
				unaryExprStr = "int";
			else if (kind.isToString())
				unaryExprStr = "string";
			else if (kind.isExtractDate())
				unaryExprStr = "extractdate";
			else if (kind.isExtractTime())
				unaryExprStr = "extracttime";
			else
				throw ManipErrors.inconsistentSchema();
			return unaryExprStr;
		}
		
		/// <summary>
		/// SQL fragments are named "sql" rather than by their text, so no SQL text enters the
		/// identifier.
		/// </summary>
		private static String printSpecialSql(String sql )
		{
			String returnValue = "sql";
			return returnValue;
		}
		
		/// <summary>
		/// The function form and the infix form of string concatenation both give "strcat", and a
		/// user function gives the shared "fun" name.
		/// </summary>
		private static String printMultiExpr(MultiValueExpr expr )
		{
			MultiExprKind kind = expr.getKind();
			String multiExprStr;
			if (kind.isSubstring())
				multiExprStr = "substr";
			else if (kind.isInList())
				multiExprStr = "in";
			else if (kind.isIfElse())
				multiExprStr = "if";
			else if (kind.isUserFunc())
				multiExprStr = FUN;
			else if (kind.isToday())
				multiExprStr = "today";
			else if (kind.isCreateDate())
				multiExprStr = "createdate";
			else if (kind.isCreateTime())
				multiExprStr = "createtime";
			else if (kind.isStrCat() || kind.isInfixStrCat())
				multiExprStr = "strcat";
			else
				throw ManipErrors.inconsistentSchema();
			return multiExprStr;
		}
		
		private static String printExists(ForExpr expr )
		{
			String returnValue = "exists";
			return returnValue;
		}
		
		/// <summary>
		/// A user-function domain shares the "fun" name with user functions in multi-value
		/// expressions.
		/// </summary>
		private static String printForEntity(ForEntity ent )
		{
			DomainExpr expr = ent.getDomain();
			String forEntityStr;
			if (expr.isLink())
				forEntityStr = LINK;
			else if (expr.isAll())
				forEntityStr = ENTITY;
			else if (expr.isWhere())
				forEntityStr = WHERE;
			else if (expr.isUserFunct())
				forEntityStr = FUN;
			else
				throw ManipErrors.inconsistentSchema();
			return forEntityStr;
		}
		
		private static String printCount(ForExpr expr )
		{
			String returnValue = "count";
			return returnValue;
		}
		
		/// <summary>
		/// Every constant is named "const", whatever its type or value.
		/// </summary>
		private static String printConstVal(TypedValue value )
		{
			return CONST_VALUE;
		}
		
		/// <summary>
		/// Same limit as the variant with a reference: this kind always throws.
		/// </summary>
		private static String printCmpMany(CmpManyExpr expr )
		{
			throw ManipErrors.notYetImplemented();
		}
		
		/// <summary>
		/// Only the kind decides the name; the operands are not looked at.
		/// </summary>
		private static String printBinaryExpr(BinaryValueExpr expr )
		{
			BinaryExprKind kind = expr.getKind();
			String binaryExprString = createBinaryFunc(kind);
			return binaryExprString;
		}
		
		/// <summary>
		/// A comparison is one binary kind among others and takes its name from createCmpOper, so
		/// an equality test gives "eq" rather than a name shared by all comparisons.
		/// </summary>
		private static String createBinaryFunc(BinaryExprKind kind )
		{
			String returnValue;
			if (kind.isAdd())
				returnValue = OP_NAME_ADD;
			else if (kind.isAnd())
				returnValue = OP_NAME_AND;
			else if (kind.isCmp())
				returnValue = createCmpOper(kind.asCmp());
			else if (kind.isDateAdd())
				returnValue = "dateadd";
			else if (kind.isDateDiff())
				returnValue = "datediff";
			else if (kind.isMul())
				returnValue = OP_NAME_MUL;
			else if (kind.isDiv())
				returnValue = OP_NAME_DIV;
			else if (kind.isNvl())
				returnValue = "nvl";
			else if (kind.isOr())
				returnValue = OP_NAME_OR;
			else if (kind.isStrPrefix())
				returnValue = "strprefix";
			else if (kind.isStrSuffix())
				returnValue = "strsuffix";
			else if (kind.isStrPos())
				returnValue = "strpos";
			else if (kind.isSub())
				returnValue = OP_NAME_SUB;
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		/// <summary>
		/// Six comparison operators map to their short names; any other comparison kind throws an
		/// inconsistent-schema error.
		/// </summary>
		private static String createCmpOper(CmpExprKind kind )
		{
			String returnValue;
			if (kind.isEq())
				returnValue = OP_NAME_EQ;
			else if (kind.isGeq())
				returnValue = OP_NAME_GEQ;
			else if (kind.isGt())
				returnValue = OP_NAME_GT;
			else if (kind.isLeq())
				returnValue = OP_NAME_LEQ;
			else if (kind.isLt())
				returnValue = OP_NAME_LT;
			else if (kind.isNeq())
				returnValue = OP_NAME_NEQ;
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		private static String printAttribute(AttrValueExpr expr )
		{
			// The attribute key is returned as it stands; print cuts it to the maximum name size
			// when it is reached through that method.
			String name = expr.getAttrRef().getKey();
			return name;
		}
		
		/// <summary>
		/// A plain aggregation and its with-reference form both go through createAggFunc, so only
		/// the aggregate function decides the name.
		/// </summary>
		private static String printAggregation(AggregationExpr expr )
		{
			AggrFunction aggrFunc = expr.getAggrFunc();
			return createAggFunc(aggrFunc);
		}
		
		/// <summary>
		/// Only average, maximum, minimum and sum are named; any other aggregate function throws an
		/// inconsistent-schema error.
		/// </summary>
		private static String createAggFunc(AggrFunction func )
		{
			String returnValue;
			if (func.isAvg())
				returnValue = "avg";
			else if (func.isMax())
				returnValue = "max";
			else if (func.isMin())
				returnValue = "min";
			else if (func.isSum())
				returnValue = "sum";
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		/// <summary>
		/// Public so callers can name a for-expression directly; the result is not cut to the
		/// maximum name size on this path.
		/// </summary>
		public static String printForExpr(ForExpr expr )
		{
			// Only an entity loop is named by looking further into the expression, at its domain.
			// A join gives the literal "DEPRECATED", group-by and iteration groups get fixed
			// names, and an error throws a wrong-data error rather than an inconsistent-schema
			// one.
			String returnValue;
			if (expr.isForEntity())
				returnValue = printForEntity(expr.asForEntity());
			else if (expr.isForJoin())
				returnValue = "DEPRECATED";
			else if (expr.isGroupBy())
				returnValue = printGroupByForExpr(expr.asGroupBy());
			else if (expr.isIterGroup())
				returnValue = "details";
			else if (expr.isError())
				throw ManipErrors.wrongData();
			else
				throw ManipErrors.inconsistentSchema();
			return returnValue;
		}
		
		/// <summary>
		/// Public like printForExpr and likewise not cut; every group-by gives "groupby".
		/// </summary>
		public static String printGroupByForExpr(GroupByExpr expr )
		{
			String groupByStr = "groupby";
			return groupByStr;
		}
		
		/// <summary>
		/// The class holds no state; every naming member is static.
		/// </summary>
		public ExprNameCreator()
		{
		}
		
		/// <returns> A clone of this object. </returns>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		
		[JavaFlags(4227073)]
		public override string ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
	}
}
