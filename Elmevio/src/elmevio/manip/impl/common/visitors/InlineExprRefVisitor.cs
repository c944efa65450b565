/*
 * A reference visitor for VarRefWalker that replaces references to named expressions with their
 * definitions. Built with a dictionary, it inlines only the names found there; built without
 * arguments, it inlines every reference. Attributes, environment references and simple ids pass
 * through unchanged.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.types;
   using elmevio.odl.intf.types.query;
   using elmevio.reportschema.document;

   public class InlineExprRefVisitor : ExprRefVisitor
   {
      private readonly NewExprDict exprsToInline;
      /// <summary>
      /// True only for the no-argument constructor, where the empty dictionary is never consulted.
      /// </summary>
      private readonly bool forceInline;

      public InlineExprRefVisitor(NewExprDict exprsToInline)
      {
         this.exprsToInline = exprsToInline;
         this.forceInline = false;
      }

      public InlineExprRefVisitor()
      {
         this.exprsToInline = NewExprDict.EMPTY;
         this.forceInline = true;
      }

      public virtual ValueExpr visit(VarRef @ref, DataEnv env, EnvStack stack)
      {
         if (this.forceInline ||
             this.exprsToInline.tryGet(@ref.getIdent()) != null)
         {
            // The reference is swapped for the value expression of its query. For example, a
            // reference to a name listed in exprsToInline becomes that name's expression body.
            return @ref.getQuery().getExpr().getExpr();
         }
         // References that are not selected are rebuilt as plain references by name.
         return ValueExpr.createExprRef(@ref.getIdent());
      }

      public virtual ValueExpr visit(AttrValueExpr expr, DataEnv env)
      {
         return ValueExpr.createAttribute(expr);
      }

      public virtual EnvRef visit(EnvRef @ref, DataEnv env)
      {
         return @ref;
      }

      public virtual ForExprVal visit(string id, ForExpr expr, DataEnv env, EnvStack stack)
      {
         if (this.forceInline ||
             this.exprsToInline.tryGet(id) != null)
         {
            // For iteration references, the same rule decides between embedding the iteration and
            // keeping a reference to its id.
            return ForExprVal.createForExpr(expr);
         }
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
   } //class
} //namespace
