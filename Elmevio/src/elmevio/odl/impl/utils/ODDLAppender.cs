/*
 * Merges an application ODDL schema into a base schema, with the base winning wherever both define
 * the same item. Entities, entity attributes and functions are added from the application only
 * where the base lacks them. For SQL mappings, entity mappings that are new or that gain
 * attributes are given a status (not checked for new user queries, wrong otherwise), and new
 * function mappings are marked wrong. After ER and mapping are merged, ProcResAppender.append is
 * applied with the negated sameServer flag.
 */
using System.Data.Common;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.misc;
 

using elmevio.odl.intf;
 

using ocean.common;
 

namespace elmevio.odl.impl.utils
{
  public class ODDLAppender
  {
    public static ODDLSchema append (ODDLSchema baseOddl, ODDLSchema appOddl, bool sameServer)
    {
      ERSchema ers =   append (baseOddl.getEr (), appOddl.getEr ());
      Mapping map =   append (baseOddl.getMapping (), appOddl.getMapping ());

      ODDLSchema ret = ODDLSchema.create (ers, map);

      // The merged schema is passed on together with the application schema, with true meaning the
      // two are not on the same server.
      ret = ProcResAppender.append (ret,  appOddl, ! sameServer);

      return ret;
    }


    //--------------------------------------------------------------------------
    static ERSchema append (ERSchema baseEr, ERSchema appEr)
    {
      EntityDefs ents = append (baseEr.getEntities (), appEr.getEntities ());
      FunctionDefs funcs = append (baseEr.getFunctions (), appEr.getFunctions ());
      // Both setters are applied to the base ER, so any other parts of it are kept from the base.
      baseEr = baseEr.setEntities (ents).setFunctions (funcs);
      return baseEr;
    }

    //--------------------------------------------------------------------------
    static Entity append (Entity baseEnt, Entity appEnt)
    {
      RecAttrType baseAttr = baseEnt.getAttr ();
      foreach (RecAttrType.Entry en in appEnt.getAttr ().getAll ()) {
        Err.errN (en);
        // Attributes the base already has keep their base type; only new names are added from the
        // application.
        if (! baseAttr.hasKey (en.key)) {
          baseAttr = baseAttr.put (en.key, en.value);
        }
      }

      return baseEnt.setAttr (baseAttr);
    }

    //--------------------------------------------------------------------------
    static EntityDefs append (EntityDefs baseEnts, EntityDefs appEnts)
    {
      int sz = appEnts.size ();
      EntityDefs.Entry[] all = appEnts.getAll ();
      for(int i = 0; i < sz; ++i) {
        EntityDefs.Entry en = all[i];
        
        Err.errN (en);
        Entity baseEnt = baseEnts.tryGet (en.key);
        // An entity in both schemas gets its attributes merged; one only in the application is
        // taken whole.
        if (baseEnt != null) {
          baseEnt = append (baseEnt, en.value);
        }
        else {
          baseEnt = en.value;
        }
        
        baseEnts = baseEnts.put (en.key, baseEnt);
      }
      return baseEnts;
    }


    //--------------------------------------------------------------------------
    static FunctionDefs append (FunctionDefs baseFuncts, FunctionDefs appFuncts)
    {
      int sz = appFuncts.size ();
      FunctionDefs.Entry[] all = appFuncts.getAll ();
      for(int i = 0; i < sz; ++i) {
        FunctionDefs.Entry en = all[i];
        Err.errN (en);
        
        Function baseFunc = baseFuncts.tryGet (en.key);
        // A function already in the base is kept unchanged; the application's version is ignored.
        if (baseFunc == null) {
          baseFuncts = baseFuncts.put (en.key, en.value);
        }
      }

      return baseFuncts;
    }

    //--------------------------------------------------------------------------
    static Mapping append (Mapping baseMapping, Mapping appMapping)
    {
      Mapping ret;
      // A merge happens only when both mappings are SQL; otherwise the base mapping is kept, and
      // an application mapping of any other kind throws.
      if (appMapping.isSql ()) {
        if (baseMapping.isSql ()) {
          ret = Mapping.createSql (append (baseMapping.asSql (), appMapping.asSql ()));
        } 
        else{
          ret = baseMapping;
        }
      }
      else if (appMapping.isXml ()) {
        ret = baseMapping;
      }
      else {
        throw Err.errM (appMapping);
      }
      return ret;
    }


    //--------------------------------------------------------------------------
    static SQLMapping append (SQLMapping baseMapping, SQLMapping appMapping)
    {
      EntitiesSQLMapping baseEnts = baseMapping.getEntities ();
      EntitiesSQLMapping appEnts = appMapping.getEntities ();

      EntitiesSQLMapping ents = append (baseEnts, appEnts);

      FunctionMapping baseFuncs = baseMapping.getFunctions ();
      FunctionMapping appFuncs = appMapping.getFunctions ();

      FunctionMapping funcs = append (baseFuncs, appFuncs);

      // Only entities and functions change; other parts of the base SQL mapping are kept.
      SQLMapping ret = baseMapping.setEntities (ents).setFunctions (funcs); 
      
      return ret;
     }


    //--------------------------------------------------------------------------
    static EntitiesSQLMapping append (EntitiesSQLMapping baseEntities, EntitiesSQLMapping appEntities)
    {
      foreach (EntitiesSQLMapping.Entry en in appEntities.getAll ()) {
        Err.errN (en);
        EntitySQLMapping esm = en.value;

        EntitySQLMapping baseEsm = baseEntities.tryGet (en.key);
        // A new entity mapping is not checked if it is a user query and wrong if it names a table.
        if (baseEsm == null) {
          if (isUserQuery (en.value)) {
            esm = esm.setStatus (SQLEntityStatus.createNotChecked ());
            baseEntities = baseEntities.put (en.key, esm);
          }
          else {
            esm = esm.setStatus (SQLEntityStatus.createWrong ());
            baseEntities = baseEntities.put (en.key, esm);
          }
        }
        else {
          EntitySQLMapping derived = append (baseEsm, esm);
          // Marked wrong only when the application added attributes, e.g. base {ID} merged with
          // {ID, NAME} differs and is stored as wrong; merging {ID} with {ID} leaves the base
          // entry untouched.
          if (! derived.eq (baseEsm)) {
            derived = derived.setStatus (SQLEntityStatus.createWrong ());
            baseEntities = baseEntities.put (en.key, derived);
          }
        }
      }
      return baseEntities;
    }


    //--------------------------------------------------------------------------
    static FunctionMapping append (FunctionMapping baseFuncs, FunctionMapping appFuncs)
    {
      foreach (FunctionMapping.Entry en in appFuncs.getAll ()) {
        Err.errN (en);
        SQLFunction func = en.value;

        SQLFunction baseFunc = baseFuncs.tryGet (en.key);
        // Function mappings that the base lacks are added with a wrong status; existing ones are
        // left as in the base.
        if (baseFunc == null) {
          func = func.setStatus (SQLFuncStatus.createWrong ());
          baseFuncs = baseFuncs.put (en.key, func);
        }
      }
      return baseFuncs;
    }


    //--------------------------------------------------------------------------
    static EntitySQLMapping append (EntitySQLMapping  @base, EntitySQLMapping app)
    {
      AttrsSQLMapping baseAttrs = @base.getAttrs ();
      foreach (AttrsSQLMapping.Entry en in app.getAttrs ().getAll ()) {
        Err.errN (en);
        // Attribute mappings already in the base win; the application only contributes new names.
        if (! baseAttrs.hasKey (en.key)) {
          baseAttrs = baseAttrs.put (en.key, en.value);
        }
      }

      return @base.setAttrs (baseAttrs);
    }

    //--------------------------------------------------------------------------
    static bool isUserQuery (EntitySQLMapping esm)
    {
      SQLTableDef def = esm.getSqlTable ();

      bool ret;

      // Query-backed definitions count as user queries, table names do not, and any other kind
      // throws.
      if (def.isSqlTableName ()) {
        ret = false;
      }
      else if (def.isSqlQuery ()) {
        ret = true;
      }
      else {
        throw Err.errM (def);
      }

      return ret;
    }
  }
}
