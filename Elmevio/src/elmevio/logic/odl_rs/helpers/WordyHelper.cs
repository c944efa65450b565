/*
 * Checks whether values and expressions can be treated as numbers. tryConvertToTruncAndFract
 * parses a decimal string, rounds it to two places, and splits it into a whole part and a
 * non-negative hundredths part. It succeeds only if both parts fit in a signed 64-bit long, which
 * tryConvert and checkIsLong test. checkNumericExpr and checkStringExpr first get the expression's
 * data type through tryResolveType, and a type that cannot be resolved gives false.
 */
using System;
using elmevio.odl;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using ocean.common;

namespace elmevio.logic.odl_rs.helpers {

///<remarks/>
[com.ms.vjsharp.cor.RegisteredJavaClass]
public class WordyHelper:System.Object {
	///<remarks/>
	[com.ms.vjsharp.cor.JavaFlags(4227073)]
	public override System.String ToString() {
		return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
	}

	/**
	 * @exception java.lang.CloneNotSupportedException
	 */	
	///<remarks/>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[com.ms.vjsharp.cor.JavaFlags(4227076)]
	public virtual System.Object MemberwiseClone() {
		System.Object o = com.ms.vjsharp.lang.ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	///<remarks/>
	public static System.Boolean tryConvertToTruncAndFract(System.String value)
	{
		// A null result means the string is not a parseable decimal.
		BigNum big = BigNum.tryParseDecimal(value);
		if (big == null)
		{
			return false;
		}
		// For "-3.25": the whole part is -3 and the fraction is -0.25. abs turns that into 0.25,
		// and multiplying by 100 gives 25.
		big = BigNum.round(big, 2);
		BigNum trunc = BigNum.truncate(big);
		big = BigNum.sub(big, trunc);
		// Without abs, a negative input would give a negative hundredths part.
		big = abs(big);
		big = BigNum.mul(big, BigNum.fromInt(100));
		java.lang.Long trunc2 = tryConvert(trunc);
		if (trunc2 == null)
		{
			return false;
		}
		java.lang.Long fract = tryConvert(big);
		if (fract == null)
		{
			return false;
		}
		return true;
	}

	///<remarks/>
	private static java.lang.Long tryConvert(BigNum big)
	{
		if (!checkIsLong(big))
		{
			return null;
		}
		return new java.lang.Long(big.toLong());
	}

	///<remarks/>
	private static System.Boolean checkIsLong(BigNum big)
	{
		// Both bounds are inclusive. Checking them before toLong keeps out-of-range values from
		// being converted.
		if (BigNum.cmp(big, BigNum.fromLong(long.MaxValue)) > 0)
		{
			return false;
		}
		if (BigNum.cmp(big, BigNum.fromLong(long.MinValue)) < 0)
		{
			return false;
		}
		return true;
	}

	///<remarks/>
	private static BigNum abs(BigNum big)
	{
		if (BigNum.cmp(big, BigNum.fromInt(0)) >= 0)
		{
			return big;
		}
		else
		{
			return BigNum.neg(big);
		}
	}

	///<remarks/>
	public static System.Boolean checkNumericExpr(ExtendedEnv eenv, ValueExpr expr, ERSchema schema)
	{
		DataType type = tryResolveType(eenv, expr, schema);
		if (type == null)
		{
			return false;
		}
		// Integer and decimal types count as numeric. Boolean, string, datetime and error types
		// give false, and any other type throws.
		if (type.isInteger())
		{
			return true;
		}
		if (type.isBoolean())
		{
		}
		else if (type.isDecimal())
		{
			return true;
		}
		else if (type.isString())
		{
		}
		else if (type.isDatetime())
		{
		}
		else
		{
			if (type.isError())
			{
			}
			else
			{
				throw Err.errM(type);
			}
		}
		return false;
	}

	///<remarks/>
	public static System.Boolean checkStringExpr(ExtendedEnv eenv, ValueExpr expr, ERSchema schema)
	{
		DataType type = tryResolveType(eenv, expr, schema);
		if (type == null)
		{
			return false;
		}
		// The type is compared with eq against a new string type rather than tested with isString.
		return type.eq(DataType.createString());
	}

	///<remarks/>
	public static DataType tryResolveType(ExtendedEnv env, ValueExpr expr, ERSchema schema)
	{
		// The environment's named expressions are inlined first, so the type is resolved from
		// their definitions. A null from resolution means the type is unknown.
		ValueExpr inlined = ExprInliner.inline(env.getEnv(), expr, env.getExprs(), schema);
		DataType type = ODLFactory.create().tryResolveType(inlined, env.getEnv(), schema);
		return type;
	}

}
}
