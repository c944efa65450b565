using System;
using java.lang;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.err;

namespace elmevio.odl_sql.sql.types
{
	/**
	@odl.ignore_doxygen
	@navassoc - - - Predicate
	@navassoc - - - ColumnExpr
	@navassoc - - - ScalarFunction
	@navassoc - - - SqlConstant
	@navassoc - - - ScalarQuery
	@navassoc - - - CastExpr
	@navassoc - - - ConvertExpr
	@navassoc - - - SqlBinaryOpExpr
	@navassoc - - - SqlUnaryOpExpr
	@navassoc - - - CaseSimpleExpr
	@navassoc - - - CaseSearchedExpr
	@navassoc - - - SqlPathExpr
	*/
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SqlExpr:schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Mixed into the hash when there is no payload, and substituted for a computed hash of
		/// zero.
		/// </summary>
		private const int TYPE_HASH = -309596989;

		/// <summary>
		/// Filled lazily by GetHashCode; 0 marks a hash that is not yet computed.
		/// </summary>
		private int hash = 0;

		/// <summary>
		/// The level kind has no payload, so one shared instance with variant 14 serves every
		/// createLevel call and its value stays null.
		/// </summary>
		private static readonly SqlExpr CONST_LEVEL = new SqlExpr(14);

		// { constant, hash of typename }
		// Invariant: value instanceof class(getType())
		private readonly int variant;

		/// <summary>
		/// Payload of the current kind; it is null only for level.
		/// </summary>
		private readonly Object value;

		private SqlExpr(int variant)
		{
			this.variant = variant;
			value = null;
		}

		private SqlExpr(int variant, Object value)
		{
			// Only level may have a null value, and every other factory goes through this check,
			// so createParam(null), for example, is rejected here.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}

		public static SqlExpr createConstant(elmevio.odl_sql.sql.types.SqlConstant value)
		{
			SqlExpr @this = new SqlExpr(0, value);
			return @this;
		}

		public static SqlExpr createColumn(elmevio.odl_sql.sql.types.ColumnExpr value)
		{
			SqlExpr @this = new SqlExpr(1, value);
			return @this;
		}

		/// <summary>
		/// Parameters are held as a bare String under variant 2; ToString shows them as
		/// param(name), and hashing goes through StringImpl.hashCode.
		/// </summary>
		public static SqlExpr createParam(String value)
		{
			SqlExpr @this = new SqlExpr(2, value);
			return @this;
		}

		public static SqlExpr createScalarFunc(elmevio.odl_sql.sql.types.ScalarFunction value)
		{
			SqlExpr @this = new SqlExpr(3, value);
			return @this;
		}

		public static SqlExpr createCast(elmevio.odl_sql.sql.types.CastExpr value)
		{
			SqlExpr @this = new SqlExpr(4, value);
			return @this;
		}

		public static SqlExpr createConvert(elmevio.odl_sql.sql.types.ConvertExpr value)
		{
			SqlExpr @this = new SqlExpr(5, value);
			return @this;
		}

		public static SqlExpr createScalarSubquery(elmevio.odl_sql.sql.types.ScalarQuery value)
		{
			SqlExpr @this = new SqlExpr(6, value);
			return @this;
		}

		public static SqlExpr createUnaryExpr(elmevio.odl_sql.sql.types.SqlUnaryOpExpr value)
		{
			SqlExpr @this = new SqlExpr(7, value);
			return @this;
		}

		public static SqlExpr createBinaryExpr(elmevio.odl_sql.sql.types.SqlBinaryOpExpr value)
		{
			SqlExpr @this = new SqlExpr(8, value);
			return @this;
		}

		public static SqlExpr createPredicate(elmevio.odl_sql.sql.types.Predicate value)
		{
			SqlExpr @this = new SqlExpr(9, value);
			return @this;
		}

		public static SqlExpr createCaseSimple(elmevio.odl_sql.sql.types.CaseSimpleExpr value)
		{
			SqlExpr @this = new SqlExpr(10, value);
			return @this;
		}

		public static SqlExpr createCaseSearched(elmevio.odl_sql.sql.types.CaseSearchedExpr value)
		{
			SqlExpr @this = new SqlExpr(11, value);
			return @this;
		}

		/// <summary>
		/// Keywords have the same String payload as parameters, and only the tag (12 versus 2)
		/// tells them apart, so eq treats createKeyword(s) and createParam(s) as different.
		/// </summary>
		public static SqlExpr createKeyword(String value)
		{
			SqlExpr @this = new SqlExpr(12, value);
			return @this;
		}

		/// <summary>
		/// Wraps another SqlExpr, so expressions can nest: ToString, eq and GetHashCode on a prior
		/// expression recurse into the inner expression through its own ToString, Equals and
		/// GetHashCode.
		/// </summary>
		public static SqlExpr createPrior(elmevio.odl_sql.sql.types.SqlExpr value)
		{
			SqlExpr @this = new SqlExpr(13, value);
			return @this;
		}

		public static SqlExpr createLevel()
		{
			SqlExpr @this = SqlExpr.CONST_LEVEL;
			return @this;
		}

		public static SqlExpr createPath(elmevio.odl_sql.sql.types.SqlPathExpr value)
		{
			SqlExpr @this = new SqlExpr(15, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure Column
		*/
		public static SqlExpr mkColumn(String name, String tableAliasOrNull)
		{
			// Builds the ColumnExpr from its parts, then tags it 1 exactly as createColumn does,
			// so both routes give equal expressions whenever the built payloads are equal.
			elmevio.odl_sql.sql.types.ColumnExpr value = elmevio.odl_sql.sql.types.ColumnExpr.create(name, tableAliasOrNull);
			SqlExpr @this = new SqlExpr(1, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure ScalarFunc
		*/
		public static SqlExpr mkScalarFunc(String name, elmevio.odl_sql.sql.types.SqlExprs args)
		{
			elmevio.odl_sql.sql.types.ScalarFunction value = elmevio.odl_sql.sql.types.ScalarFunction.create(name, args);
			SqlExpr @this = new SqlExpr(3, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure Cast
		*/
		public static SqlExpr mkCast(elmevio.odl_sql.sql.types.SqlExpr expr, String dataType)
		{
			elmevio.odl_sql.sql.types.CastExpr value = elmevio.odl_sql.sql.types.CastExpr.create(expr, dataType);
			SqlExpr @this = new SqlExpr(4, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure Convert
		*/
		public static SqlExpr mkConvert(elmevio.odl_sql.sql.types.SqlExpr expr, String dataType, String extraParam)
		{
			elmevio.odl_sql.sql.types.ConvertExpr value = elmevio.odl_sql.sql.types.ConvertExpr.create(expr, dataType, extraParam);
			SqlExpr @this = new SqlExpr(5, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure ScalarSubquery
		*/
		public static SqlExpr mkScalarSubquery(elmevio.odl_sql.sql.types.QueryExpr queryExpr)
		{
			elmevio.odl_sql.sql.types.ScalarQuery value = elmevio.odl_sql.sql.types.ScalarQuery.create(queryExpr);
			SqlExpr @this = new SqlExpr(6, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure UnaryExpr
		*/
		public static SqlExpr mkUnaryExpr(elmevio.odl_sql.sql.types.SqlExpr expr, elmevio.odl_sql.sql.types.SqlUnaryOp op)
		{
			elmevio.odl_sql.sql.types.SqlUnaryOpExpr value = elmevio.odl_sql.sql.types.SqlUnaryOpExpr.create(expr, op);
			SqlExpr @this = new SqlExpr(7, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure BinaryExpr
		*/
		public static SqlExpr mkBinaryExpr(elmevio.odl_sql.sql.types.SqlExpr expr1, elmevio.odl_sql.sql.types.SqlExpr expr2, elmevio.odl_sql.sql.types.SqlBinaryOp op)
		{
			elmevio.odl_sql.sql.types.SqlBinaryOpExpr value = elmevio.odl_sql.sql.types.SqlBinaryOpExpr.create(expr1, expr2, op);
			SqlExpr @this = new SqlExpr(8, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure CaseSimple
		*/
		public static SqlExpr mkCaseSimple(elmevio.odl_sql.sql.types.SqlExpr input, elmevio.odl_sql.sql.types.CaseSimpleRules rules, elmevio.odl_sql.sql.types.SqlExpr elseResultOrNull)
		{
			elmevio.odl_sql.sql.types.CaseSimpleExpr value = elmevio.odl_sql.sql.types.CaseSimpleExpr.create(input, rules, elseResultOrNull);
			SqlExpr @this = new SqlExpr(10, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure CaseSearched
		*/
		public static SqlExpr mkCaseSearched(elmevio.odl_sql.sql.types.CaseSearchedRules rules, elmevio.odl_sql.sql.types.SqlExpr elseResultOrNull)
		{
			elmevio.odl_sql.sql.types.CaseSearchedExpr value = elmevio.odl_sql.sql.types.CaseSearchedExpr.create(rules, elseResultOrNull);
			SqlExpr @this = new SqlExpr(11, value);
			return @this;
		}

		/*
			@odl.derived_constructor
			@odl.configure Path
		*/
		public static SqlExpr mkPath(elmevio.odl_sql.sql.types.SqlExpr expr, String sep)
		{
			elmevio.odl_sql.sql.types.SqlPathExpr value = elmevio.odl_sql.sql.types.SqlPathExpr.create(expr, sep);
			SqlExpr @this = new SqlExpr(15, value);
			return @this;
		}

		public virtual bool isConstant()
		{

			return variant==0;
		}

		public virtual elmevio.odl_sql.sql.types.SqlConstant asConstant()
		{
			// Each as* accessor checks its tag before it casts, so calling the wrong one fails the
			// ensure check instead of reaching the cast; callers test with the matching is* first.
			SchemaException.ensure(isConstant());
			   return (elmevio.odl_sql.sql.types.SqlConstant)value;
		}

		public virtual bool isColumn()
		{
			return variant==1;
		}

		public virtual elmevio.odl_sql.sql.types.ColumnExpr asColumn()
		{
			SchemaException.ensure(isColumn());
			   return (elmevio.odl_sql.sql.types.ColumnExpr)value;
		}

		public virtual bool isParam()
		{

			return variant==2;
		}

		public virtual String asParam()
		{
			SchemaException.ensure(isParam());
			   return (String)value;
		}

		public virtual bool isScalarFunc()
		{
			return variant==3;
		}

		public virtual elmevio.odl_sql.sql.types.ScalarFunction asScalarFunc()
		{
			SchemaException.ensure(isScalarFunc());
			   return (elmevio.odl_sql.sql.types.ScalarFunction)value;
		}

		public virtual bool isCast()
		{

			return variant==4;
		}

		public virtual elmevio.odl_sql.sql.types.CastExpr asCast()
		{
			SchemaException.ensure(isCast());
			   return (elmevio.odl_sql.sql.types.CastExpr)value;
		}

		public virtual bool isConvert()
		{
			return variant==5;
		}

		public virtual elmevio.odl_sql.sql.types.ConvertExpr asConvert()
		{
			SchemaException.ensure(isConvert());
			   return (elmevio.odl_sql.sql.types.ConvertExpr)value;
		}

		public virtual bool isScalarSubquery()
		{

			return variant==6;
		}

		public virtual elmevio.odl_sql.sql.types.ScalarQuery asScalarSubquery()
		{
			SchemaException.ensure(isScalarSubquery());
			   return (elmevio.odl_sql.sql.types.ScalarQuery)value;
		}

		public virtual bool isUnaryExpr()
		{

			return variant==7;
		}

		public virtual elmevio.odl_sql.sql.types.SqlUnaryOpExpr asUnaryExpr()
		{
			SchemaException.ensure(isUnaryExpr());
			   return (elmevio.odl_sql.sql.types.SqlUnaryOpExpr)value;
		}

		public virtual bool isBinaryExpr()
		{

			return variant==8;
		}

		public virtual elmevio.odl_sql.sql.types.SqlBinaryOpExpr asBinaryExpr()
		{
			SchemaException.ensure(isBinaryExpr());
			   return (elmevio.odl_sql.sql.types.SqlBinaryOpExpr)value;
		}

		public virtual bool isPredicate()
		{

			return variant==9;
		}

		public virtual elmevio.odl_sql.sql.types.Predicate asPredicate()
		{
			SchemaException.ensure(isPredicate());
			   return (elmevio.odl_sql.sql.types.Predicate)value;
		}

		public virtual bool isCaseSimple()
		{

			return variant==10;
		}

		public virtual elmevio.odl_sql.sql.types.CaseSimpleExpr asCaseSimple()
		{
			SchemaException.ensure(isCaseSimple());
			   return (elmevio.odl_sql.sql.types.CaseSimpleExpr)value;
		}

		public virtual bool isCaseSearched()
		{

			return variant==11;
		}

		public virtual elmevio.odl_sql.sql.types.CaseSearchedExpr asCaseSearched()
		{
			SchemaException.ensure(isCaseSearched());
			   return (elmevio.odl_sql.sql.types.CaseSearchedExpr)value;
		}

		public virtual bool isKeyword()
		{
			return variant==12;
		}

		public virtual String asKeyword()
		{
			SchemaException.ensure(isKeyword());
			   return (String)value;
		}

		public virtual bool isPrior()
		{

			return variant==13;
		}

		public virtual elmevio.odl_sql.sql.types.SqlExpr asPrior()
		{
			SchemaException.ensure(isPrior());
			   return (elmevio.odl_sql.sql.types.SqlExpr)value;
		}

		/// <summary>
		/// Level has no payload, so there is no asLevel; the tag alone carries the meaning.
		/// </summary>
		public virtual bool isLevel()
		{
			return variant==14;
		}

		public virtual bool isPath()
		{

			return variant==15;
		}

		public virtual elmevio.odl_sql.sql.types.SqlPathExpr asPath()
		{
			SchemaException.ensure(isPath());
			   return (elmevio.odl_sql.sql.types.SqlPathExpr)value;
		}

		/// <summary>
		/// Walks the same chain of tag tests as the other members, with empty branches; only a tag
		/// outside 0 to 15 has any effect, throwing the error returned by ocean.common.Err.errM.
		/// </summary>
		public virtual void  match()
		{
			if (isConstant())
			{
			}
			else if (isColumn())
			{
			}
			else if (isParam())
			{
			}
			else if (isScalarFunc())
			{
			}
			else if (isCast())
			{
			}
			else if (isConvert())
			{
			}
			else if (isScalarSubquery())
			{
			}
			else if (isUnaryExpr())
			{
			}
			else if (isBinaryExpr())
			{
			}
			else if (isPredicate())
			{
			}
			else if (isCaseSimple())
			{
			}
			else if (isCaseSearched())
			{
			}
			else if (isKeyword())
			{
			}
			else if (isPrior())
			{
			}
			else if (isLevel())
			{
			}
			else if (isPath())
			{
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Like match, but each branch also fetches the payload through its as* accessor, which
		/// checks the tag again; level has nothing to fetch.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isConstant())
			{
				elmevio.odl_sql.sql.types.SqlConstant constant = asConstant();
			}
			else if (isColumn())
			{
				elmevio.odl_sql.sql.types.ColumnExpr column = asColumn();
			}
			else if (isParam())
			{
				String param = asParam();
			}
			else if (isScalarFunc())
			{
				elmevio.odl_sql.sql.types.ScalarFunction scalarFunc = asScalarFunc();
			}
			else if (isCast())
			{
				elmevio.odl_sql.sql.types.CastExpr cast = asCast();
			}
			else if (isConvert())
			{
				elmevio.odl_sql.sql.types.ConvertExpr convert = asConvert();
			}
			else if (isScalarSubquery())
			{
				elmevio.odl_sql.sql.types.ScalarQuery scalarSubquery = asScalarSubquery();
			}
			else if (isUnaryExpr())
			{
				elmevio.odl_sql.sql.types.SqlUnaryOpExpr unaryExpr = asUnaryExpr();
			}
			else if (isBinaryExpr())
			{
				elmevio.odl_sql.sql.types.SqlBinaryOpExpr binaryExpr = asBinaryExpr();
			}
			else if (isPredicate())
			{
				elmevio.odl_sql.sql.types.Predicate predicate = asPredicate();
			}
			else if (isCaseSimple())
			{
				elmevio.odl_sql.sql.types.CaseSimpleExpr caseSimple = asCaseSimple();
			}
			else if (isCaseSearched())
			{
				elmevio.odl_sql.sql.types.CaseSearchedExpr caseSearched = asCaseSearched();
			}
			else if (isKeyword())
			{
				String keyword = asKeyword();
			}
			else if (isPrior())
			{
				elmevio.odl_sql.sql.types.SqlExpr prior = asPrior();
			}
			else if (isLevel())
			{
			}
			else if (isPath())
			{
				elmevio.odl_sql.sql.types.SqlPathExpr path = asPath();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}

		/// <summary>
		/// Renders kind(payload) using the payload's own ToString: createParam("p") gives param(p),
		/// createPrior(createLevel()) gives prior(level), and level alone prints level.
		/// </summary>
		public override String ToString()
		{
			String result;
			if (isConstant())
			{
				result = "constant(" + asConstant() + ")";
			}
			else if (isColumn())
			{
				result = "column(" + asColumn() + ")";
			}
			else if (isParam())
			{
				result = "param(" + asParam() + ")";
			}
			else if (isScalarFunc())
			{
				result = "scalarFunc(" + asScalarFunc() + ")";
			}
			else if (isCast())
			{
				result = "cast(" + asCast() + ")";
			}
			else if (isConvert())
			{
				result = "convert(" + asConvert() + ")";
			}
			else if (isScalarSubquery())
			{
				result = "scalarSubquery(" + asScalarSubquery() + ")";
			}
			else if (isUnaryExpr())
			{
				result = "unaryExpr(" + asUnaryExpr() + ")";
			}
			else if (isBinaryExpr())
			{
				result = "binaryExpr(" + asBinaryExpr() + ")";
			}
			else if (isPredicate())
			{
				result = "predicate(" + asPredicate() + ")";
			}
			else if (isCaseSimple())
			{
				result = "caseSimple(" + asCaseSimple() + ")";
			}
			else if (isCaseSearched())
			{
				result = "caseSearched(" + asCaseSearched() + ")";
			}
			else if (isKeyword())
			{
				result = "keyword(" + asKeyword() + ")";
			}
			else if (isPrior())
			{
				result = "prior(" + asPrior() + ")";
			}
			else if (isLevel())
			{
				result = "level";
			}
			else if (isPath())
			{
				result = "path(" + asPath() + ")";
			}
			else
			{
				// Reached only for a tag that none of the branches knows.
				throw SchemaException.err();
			}
			return result;
		}

		public virtual bool eq(SqlExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this==obj)
			{
				result = true;
			}
			else
			{
				// Two expressions are equal when their tags match and their payloads are both null
				// or Equals each other. Two createParam("x") calls give distinct objects that are
				// still equal, while every level instance is the same reference and is settled by
				// the identity test.
				result = true && variant==obj.variant && (value == null && obj.value == null || value != null && obj.value != null && value.Equals(obj.value));
			}
			return result;
		}

		public override bool Equals(Object obj)
		{

			// Rejects arguments that are not SqlExpr, null included, before calling eq, so the
			// null branch in eq is reached only by direct callers.
			return (obj is SqlExpr) && eq((SqlExpr) obj);
		}

		public override int GetHashCode()
		{
			// Computed once and cached, which holds because the tag and the payload reference
			// never change after construction.
			if (hash==0)
			{
				// Worked numbers: level (14) gives 14*(14-79)+1601 = 691, then an XOR with
				// TYPE_HASH because it has no payload; param (2) gives 2*(2-79)+1601 = 1447, then
				// an XOR with the string's hash.
				hash = variant*(variant - 79) + 1601;
				if (value != null)
				{
					Object o = value;
					hash ^= (o is String?StringImpl.hashCode((String) o):((Object) o).GetHashCode());
				}
				else
					hash ^= TYPE_HASH;
				// A result of 0 is replaced by TYPE_HASH, because 0 is the marker for a hash not
				// yet computed and would otherwise force recomputation on every call.
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			// The copy returned comes from base.MemberwiseClone, a shallow copy that shares the
			// payload and carries over any cached hash.
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
