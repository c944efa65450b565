/*
 * Navigates the parsed node tree by routes, which are lists of child indexes starting at the root
 * array. The parent lookup walks every step but the last and returns the last tag passed through,
 * together with the shortened route. The adjacent-tag lookup builds on it: it scans the parent's
 * children backwards from the node's position for the nearest earlier tag, then joins the parent's
 * route with that child's index.
 */
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.types;
using ocean.common;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class NodeArrayHelper
	{
		public static TagWithRoute tryFindingParentTag(NodeArray fullTree, NodeRoute nodeRoute)
		{
			Tag parentTag = tryFindingParentTagExceptRoute(fullTree, nodeRoute);
			TagWithRoute returnTagWithRoute;

			// Null when the route crosses a remark or text node or has at most one step, so
			// top-level nodes get no parent tag.
			if (parentTag == null)
			{
				returnTagWithRoute = null;
			}
			else if (nodeRoute.size() < 2)
			{
				returnTagWithRoute = null;
			}
			else
			{
				NodeRoute parentTagNodeRoute = nodeRoute.remove(nodeRoute.size() - 1);
				returnTagWithRoute = TagWithRoute.create(parentTag, parentTagNodeRoute);
			}
			
			return returnTagWithRoute;
		}

		private static Tag tryFindingParentTagExceptRoute(NodeArray fullTree, NodeRoute nodeRoute)
		{
			NodeArray curTree = fullTree;
			Tag fetchedTag = null;
			
			for (int curRoutePos = 0; curRoutePos < nodeRoute.size() - 1; curRoutePos++)
			{
				int nodePos = nodeRoute.get(curRoutePos);
				Node node = curTree.get(nodePos);
				if (node.isRemark())
				{
					return(null);
				}
				else if (node.isText())
				{
					return(null);
				}
				else if (node.isTag())
				{
					fetchedTag = node.asTag();
					curTree = fetchedTag.getChildren();
				}
				else
				{
					throw Err.errM(node);
				}
			}

			return(fetchedTag);
		}

				
		public static TagWithRoute tryFindingAdjacentTag(NodeArray fullTree, NodeRoute nodeRoute)
		{
			TagWithRoute parentTagWithRoute = tryFindingParentTag(fullTree, nodeRoute);
			TagWithRoute adjTagWithRoute;
			
			if (parentTagWithRoute == null)
			{
				adjTagWithRoute = null;
			}
			else
			{
				Tag parentTag = parentTagWithRoute.getTag();
				NodeRoute parentNodeRoute = parentTagWithRoute.getRoute();

				if (nodeRoute.size() == 0)
				{
					adjTagWithRoute = null;
				}
				else
				{
					int lastStep = nodeRoute.get(nodeRoute.size() - 1);
					// lastStep is the node's index among its parent's children. For route [1,4],
					// where child 3 is a text node and child 2 is a tag, the result route is
					// [1,2].
					TagWithRoute siblingTagWithRoute = tryFindingAdjacentTagAmongChildren(parentTag, lastStep);

					if (siblingTagWithRoute == null)
					{
						adjTagWithRoute = null;
					}
					else
					{
						Tag siblingTag = siblingTagWithRoute.getTag();
						NodeRoute siblingNodeRoute = siblingTagWithRoute.getRoute();

						NodeRoute siblingNodeRouteToAdd = parentNodeRoute.concat(siblingNodeRoute);
						adjTagWithRoute = TagWithRoute.create(siblingTag, siblingNodeRouteToAdd);
					}
				}
			}
			
			return(adjTagWithRoute);
		}
		
		private static TagWithRoute tryFindingAdjacentTagAmongChildren(Tag parentTag, int lastStep)
		{
			Tag adjTag = null;
			bool isFetched = false;

			int curChildPos;
			// Starts just before the node, so a first child (lastStep 0) finds nothing. Remarks
			// and text are skipped. curChildPos is declared outside the loop so it still holds the
			// found index after the break.
			for (curChildPos = lastStep - 1; curChildPos >= 0; curChildPos--)
			{
				Node childNode = parentTag.getChildren().get(curChildPos);
				if (childNode.isRemark())
				{
					continue;
				}
				else if (childNode.isText())
				{
					continue;
				}
				else if (childNode.isTag())
				{
					adjTag = childNode.asTag();
					isFetched = true;
					break;
				}
				else
				{
					throw Err.errM(childNode);
				}
			}
			
			TagWithRoute adjTagWithRoute;
			if (!isFetched)
			{	
				adjTagWithRoute = null;
			}
			else
			{
				// The route is one step long and relative to the parent; tryFindingAdjacentTag
				// prefixes it with the parent's route.
				adjTagWithRoute = TagWithRoute.create(adjTag, new NodeRoute().add(curChildPos));
			}	
			return(adjTagWithRoute);
		}
	}
}
