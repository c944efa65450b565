/*
 * Static entry point for filter work that forwards each call to a specialised class:
 * FilterExprParser turns a filter into a ValueExpr, and FilterExprBuilder and FilterExprHelper go
 * the other way. FilterAvailableFieldsConverter lists the fields that can be filtered. It holds no
 * state.
 */
using System;
using com.ms.vjsharp.lang;
using FilterExpr = elmevio.logic.intf.types.FilterExpr;
using FilterAvailableFields = elmevio.logic.intf.types.FilterAvailableFields;
using BaseRefContentExprs = elmevio.manip.intf.types.BaseRefContentExprs;
using ValueExpr = elmevio.odl.intf.types.query.ValueExpr;
using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
using QueryEnv = elmevio.odl.intf.types.query.QueryEnv;
using ExprDict = elmevio.odl.intf.types.query.ExprDict;
using BasicFilterField = elmevio.logic.intf.types.BasicFilterField;
using ValueRefExpr = elmevio.logic.intf.types.ValueRefExpr;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.query;
namespace elmevio.logic.impl.filter
{
	using elmevio.reportschema.document;
	public class FilterHelper : System.Object
	{		
		public static ValueExpr convertFilterExpr(FilterExpr filter)
		{
			var result = FilterExprParser.parse(filter);
			return result;
		}	
		
		/// <summary>
		/// Unpacks the ExtendedEnv into its query environment and expression dictionary.
		/// FilterExprBuilder takes the schema first and the full expression last.
		/// </summary>
		public static FilterExpr extractValueExprForFilter(ValueExpr fullExpr, ERSchema er, ExtendedEnv env)
		{
			var result = FilterExprBuilder.extractValueExprForFilter(er, env.getEnv(), env.getExprs(), fullExpr);
			return result;
		}
		
		
		/// <summary>
		/// Passes the ExtendedEnv on whole, unlike extractValueExprForFilter.
		/// </summary>
		public static FilterAvailableFields getAvailableFilterFields(BaseRefContentExprs contextExprs, ExtendedEnv env, ERSchema er)
		{
			var result = FilterAvailableFieldsConverter.getAvailableFilterFields(contextExprs, env, er);
			return result;
		}
		
		public static BasicFilterField tryExtractBasicFilter(ValueExpr expr, ERSchema er, QueryEnv env, ExprDict dict)
		{
			var result = FilterExprBuilder.tryExtractBasicFilter(expr, er, env, dict);
			return result;
		}
		
		/// <summary>
		/// Forwards to FilterExprHelper.tryAsValueRefExpr with the same argument order.
		/// </summary>
		public static ValueRefExpr tryCreateValueRefExpr(VarRef @ref, ExtendedEnv env, ERSchema er)
		{
			var result = FilterExprHelper.tryAsValueRefExpr(@ref, env, er);
			return result;
		}
		
		public FilterHelper()
		{
		}
		/// <summary>
		/// Calls ObjectImpl.clone for its effect, then returns the base shallow copy.
		/// </summary>
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}
