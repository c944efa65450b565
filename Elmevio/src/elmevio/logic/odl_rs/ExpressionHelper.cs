/*
 * Prepares report schemas for expression analysis. extractExprDict builds the starting query
 * environment from the report's parameters, then walks the report content against the ER schema,
 * letting an ExpressionExtractor gather expressions into an ExprDict. tryResolveType substitutes
 * an extended environment's named expressions before asking the ODL factory for a type.
 */
using ocean.common;
using elmevio.odl;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.logic.odl_rs.helpers;

namespace elmevio.logic.odl_rs{
	public class ExpressionHelper
	{
		public static ExprDict extractExprDict (ReportSchema rs, ERSchema schema)
		{
			ContentWalker walker = new ContentWalker(schema);
			ExpressionExtractor visitor = new ExpressionExtractor();
			QueryEnv env = extractInitEnv(rs);
			walker.walk(env, rs, visitor);
			
			ExprDict result = visitor.getResult();
			return result;
		}
		
		public static QueryEnv extractInitEnv (ReportSchema rs)
		{
			// The environment starts with an empty stack; entity parameters are reduced to
			// references, while value parameters are passed as they stand.
			QueryEnv result = QueryEnv.create(EnvStack.EMPTY, extractRSQueryParams(rs.getEntityParams()), rs.getValueParams());
			return result;
		}
		
		private static RSQueryParams extractRSQueryParams (RSEntityParams @params)
		{
			RSEntityParams.Entry[] entries = @params.getAll();
			RSQueryParams result = RSQueryParams.EMPTY;
			RSEntityParams.Entry entry;
			
			for (int i = 0; i < entries.Length; i++)
			{
				entry = entries[i];
				Err.errN(entry);
				// Only each entity parameter's reference is kept, stored under its key in array
				// order.
				result = result.put(entry.key, entry.value.getRef());
			}
			
			return result;
		}
		
		public static DataType tryResolveType (ExtendedEnv env, ValueExpr expr, ERSchema schema)
		{
			// Named expressions are inlined first, so the type is resolved on the expanded
			// expression.
			ValueExpr oe = ExprInliner.inline(env.getEnv(), expr, env.getExprs(), schema);
			
			DataType type = ODLFactory.create().tryResolveType(oe, env.getEnv(), schema);
			return type;
		}
	}
}
