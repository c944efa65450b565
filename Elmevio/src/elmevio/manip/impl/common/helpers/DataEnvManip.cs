/*
 * Builds and trims DataEnv environments and follows relationship paths in an ER schema. The push
 * overloads all reduce to a ForExpr with an EnvIdent and extend the query environment through the
 * ODL env utilities. cutEnv trims the stack below a local reference. tryGetEntityFromPath and
 * reversePath work on link paths, moving from entity to entity along relationships.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.common.helpers
{
  /** CLASS DECLARATION. */
  public class DataEnvManip
  {
    public static DataEnv push(ERSchema schema, DataEnv env, IterRef iterRef)
    {
      DataEnv result = push(schema, env, iterRef.getQuery(),
          EnvIdent.createIdent(iterRef.getIdent()));

      return result;
    }

    public static DataEnv push(ERSchema schema, DataEnv env,
        RSQueryBaseRef @ref, EnvIdent ident)
    {
      // The query's ordered for expression is unwrapped to its iteration part before pushing.
      OrderedForExpr orderedFor = @ref.getExpr();
      ForExpr forExpr = orderedFor.getIter();

      DataEnv result = push(schema, env, forExpr, ident);
      return result;
    }

    public static DataEnv push(ERSchema schema, DataEnv env,
        ForEntity forEntity, EnvIdent ident)
    {
      DataEnv result = push(schema, env, ForExpr.createForEntity(forEntity), ident);
      return result;
    }

    public static DataEnv push(ERSchema schema, DataEnv env,
        ForExpr forExpr, string ident)
    {
      DataEnv result = push(schema, env, forExpr, EnvIdent.createIdent(ident));
      return result;
    }

    public static DataEnv push(ERSchema schema, DataEnv env, ForExpr forExpr,
        EnvIdent ident)
    {
      // Every push overload ends here: the schema-bound env utilities extend the query environment
      // with the for expression under the given identifier.
      QueryEnv queryEnv = ODLFactory.createEnvUtils(schema).extendEnv(env.getEnv(), forExpr, ident);
      DataEnv result = DataEnv.create(queryEnv);

      return result;
    }

    public static EntityType tryResolveEnvRef(EnvRef envRef, DataEnv env)
    {
      EntityType result = ODLFactory.createEnvHelpers().tryResolveEntityRef(envRef, env.getEnv());
      return result;
    }

    public static EntityType tryGetEntityFromPath(ERSchema schema, string entity,
        LinkPath linkPath)
    {
      EntityType entType = EntityType.create(
          EntityRefOption.createEntity(EntityRef.create(entity)), false);

      EntityType result;

      // An entity missing from the schema gives null; with an empty path the start entity is
      // returned as a non-iterating type.
      if (!schema.getEntities().hasKey(entity))
      {
        result = null;
      }
      else
      {
        result = entType;
        for (int i = 0; i < linkPath.size(); ++i)
        {
          // Each step starts from the entity reached by the previous link; a failed step, or a
          // result that is not a plain entity, ends the walk with null.
          entType = tryGoPath(schema.getRels(), entity, linkPath.get(i));
          if (entType == null)
          {
            result = null;
            break;
          }
          EntityRef entRef = EntityRefHelpers.tryAsEntity(entType.getEntity());
          if (entRef == null)
          {
            result = null;
            break;
          }
          entity = entRef.getEntityName();
          result = entType;
        } // for i
      }

      return result;
    }

    /**
     <p>
     dado o <b>linkPath</b>, calculeaza invertita
     </p>
     <b>Observation: </b>
     <ul>
     <li>Negate forward
     <li>invert the path,
     </ul>
     */
    public static LinkPath reversePath(LinkPath linkPath)
    {
      bool toBeNegatedFlag = true;
      LinkPath result = LinkPath.EMPTY;

      for (int i = linkPath.size(), j = 0; j < i; ++j)
      {
        RelLink link = linkPath.get(j);
        // XOR with true flips each link's direction, and inserting at the front reverses the
        // order. Example: [l1 forward, l2 backward] becomes [l2 forward, l1 backward].
        link = link.setForward(link.getForward() ^ toBeNegatedFlag);
        result = result.insert(0, link);
      }

      return result;
    }

    private static EntityType tryGoPath(RelationshipDefs rels, string entity,
        RelLink link)
    {
      string newEntity = "";

      Relationship relObj = RelLinkHelper.tryGetRelationship(link, rels);

      EntityType result;
      if (relObj == null)
      {
        result = null;
      }
      else
      {

        // A forward link goes from the relationship's source entity to its target; a backward link
        // goes from target to source.
        if (link.getForward() &&  relObj.getEntFrom().getEntityName().
            Equals(entity))
        {
          newEntity = relObj.getEntTo().getEntityName();
        }
        else
        {
          if (!link.getForward() &&  relObj.getEntTo().getEntityName().
              Equals(entity))
          {
            newEntity = relObj.getEntFrom().getEntityName();
          }
        }

        // An iterating link is accepted only when it leads back to the same entity, and then the
        // type is marked as iterating.
        if (link.getIterate())
        {
          if (newEntity.Equals(entity))
          {
            result = EntityType.create(
                EntityRefOption.createEntity(EntityRef.create(newEntity)), true);
          }
          else
          {
            result = null;
          }
        }
        else
        {
          result = EntityType.create(
              EntityRefOption.createEntity(EntityRef.create(newEntity)), false);
        }
      }
      return result;
    }

    public static DataEnv cutEnv(DataEnv dataEnv, EnvRef envRef)
    {
      EnvRefKind @ref = envRef.getRef();

      QueryEnv queryEnv = dataEnv.getEnv();

      if (@ref.isParam())
      {
        //nothing
      }
      else if (@ref.isLocal())
      {
        // Local references keep the stack from their stack index upward; parameter references
        // leave the environment as it is.
        queryEnv = queryEnv.setStack(cutStack(queryEnv.getStack(),
            @ref.asLocal().getStackIx()));
      }
      else
      {
        throw ManipErrors.inconsistentSchema();
      }

      DataEnv result = dataEnv.setEnv(queryEnv);
      return result;

    }

    private static EnvStack cutStack(EnvStack stack, int pos)
    {
      EnvStack result = EnvStack.EMPTY;
      // Copies items from pos to the end. Example: a stack of 5 with pos 2 keeps items 2, 3 and 4;
      // a pos at or past the size gives an empty stack.
      for (int i = stack.size(), j = pos; j < i; j++)
      {
        result = result.add(stack.get(j));
      }
      return result;
    }
  } // class
}
