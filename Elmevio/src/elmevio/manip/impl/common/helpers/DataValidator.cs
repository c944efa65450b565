/*
 * Checks that an attribute-value expression names an attribute that exists in the schema. The
 * environment reference gives an entity name, the link path is followed from that entity through
 * the schema, and the attribute key is looked up on the entity reached. If any step finds nothing,
 * the result is false rather than an exception.
 */
using System;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.helpers;

namespace elmevio.manip.impl.common.helpers
{
	public class DataValidator
	{
		public static bool validate(AttrValueExpr ave, ERSchema schema, DataEnv env)
		{
			// === parse item
			AttrRef attrRef = ave.getAttrRef();
			EnvRef envRef = ave.getEnvRef();
			LinkPath linkPath = ave.getLinkPath();
			

			String entityName = tryGetEntityName(envRef, env);
			if (entityName == null)
			{
				return false;
			}
			EntityType entityType = DataEnvManip.tryGetEntityFromPath(schema, entityName, linkPath);
			if (entityType == null)
			{
				return false;
			}
			EntityRef entityRef = EntityRefHelpers.tryGetEntity(entityType);
			if (entityRef == null)
			{
				return false;
			}
			Entity ent = schema.getEntities().tryGet(entityRef.getEntityName());
			if (ent == null)
			{
				return false;
			}
			// The check ends at the entity the path leads to, not the starting entity.
			return (ent.getAttr().tryGet(attrRef.getKey()) != null);
		}

		private static String tryGetEntityName(EnvRef envRef, DataEnv env)
		{
			EntityType entityType = DataEnvHelpers.tryGetEntity(env, envRef);
			if (entityType == null)
			{
				return null;
			}
			EntityRef er = EntityRefHelpers.tryGetEntity(entityType);
			return (er != null) ? er.getEntityName() : null;
		}
	}
}
