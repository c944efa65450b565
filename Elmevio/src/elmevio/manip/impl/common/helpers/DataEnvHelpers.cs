/*
 * Static helpers that read and build the query environment wrapped by DataEnv: its stack of items,
 * its parameters and the references into them. A reference is either a parameter name or a local
 * position given as a stack index plus an item index. Item index 0 is a stack level's main item,
 * and 1 and up address its extra items; tryGetItem, tryGetSubItem and tryGetEnvStackItem resolve
 * such positions and return null when out of range. Other methods compare stacks by their
 * identifiers and recompute local stack indexes when an expression moves between environments of
 * different height.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using ocean.common;

namespace elmevio.manip.impl.common.helpers
{
  /** CLASS DECLARATION. */
  public class DataEnvHelpers
  {
    /// <summary>
    /// Returns the QueryEnv that DataEnv wraps; the other helpers read the stack and parameters
    /// through it.
    /// </summary>
    public static QueryEnv toQueryEnv(DataEnv env)
    {
      QueryEnv result = env.getEnv();

      return result;
    }

    public static RSQueryParams getParams(DataEnv env)
    {
      RSQueryParams result = env.getEnv().getParams();

      return result;
    }

    public static int getStackSize(DataEnv env)
    {
      int result = env.getEnv().getStack().size();

      return result;
    }

    public static EntityType tryGetEntity(DataEnv env, EnvRef envRef)
    {
      EntityType result = ODLFactory.createEnvHelpers().tryResolveEntityRef(envRef,
          toQueryEnv(env));

      return result;
    }

    /// <summary>
    /// Maps each entity parameter name to the entity reference it holds, so parameter lookups such
    /// as the one in isEntity can find it.
    /// </summary>
    private static RSQueryParams toQueryParams(RSEntityParams @params)
    {
      RSEntityParams.Entry[] pars = @params.getAll();
      RSQueryParams result = RSQueryParams.EMPTY;

      for (int i = 0; i < pars.Length; ++i)
      {
        result = result.put(pars[i].key, pars[i].value.getRef());
      }
      return result;
    }

    public static DataEnv createEmpty(RSEntityParams @params, RSQueryValueParams vparams)
    {
      // The stack starts empty, so only parameters are visible in the new environment.
      QueryEnv queryEnv = QueryEnv.create(EnvStack.EMPTY, toQueryParams(@params), vparams);
      DataEnv result = DataEnv.create(queryEnv);

      return result;
    }

    /**
     obtine EntityInfo-urile din stack-ul <b>env</b>;
     daca <b>iterate</b> este <b>true</b> sunt considerate doar entitatile
     de (care se potrivesc cu) query-ul curent
     */
    public static EntityInfoArray getStackEntitiesInfo(DataEnv env, bool iterate)
    {
      EnvStack stack = env.getEnv().getStack();
      // Entities are collected level by level from index 0 upward, each level's main item before
      // its extra items.
      EntityInfoArray result = EntityInfoArray.EMPTY;

      for (int i = 0; i < stack.size(); i++)
      {
        EnvStackItem outerItem = stack.get(i);

        // item
        EntityInfo info = tryGetStackItemEntityInfo(outerItem.getItem(),
            EnvRefKind.mkLocal(i, 0), iterate);

        if (info != null)
        {
          result = result.add(info);
        }

        // items
        for (int j = 0; j < outerItem.getItems().size(); j++)
        {
          EnvItem innerItem = outerItem.getItems().get(j);

          // Extra items are shifted by one, so the j-th extra item gets item index 1 + j.
          info = tryGetStackItemEntityInfo(innerItem,
              EnvRefKind.mkLocal(i, 1 + j), iterate);

          if (info != null)
          {
            result = result.add(info);
          }
        }
      } // for i

      return result;
    }

    private static EntityInfo tryGetStackItemEntityInfo(EnvItem item,
        EnvRefKind envRef, bool iterate)
    {
      // Stays null for value items and for entities that are filtered out or yield no entity
      // reference.
      EntityInfo result = null;

      if (item.isEntity())
      {
        EntityType entType = item.asEntity();

        // Iterating entities are always kept; non-iterating ones only when iterate is false.
        if (entType.getIterate() || (!entType.getIterate() && !iterate))
        {
          EntityRef entRef = EntityRefHelpers.tryGetEntity(entType);

          if (entRef != null)
          {
            result = EntityInfo.create(entRef, EnvRef.create(envRef, entRef));
          }
        }
      }
      else if (item.isValue())
      {
      }
      else
      {
        throw ManipErrors.inconsistentSchema();
      }

      return result;
    }

    public static AllParams getAllParams(RSEntityParams entParams,
        RSQueryValueParams vParams)
    {
      AllParams result = AllParams.EMPTY;

      RSEntityParams.Entry[] entPars = entParams.getAll();
      for (int i = 0; i < entPars.Length; ++i)
      {
        // Entity parameters map to their title, while value parameters below map to their own
        // name.
        result = result.put(entPars[i].key, entPars[i].value.getTitle());
      }

      RSQueryValueParams.Entry[] valsPars = vParams.getAll();
      for (int i = 0; i < valsPars.Length; ++i)
      {
        result = result.put(valsPars[i].key, valsPars[i].key);
      }

      return result;
    }

    public static ExprDict toExprDict(NewExprDict dict)
    {
      NewExprDict.Entry[] entries = dict.getAll();

      ExprDict result = ExprDict.EMPTY;

      for (int i = 0; i < entries.Length; ++i)
      {
        NewExprDict.Entry entry = entries[i];
        if (entry == null)
        {
          // A null entry in the dictionary is treated as an internal error.
          throw ManipErrors.internalError();
        }
        result = result.put(entry.key, entry.value);
      }

      return result;
    }

    /**
     Returneaza <b>EnvRef</b> absolut corespunzator schemei ulterioare
     operatiei (cu alte cuvinte - nu are anvergura decat in contextul
     <b>localEnv</b>).
     @param baseH inaltimea lui <b>EnvStack</b> la momentul scrierii
     <b>EnvRef</b>-urilor in forma absoluta
     @param stackOffset inaltimea lui <b>EnvStack</b> de dupa actiune,
     curatat de actiunea anterioara
     */
    public static EnvRefKind getAbsoluteRef(DataEnv localEnv,
        EnvRefKind @ref, int baseH, int stackOffset)
    {
      EnvRefKind result;
      if (@ref.isParam())
      {
        result = @ref;
      }
      else if (@ref.isLocal())
      {
        // diff is how many levels localEnv has above the base height; a local index below diff
        // points inside those levels and cannot be rebased.
        int diff = getStackSize(localEnv) - baseH;

        LocalEnvRef gi = @ref.asLocal();

        if (gi.getStackIx() < diff)
        {
          throw ManipErrors.internalError();
        }

        // Example: stack size 5 and baseH 2 give diff 3; index 4 with stackOffset 1 becomes 4 - 3
        // + 1 = 2. Parameter refs are returned unchanged.
        result = EnvRefKind.createLocal(gi.setStackIx(gi.getStackIx() - diff + stackOffset));
      }
      else
      {
        throw ManipErrors.inconsistentSchema();
      }

      return result;
    }

    public static int asLocal(EnvRef envRef)
    {
      EnvRefKind @ref = envRef.getRef();

      int result;
      if (@ref.isParam())
      {
        // Parameter references count as stack index 0.
        result = 0;
      }
      else if (@ref.isLocal())
      {
        result = @ref.asLocal().getStackIx();
      }
      else
      {
        throw Err.errM(@ref);
      }
      return result;
    }

    /**
     Returns <b>true</b> if expression is free relative to:
     <ul>
       <li>given environment (<b>localEnv</b>);</li>
       <li>base stack height (<b>baseH</b>);</li>
     </ul>
     */
    public static bool isFree(DataEnv localEnv, int @ref, int baseH, bool insideHExpr)
    {
      // gref is the number of levels added since baseH. Example: size 4 and baseH 1 give gref 3;
      // ref 4 is free, ref 3 is free only outside an HExpr, ref 2 is not.
      int gref = getStackSize(localEnv) - baseH;
      bool result = (@ref > gref || (@ref == gref && !insideHExpr));
      return result;
    }

    public static bool isValidPrefix(EnvStack prefix, EnvStack full)
    {
      int len = prefix.size();
      int sz = full.size();

      bool result;

      if (len > sz)
      {
        result = false;
      }
      else
      {
        // Compares prefix against the last len items of full: with sizes 2 and 5, prefix[0] meets
        // full[3] and prefix[1] meets full[4]. An empty prefix always matches.
        int diff = sz - len;

        result = true;
        for (int i = 0; i < len; i++)
        {
          if (!isSameIdent(prefix.get(i).getIdent(), full.get(i + diff).getIdent()))
          {
            result = false;
            break;
          }
        }
      }
      return result;
    }

    // calculeaza cate level-uri are local-env-ul mai mult decat expr-env-ul. de fapt asta face
    // - asta inseamna noua inaltime a expresiei expr
    public static int getAgrEnvSize(EnvStack exprStack, EnvStack envStack)
    {
      // Drops matching identifiers from the bottom of both stacks until they differ or one
      // empties, then returns what is left of envStack. Example: expr idents [a, b] and env idents
      // [a, b, c, d] give 2; if the first idents differ, the full env size is returned.
      bool finished = false;

      while (!finished && (envStack.size() > 0 && exprStack.size() > 0))
      {
        if (DataEnvHelpers.isSameIdent(exprStack.get(0).getIdent(), envStack.get(0).getIdent()))
        {
          exprStack = exprStack.remove(0);
          envStack = envStack.remove(0);
        }
        else
        {
          finished = true;
        }
      }

      int result = envStack.size();
      return result;
    }

    public static bool isEntity(DataEnv dataEnv, EnvRefKind envRefKind)
    {
      QueryEnv queryEnv = dataEnv.getEnv();

      bool result;
      if (envRefKind.isParam())
      {
        // A parameter is an entity only if the query parameters hold an entity reference under its
        // name.
        EntityRef entRef = queryEnv.getParams().tryGet(envRefKind.asParam());

        if (entRef == null)
        {
          result = false;
        }
        else
        {
          result = true;
        }
      }
      else if (envRefKind.isLocal())
      {
        LocalEnvRef lRef = envRefKind.asLocal();

        // A local reference that points past the stack or past its items counts as not an entity.
        EnvItem envItem = tryGetItem(queryEnv, lRef);
        if (envItem == null)
        {
          result = false;
        }
        else if (envItem.isEntity())
        {
          result = true;
        }
        else if (envItem.isValue())
        {
          result = false;
        }
        else
        {
          throw ManipErrors.inconsistentSchema();
        }
      }
      else
      {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }

    private static EnvItem tryGetItem(QueryEnv env, LocalEnvRef giRef)
    {
      EnvStackItem stackItem = tryGetEnvStackItem(env.getStack(), giRef.getStackIx());

      EnvItem result;
      if (stackItem == null)
      {
        result = null;
      }
      else
      {
        result = tryGetSubItem(stackItem, giRef.getItemIx());
      }
      return result;
    }

    private static EnvItem tryGetSubItem(EnvStackItem item, int itemIx)
    {
      EnvItem result;
      if (itemIx == 0)
      {
        result = item.getItem();
      }
      else
      {
        EnvItems items = item.getItems();

        itemIx -= 1;

        // itemIx is now the index into the extra items; out of range yields null.
        if (itemIx < items.size() && itemIx >= 0)
        {
          result = items.get(itemIx);
        }
        else
        {
          result = null;
        }
      }
      return result;
    }

    private static EnvStackItem tryGetEnvStackItem(EnvStack stack, int stackIdx)
    {
      EnvStackItem result;
      // An index at or past the stack size yields null.
      if (stackIdx < stack.size())
      {
        result = stack.get(stackIdx);
      }
      else
      {
        result = null;
      }
      return result;
    }

    public static bool isGroup(DataEnv dataEnv, int stackIdx)
    {
      QueryEnv queryEnv = dataEnv.getEnv();
      EnvStackItem stackItem = tryGetEnvStackItem(queryEnv.getStack(), stackIdx);

      bool result;
      if (stackItem == null)
      {
        result = false;
      }
      else
      {
        // A level counts as a group when its stack item reports one.
        result = stackItem.tryGetGroup() != null ? true : false;
      }

      return result;
    }

    public static bool isValue(DataEnv dataEnv, LocalEnvRef valueRef)
    {
      QueryEnv queryEnv = dataEnv.getEnv();

      // Missing positions and entity items both give false.
      EnvItem envItem = tryGetItem(queryEnv, valueRef);

      bool result;
      if (envItem == null)
      {
        result = false;
      }
      else if (envItem.isEntity())
      {
        result = false;
      }
      else if (envItem.isValue())
      {
        result = true;
      }
      else
      {
        throw ManipErrors.inconsistentSchema();
      }
      return result;
    }

    private static bool isSameIdent(EnvIdent exprIdent, EnvIdent envIdent)
    {
      bool result;

      // - daca ident-urile expresiei si ale stivei de env-uri
      //  sunt aceleasi ele se potrivesc, ce mai conteaza sa intram
      //  in detalii
      if (exprIdent.isIdent())
      {
        // Two known identifiers match by Equals; an unknown identifier on either side never
        // matches, so two unknowns count as different.
        if (envIdent.isIdent())
        {
          result = exprIdent.asIdent().Equals(envIdent.asIdent());
        }
        else if (envIdent.isUnknown())
        {
          result = false;
        }
        else
        {
          throw Err.errM(envIdent);
        }
      }
      else if (exprIdent.isUnknown())
      {
        result = false;
      }
      else
      {
        // Identifier kinds other than known and unknown raise an error.
        throw Err.errM(exprIdent);
      }

      return result;
    }

    public static EnvIdent getIdent(EnvRef envRef, DataEnv env)
    {
      EnvRefKind eRef = envRef.getRef();
      EnvIdent result;

      if (eRef.isParam())
      {
        // A parameter's identifier is its parameter name.
        result = EnvIdent.createIdent(eRef.asParam());
      }
      else if (eRef.isLocal())
      {
        int stackIx = eRef.asLocal().getStackIx();

        EnvStackItem item = tryGetEnvStackItem(env.getEnv().getStack(), stackIx);

        if (item == null)
        {
          // A local index past the stack gives an unknown identifier, which isSameIdent never
          // matches.
          result = EnvIdent.createUnknown();
        }
        else
        {
          result = item.getIdent();
        }
      }
      else
      {
        throw Err.errM(eRef);
      }

      return result;
    }
  } // class
}
