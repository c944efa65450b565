/*
 * Walks an environment stack from a given position toward its root, collecting link paths, and
 * classifies environment items. Each item whose predecessor is a link expression adds that link's
 * path. The walk then moves to the stack position that the link's local reference points at. It
 * stops at an item with no predecessor or at a parameter reference.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.manip.impl.common.helpers
{
	public class TailHelper
	{
		public static LinkPath getRootPath(EnvStack stack, int idx)
		{
			LinkPath ret = LinkPath.EMPTY;
			while(true)
			{
				RootSearchRes res = tryGetNextRef(stack, idx);
				if(res == null)
				{
					break;
				}
				// Each new segment is prepended, so the path found first ends up last.
				ret = res.getNextPath().concat(ret);
				if(res.tryGetNextStackPos() != null)
				{
					idx = res.tryGetNextStackPos().intValue();
				}
				else
				{
					break;
				}
			}
			return ret;
		}

		/// <returns>Id do nastêpnego elementu lub NULL jesli wartosa jest z costans context</returns>
		private static RootSearchRes tryGetNextRef(EnvStack stack, int idx)
		{
			EnvStackItem envStackItem = stack.get(idx);
			PrevElem prevElem = envStackItem.getPrevElem();

			if(prevElem.isLinkExpr())
			{
				LinkExpr linkExpr = prevElem.asLinkExpr();
				java.lang.Integer nextPos = tryGetNextPos(linkExpr.getEnvRef().getRef(), idx);
				return RootSearchRes.create(linkExpr.getLinkPath(), nextPos);
			}
			else if(prevElem.isNone())
			{
				return null;
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		private static java.lang.Integer tryGetNextPos(EnvRefKind kind, int prevIdx)
		{
			if(kind.isParam())
			{
				return null;
			}
			else if(kind.isLocal())
			{
				// Local indexes are relative to the current position. For example, stack index 2
				// seen from position 5 leads to position 8.
				return new java.lang.Integer(kind.asLocal().getStackIx() + prevIdx + 1);
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static EntityRefOption getEntity(EnvItem item)
		{
			if(item.isEntity())
			{
				return item.asEntity().getEntity();
			}
			else if(item.isValue())
			{
				return item.asValue().getDetailType();
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static DataType tryGetValueType(EnvItem item)
		{
			if(item.isEntity())
			{
				return null;
			}
			else if(item.isValue())
			{
				return item.asValue().getType();
			}
			else 
			{
				throw ManipErrors.inconsistentSchema();
			}
		}
	}
}
