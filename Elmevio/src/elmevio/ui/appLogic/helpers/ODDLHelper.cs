/*
 * Small accessors over a document's store and server state, plus converters that turn option and
 * result variants into plain values. Each document getter walks from DocumentOption through
 * getStore(), and the schema getters continue through the stored ODDL value's schema. Each variant
 * check accepts only the cases it lists and throws on any other, so a new variant must be handled
 * here before it reaches these methods.
 */
using elmevio.logic.intf.appliers;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.server;
using elmevio.ufn;
using elmevio.ufn.intf.types;
using ocean.common;


namespace elmevio.ui.appLogic.helpers
{
   public class ODDLHelper
   {
      public static ERSchema includeUFExprs(
         ERSchema er,
         UFExprs exprs)
      {
         // Creates a new UFExprs object from the factory on each call and returns what its
         // addUFExprs gives for er and exprs.
         return elmevio.ufn.UFNFactory.createUFExprs().addUFExprs(er, exprs);
      }
      
      /// <summary>
      /// Returns null for the none case, so callers must check for null before using the result.
      /// </summary>
      public static Logic tryGetLogic(LogicOption logOpt)
      {
         if (logOpt.isLogic())
         {
            return logOpt.asLogic();
         }
         
         if (logOpt.isNone())
         {
            return null;
         }
         
         throw Err.err();
      }

      public static Mapping getMapping(DocumentOption doco)
      {
         return doco.getStore().getOddlValue().getSchema().getSchema().
                 getMapping();
      }
      
      public static ERSchema getERSchema(DocumentOption doco)
      {
         return doco.getStore().getOddlValue().getSchema().getSchema().getEr();
      }
      
      public static ERSchema getERSchema(ODDLValue value)
      {
         return value.getSchema().getSchema().getEr();
      }

      public static ODDLValue getODDLValue(DocumentOption option)
      {
         return option.getStore().getOddlValue();
      }

      public static ODDLState getODDLState(DocumentOption docOpt)
      {
         return docOpt.getStore().getServerState().getOddlState();
      }

      public static System.Boolean getHierarchySupport(DocumentOption docOpt)
      {
         return docOpt.getStore().getServerState().getHierarchySupport();
      }

      /// <summary>
      /// Both same and other count as not cancelled.
      /// </summary>
      public static System.Boolean isCancel(DatabaseServerResult sr)
      {
         if (sr.isCancel())
         {
            return true;
         }

         if (sr.isSame() || sr.isOther())
         {
            return false;
         }

         throw Err.errM(sr);
      }

      /// <summary>
      /// Only the none kind yields true; the six named server kinds all yield false.
      /// </summary>
      public static System.Boolean isNoneServer(Server s)
      {
         if (s.isSql())
         {
            return false;
         }

         if (s.isOracle())
         {
            return false;
         }

         if (s.isXml())
         {
            return false;
         }

         if (s.isExternalOracle())
         {
            return false;
         }

         if (s.isExternalXml())
         {
            return false;
         }

         if (s.isExternalResultSets())
         {
            return false;
         }

         if (s.isNone())
         {
            return true;
         }

         throw Err.errM(s);
      }
   }
}
