/*
 * Strips from a query tree every iteration whose for-expression is an error. It recurses through
 * each kept iteration's node, and the kept iterations stay in their original order. Dropping an
 * error iteration also drops its whole child node.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.odl.impl.utils
{
	public class QueryErrorPreprocessor
	{
		public static RSQuery process(RSQuery query)
		{
			RSQuery result = query.setRoot(process(query.getRoot()));
			return result;
		}

		private static RSQueryNode process(RSQueryNode node)
		{
			RSQueryNode result = node.setIters(process(node.getIters()));
			return result;
		}

		private static QueryIters process(QueryIters iters)
		{
			QueryIters resultIters = QueryIters.EMPTY;

			for(int i = 0; i < iters.size(); i++)
			{
				QueryIter queryIter = iters.get(i);
				if (!isError(queryIter.getExpr().getIter()))
				{
					queryIter = queryIter.setNode(process(queryIter.getNode()));
					resultIters = resultIters.add(queryIter);
				}
			}

			return resultIters;
		}
		
		private static bool isError(ForExpr iter)
		{
			bool isError;
			// The five recognised ForExpr variants are listed here; any other variant throws.
			if (iter.isForEntity())
				isError = false;
			else if (iter.isForJoin())
				isError = false;
			else if (iter.isGroupBy())
				isError = false;
			else if (iter.isIterGroup())
				isError = false;
			else if (iter.isError())
				isError = true;
			else
				throw Err.errM(iter);

			return isError;
		}
	}
}
