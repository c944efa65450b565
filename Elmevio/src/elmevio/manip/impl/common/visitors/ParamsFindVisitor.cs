/*
 * Collects the names of parameters that a walked expression uses. Each attribute and environment
 * reference is inspected: parameter references add their name to a set, and local ones are
 * ignored. All walked values are returned as plain references, so the visitor gathers names
 * without rewriting anything.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.types;
   using elmevio.odl.intf.types.query;
   using elmevio.reportschema.document;
   using ocean.common;

   public class ParamsFindVisitor : ExprRefVisitor
   {
      /// <summary>
      /// The set grows across every visit made by this instance; getResult returns what has been
      /// gathered so far.
      /// </summary>
      private StringSet set;

      public ParamsFindVisitor()
      {
         this.set = StringSet.EMPTY;
      }

      public virtual ValueExpr visit(VarRef @ref, DataEnv env, EnvStack stack)
      {
         // The reference is returned by name and not expanded, so its definition is not scanned
         // through this visit.
         return ValueExpr.createExprRef(@ref.getIdent());
      }

      public virtual ValueExpr visit(AttrValueExpr expr, DataEnv env)
      {
         EnvRef envRef = expr.getEnvRef();
         this.visit(envRef);
         return ValueExpr.createAttribute(expr);
      }

      public virtual EnvRef visit(EnvRef @ref, DataEnv env)
      {
         this.visit(@ref);
         return @ref;
      }

      private void visit(EnvRef @ref)
      {
         EnvRefKind kind = @ref.getRef();
         // Only parameter and local kinds are expected, and any other kind raises an error.
         if (kind.isParam())
         {
            this.set = this.set.put(StringVal.create(kind.asParam()));
         }
         else if (kind.isLocal())
         {
         }
         else
         {
            throw Err.errM(kind);
         }
      }

      public virtual ForExprVal visit(string id, ForExpr expr, DataEnv env, EnvStack stack)
      {
         return ForExprVal.createRef(id);
      }

      public virtual string visitSimpleExprRef(string id)
      {
         return id;
      }

      public virtual string visitSimpleBaseRef(string id)
      {
         return id;
      }

      public virtual StringSet getResult()
      {
         return this.set;
      }
   } //class
} //namespace
