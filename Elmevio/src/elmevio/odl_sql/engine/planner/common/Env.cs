/*
 * Pairs the planner's CEnv, which holds a stack of scopes of entity and value items, parameters
 * and a query environment, with the ERSchema it was built for. It translates query env refs into
 * core table and value refs and resolves entity and data types through the ODL helpers. Changes
 * never modify this object: pushEntity, pushGBItems, cut and increaseCoreRefs each build a new Env
 * through mkEnv from the CEnv returned by the setters. The planner scope stack and the query
 * environment stack are grown and cut together, which getStackDepth checks.
 */
using System.Windows.Forms;
using java.lang;
using java.io;
using java.util;
using ocean.common;
namespace elmevio.odl_sql.engine.planner.common{
   public class Env 
   {
       /// <summary>
       /// Built from er by the constructor, so every Env produced by mkEnv gets its own instance.
       /// </summary>
       private elmevio.odl.intf.TrustedEnvUtilsIntf trusted; 
       private elmevio.odl.intf.types.erschema.ERSchema er;
       private elmevio.odl_sql.engine.planner.types.CEnv env;
      private Env(elmevio.odl_sql.engine.planner.types.CEnv env, elmevio.odl.intf.types.erschema.ERSchema er)
      {
         trusted = elmevio.odl.ODLFactory.createTrustedEnvUtils(er);
         this.env = env;
         this.er = er;
      }
      public static Env create(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl_sql.engine.planner.types.CEnv cenv)
      {
         return new Env(cenv, er);
      }

      public virtual elmevio.odl_sql.engine.planner.types.CEnv getEnv()
      {
         return env;
      }

      public override string ToString()
      {
         return CEnvPP.print(env);
      }

      /// <summary>
      /// Parameter refs are looked up by name in the CEnv parameters; local refs pick a scope by
      /// stack index, then an item in it, and the item must be an entity.
      /// </summary>
      public virtual elmevio.odl_sql.engine.planner.types.CoreTblRef translateEntity(elmevio.odl.intf.types.query.EnvRef @ref)
      {
        elmevio.odl.intf.types.query.EnvRefKind r =  @ref.getRef();
        if(r.isParam())
        {
           return env.getParams().tryGet(r.asParam());
        }
        else if(r.isLocal())
        {
           var local = r.asLocal();
           return asEntity(env.getStack().get(local.getStackIx()).getItems().get(local.getItemIx()));
        }
        else
        {
           throw Err.errM(r);
        }
      }

      /// <summary>
      /// A value item where an entity is expected raises ODLSqlErr; any other item kind raises Err.
      /// </summary>
      private elmevio.odl_sql.engine.planner.types.CoreTblRef asEntity(elmevio.odl_sql.engine.planner.types.CEnvItem item)
      {
         if(item.isEntity())
         {
            return item.asEntity();
         }
         else if(item.isValue())
         {
            throw elmevio.odl_sql.common.ODLSqlErr.err();
         }
         else
         {
            throw Err.errM(item);
         }
      }

      public virtual elmevio.odl.intf.types.query.EntityType resolveEntity(elmevio.odl.intf.types.query.EnvRef @ref)
      {
         return elmevio.odl.ODLFactory.createEnvHelpers().resolveEntityRef(@ref,env.getQenv());
      }


      /// <summary>
      /// Same scope and item indexing as translateEntity, but only value items are accepted; entity
      /// items raise ODLSqlErr.
      /// </summary>
      public virtual elmevio.odl_sql.engine.planner.types.CoreValRef translateValRef(elmevio.odl.intf.types.query.LocalEnvRef giRef)
      {
         elmevio.odl_sql.engine.planner.types.CEnvItem item = env.getStack().get(giRef.getStackIx()).getItems().get(giRef.getItemIx());
         return asValue(item);
      }
      private elmevio.odl_sql.engine.planner.types.CoreValRef asValue(elmevio.odl_sql.engine.planner.types.CEnvItem item)
      {
         if(item.isEntity())
         {
            throw elmevio.odl_sql.common.ODLSqlErr.err();
         }
         else if(item.isValue())
         {
            return item.asValue();
         }
         else
         {
            throw Err.errM(item);
         }
      }
      public virtual elmevio.odl.intf.types.datatypes.DataType resolveAttrType(elmevio.odl.intf.types.query.AttrValueExpr expr)
      {
         return trusted.resolveAttrType(expr,env.getQenv()).getType();
      }   

      


      public virtual elmevio.odl.intf.types.datatypes.DataType tryResolveValType(elmevio.odl.intf.types.query.LocalEnvRef giRef)
      {
        return elmevio.odl.ODLFactory.createEnvHelpers().tryResolveValueRef(giRef,env.getQenv());
      }   


      /// <summary>
      /// The parameter's type comes from the query environment, not from the CEnv parameters; an
      /// unknown name raises ODLSqlErr.
      /// </summary>
      public virtual elmevio.odl.intf.types.datatypes.DataType resolveValParamType(string param)
      {
        elmevio.odl.intf.types.query.ParamDataType c = env.getQenv().getVParams().tryGet(param);
        if(c!=null)
        {
           return c.getSimpleType();
        }
        else
        {
           throw elmevio.odl_sql.common.ODLSqlErr.err();
        }
        
      }

      public virtual Env pushEntity(elmevio.odl.intf.types.query.EntityType ent, int coreRef, string tblRef)
      {
         return mkEnv(pushEntity(env,ent,coreRef, tblRef));
      }

      private  Env mkEnv(elmevio.odl_sql.engine.planner.types.CEnv env)
      {
         return new Env(env, er);
      }

      /// <summary>
      /// The new scope is inserted at index 0, so existing scopes move one index further out, and
      /// the query environment grows by the same entity in the same call.
      /// </summary>
      private static elmevio.odl_sql.engine.planner.types.CEnv pushEntity(elmevio.odl_sql.engine.planner.types.CEnv env, elmevio.odl.intf.types.query.EntityType ent, int coreRef, string tblRef)
      {
         var qenv = env.getQenv();
         qenv = elmevio.odl.ODLFactory.createEnvHelpers().pushEntity(env.getQenv(),ent, elmevio.odl.intf.types.query.EnvIdent.createUnknown() );
         
         var stack = env.getStack();
         // The pushed scope holds one entity item with the given core and table ref, and no group
         // info.
         stack = stack.insert(0, elmevio.odl_sql.engine.planner.types.CEnvStackElem.create(elmevio.odl_sql.engine.planner.types.CEnvItems.EMPTY.add(elmevio.odl_sql.engine.planner.types.CEnvItem.mkEntity(coreRef,tblRef)),null));
         return env.setQenv(qenv).setStack(stack);
      }
      
      /// <summary>
      /// Adds 1 to the core number of every ref in all scopes, their group info and the parameters,
      /// so an entity ref at core 0 becomes core 1. This matches CoreStack, where pushing one core
      /// moves every existing core one step further from the top.
      /// </summary>
      public virtual Env increaseCoreRefs()
      {
         return mkEnv(elmevio.odl_sql.engine.planner.types.CEnv.create(env.getQenv(),incCR(env.getStack()),incCR(env.getParams())));
      }

      /// <summary>
      /// Scopes without group info, such as those from pushEntity, keep null.
      /// </summary>
      private static elmevio.odl_sql.engine.planner.types.CEnvGroupInfo tryIncCr(elmevio.odl_sql.engine.planner.types.CEnvGroupInfo infoOrNull)
      {
         return infoOrNull != null ?  incCR(infoOrNull) : null;
      }
      private static elmevio.odl_sql.engine.planner.types.CEnvGroupInfo incCR(elmevio.odl_sql.engine.planner.types.CEnvGroupInfo info)
      {
         info = info.setDetailsEntityTblRef(incCR(info.getDetailsEntityTblRef()));
         info = info.setFullInfo(incCR(info.getFullInfo()));
         return info;
      }

      private static elmevio.odl_sql.engine.planner.types.CEnvFullGroupInfo incCR(elmevio.odl_sql.engine.planner.types.CEnvFullGroupInfo grpInfo)
      {

         // Expression and link group-by items both get their core shifted; any other item kind
         // throws.
         var gbItems = grpInfo.getGbItems();
         for(int i = 0; i < gbItems.size(); ++i)
         {
            var item = gbItems.get(i);
            if(item.isExpr())
            {
               var eRef = item.asExpr();

               item = elmevio.odl_sql.engine.planner.types.CEnvGBItem.createExpr(eRef.setCore(eRef.getCore() + 1));
            }
            else if(item.isLink())
            {
               var link = item.asLink();
               item = elmevio.odl_sql.engine.planner.types.CEnvGBItem.createLink(link.setCore(link.getCore() + 1));
            }
            else
            {
               throw Err.errM(item);
            }
            gbItems = gbItems.put(i, item);

         }

        return grpInfo.setGbItems(gbItems);


      }

      private static elmevio.odl_sql.engine.planner.types.CEnvStack incCR(elmevio.odl_sql.engine.planner.types.CEnvStack stack)
      {

         for(int i=0;i<stack.size();++i)
         {
            stack = stack.put(i, incCR(stack.get(i)));
         }

       
         return stack;

      }
      private static elmevio.odl_sql.engine.planner.types.CEnvStackElem incCR(elmevio.odl_sql.engine.planner.types.CEnvStackElem elem)
      
      {
        var items = elem.getItems();
        for(int i=0;i<items.size();++i)
        {
           items = items.put(i, incCR(items.get(i)));
        }
        elem = elem.setItems(items);
        elem = elem.setGroup(tryIncCr(elem.tryGetGroup()));
        return elem;
      }
      private static elmevio.odl_sql.engine.planner.types.CEnvItem incCR(elmevio.odl_sql.engine.planner.types.CEnvItem item)
      {
         if(item.isEntity())
         {
            return elmevio.odl_sql.engine.planner.types.CEnvItem.createEntity(incCR(item.asEntity()));
         }
         else if(item.isValue())
         {
            return elmevio.odl_sql.engine.planner.types.CEnvItem.createValue(incCR(item.asValue()));
         }
         else
         {
            throw Err.errM(item);
         }
      }

      private static elmevio.odl_sql.engine.planner.types.CoreValRef incCR(elmevio.odl_sql.engine.planner.types.CoreValRef @ref)
     {
        return @ref.setCore(@ref.getCore() + 1);
     }

      private static elmevio.odl_sql.engine.planner.types.CoreTblRef incCR(elmevio.odl_sql.engine.planner.types.CoreTblRef @ref)
     {
        return @ref.setCore(@ref.getCore() + 1);
     }

      /// <summary>
      /// Iterates a snapshot from getAll and writes each shifted ref back under its own key.
      /// </summary>
      private static elmevio.odl_sql.engine.planner.types.CEnvParams incCR(elmevio.odl_sql.engine.planner.types.CEnvParams @params)
      {
        var arr = @params.getAll();
        for(int i=0;i<arr.Length;++i)
        {
           @params = @params.put(arr[i].key, incCR(arr[i].value));
        }
        return @params;
      }      

      /// <summary>
      /// With an empty link path the target is the entity the env ref points to; otherwise it is
      /// the target entity of the last link in the path.
      /// </summary>
      public virtual elmevio.odl.intf.types.query.EntityType resolveTarget(elmevio.odl.intf.types.query.LinkExpr linkExpr)
      {
         elmevio.odl.intf.types.query.LinkPath path = linkExpr.getLinkPath();
         if(path.size() == 0)
         {
            return resolveEntity(linkExpr.getEnvRef());
         }
         else
         {
            return ODDL.getTargetEntity(er,path.get(path.size()-1));
         }
      }

      /// <summary>
      /// Needs one ref per group item, which Err.ensure enforces. The query environment is extended
      /// with a group-by for-expression. A new scope is then inserted at index 0, with every item
      /// pointing at core 0, the top of the core stack in CoreStack's numbering.
      /// </summary>
      public virtual Env pushGBItems(elmevio.odl.intf.types.query.GroupByExpr iter,elmevio.odl_sql.engine.planner.types.GBItemRefs refs, elmevio.odl_sql.engine.planner.types.CEnvGroupInfo gbInfo)
      {
         var arr = iter.getGroupItems();
       

         Err.ensure(arr.size()==refs.size());
         var qenv = env.getQenv();
         qenv = trusted.extendEnv(qenv,elmevio.odl.intf.types.query.ForExpr.createGroupBy(iter),elmevio.odl.intf.types.query.EnvIdent.createUnknown());
         var env0 = env.setQenv(qenv);
         var stack = env0.getStack();
         var items = elmevio.odl_sql.engine.planner.types.CEnvItems.EMPTY;
         for(int i=0; i<refs.size();++i)
         {
            
            var item = arr.get(i);
            elmevio.odl_sql.engine.planner.types.CEnvItem itemR;
            // Expression group items become value items and entity group items become entity
            // items; any other kind throws.
            if(item.isExpr())
            {
               itemR = elmevio.odl_sql.engine.planner.types.CEnvItem.mkValue(0,refs.get(i));
            }
            else if(item.isEntity())
            {
               itemR = elmevio.odl_sql.engine.planner.types.CEnvItem.mkEntity(0,refs.get(i));
            }
            else
            {
               throw Err.errM(item);
            }
            
            items = items.add(itemR);
         }

         stack = stack.insert(0, elmevio.odl_sql.engine.planner.types.CEnvStackElem.create(items, gbInfo));
         var env1 = env0.setStack(stack);


         Env env2 = mkEnv(env1);

         return env2;
      }

      /// <summary>
      /// Wraps a single group item into a one-element GroupItems.
      /// </summary>
      private elmevio.odl.intf.types.query.GroupItems mkArr(elmevio.odl.intf.types.query.GroupItem group)
      {
         return elmevio.odl.intf.types.query.GroupItems.EMPTY.add(group);
      }

      /// <summary>
      /// 0 based index of the current stack depth. The in-line queries don't yet have additional context (but inherited from parent), therefore the stack depth is 0
      /// </summary>
      public virtual int getStackDepth()
      {
         // Fails unless the planner stack and the query environment stack have the same number of
         // scopes, then returns that count.
         elmevio.odl_sql.common.ODLSqlErr.ensure(env.getStack().size() == env.getQenv().getStack().size());
         return env.getStack().size();
      }


      /// <summary>
      /// let (stack1,item) = index envRef
      /// drop stack1
      /// </summary>
      public virtual Env cut(elmevio.odl.intf.types.query.EnvRef envRef)
      {
         int stackIx = asLocal(envRef);
         var stack = env.getStack();
         var stackNew = elmevio.odl_sql.engine.planner.types.CEnvStack.EMPTY;
         // With 4 scopes and stackIx 1, elements 1, 2 and 3 are kept, so the result has 3 scopes
         // and the referenced scope becomes index 0.
         int size = stack.size();
         // Keeps the elements from the referenced stack index outward and drops the inner scopes
         // before it, in the query environment as well, so both stacks keep the same size;
         // parameter refs cannot be cut and throw.
         for(int i=stackIx;i<size;++i)
         {
            stackNew = stackNew.add(stack.get(i));
         }   
         // The query environment is cut with the same ref, keeping it in step with the planner
         // stack.
         return mkEnv(env.setStack(stackNew).setQenv(elmevio.odl.ODLFactory.createEnvUtils(er).tryCutEnv(env.getQenv(), envRef)));
      }

      /// <summary>
      /// Only the stack index of a local ref is returned; the item index is ignored.
      /// </summary>
      private int asLocal(elmevio.odl.intf.types.query.EnvRef envRef)
      {
         elmevio.odl.intf.types.query.EnvRefKind kind = envRef.getRef();
         if(kind.isParam())
         {
            throw elmevio.odl_sql.common.ODLSqlErr.err();
         }
         else if(kind.isLocal())
         {
            return kind.asLocal().getStackIx();
         }
         else
         {
            throw Err.errM(kind);
         }
      }
   }
}
