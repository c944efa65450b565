/*
 * Finds the entity type at the end of a link path from its last link alone. An empty path returns
 * start, and an unknown relationship returns null. Otherwise a backward link ends at the
 * relationship's from entity and a forward link at its to entity, keeping the link's iterate flag.
 */
using System;

using Math = System.Math;
using StringBuilder = System.Text.StringBuilder;
using StringBuffer = System.Text.StringBuilder;
using StringReader = System.IO.StringReader;
using StringWriter = System.IO.StringWriter;
using Stack = java.util.Stack;
using TreeSet = java.util.TreeSet;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
namespace elmevio.manip.impl.expr
{
	public class ERSchemaHelpers
	{
		public static EntityType tryResolveTarget(ERSchema er, EntityType start, LinkPath path)
		{
			if (path.size() == 0)
				return start;
			RelLink last = path.get(path.size() - 1);
			Relationship relationship = RelLinkHelper.tryGetRelationship(last, er.getRels());
			if (relationship == null)
				return null;
			EntityRef endEntity = !last.getForward()?relationship.getEntFrom():relationship.getEntTo();
			return EntityType.create(EntityRefOption.createEntity(endEntity), last.getIterate());
		}
	}
}
