/*
 * Rewrites a report's data elements by inlining named expressions into them. Grids, charts and
 * iterations whose base identifier appears in exprsToProcess have their base query rewritten by
 * Inliner. Named expressions in exprsToProcess have their variable references walked with an
 * InlineExprRefVisitor, and the results are written back at the right slot. Elements not listed
 * are returned as they are.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.common.helpers;
   using elmevio.manip.impl.types;
   using elmevio.odl.intf.types.erschema;
   using elmevio.odl.intf.types.query;
   using elmevio.reportschema.document;
   using ocean.common;

   public class InlineVisitor : DataWalkerVisitor
   {
      private readonly NewExprDict exprs;
      private readonly NewExprDict exprsToInline;
      /// <summary>
      /// Two selections work together: exprsToProcess picks which elements are rewritten, and
      /// exprsToInline picks which references inside them are replaced.
      /// </summary>
      private readonly NewExprDict exprsToProcess;
      private readonly ERSchema schema;

      public InlineVisitor(NewExprDict exprs, NewExprDict exprsToProcess, NewExprDict exprsToInline, ERSchema schema)
      {
         this.exprs = exprs;
         this.exprsToProcess = exprsToProcess;
         this.exprsToInline = exprsToInline;
         this.schema = schema;
      }

      public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
      {
         IterRef baseRef = grid.getBaseRef();
         string id = baseRef.getIdent();
         // Only listed elements are touched; the rest keep their original base reference.
         if (this.exprsToProcess.tryGet(id) != null)
         {
            grid = grid.setBaseRef(Inliner.inline(baseRef, env, this.exprs, this.exprsToInline, schema));
         }

         return grid;
      }

      public virtual RSChart walkChart(DataEnv env, RSChart chart)
      {
         IterRef baseRef = chart.getBaseRef();
         string id = baseRef.getIdent();
         if (this.exprsToProcess.tryGet(id) != null)
         {
            chart = chart.setBaseRef(Inliner.inline(baseRef, env, this.exprs, this.exprsToInline, schema));
         }

         return chart;
      }

      public virtual RSIter walkIter(DataEnv env, RSIter iter)
      {
         IterRef baseRef = iter.getBaseRef();
         string id = baseRef.getIdent();
         if (this.exprsToProcess.tryGet(id) != null)
         {
            iter = iter.setBaseRef(Inliner.inline(baseRef, env, this.exprs, this.exprsToInline, schema));
         }

         return iter;
      }

      private VarRef getNewVarRef(VarRef vRef, DataEnv env)
      {
         InlineExprRefVisitor exprRefVisitor = new InlineExprRefVisitor(this.exprsToInline);
         VarRefWalker walker = new VarRefWalker(this.exprs, exprRefVisitor, schema);

         // A new VarRef is built from the identifier and query before it is walked, and the walk's
         // result carries the inlined query.
         VarRef newVarRef = VarRef.create(vRef.getIdent(), vRef.getQuery());
         return walker.walk(newVarRef, env);
      }

      private Expr changeExprLocal(Expr expr, VarRef vRef, DataEnv env, int ix)
      {
         VarRef newVarRef = this.getNewVarRef(vRef, env);

         // The rewritten query is stored back into the local slot at the given index.
         expr = IdHelper.setVarRefForLocal(expr, newVarRef.getQuery(), ix);

         return expr;
      }

      public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
      {
         // Expressions without an id, or with an id not in exprsToProcess, are returned before any
         // option lookup.
         string id = IdHelper.tryGetId(expr);
         if (id == null) return expr;

         if (!this.exprsToProcess.hasKey(id))
         {
            return expr;
         }

         VarRefOption option = IdHelper.tryGetVarRefOption(expr);
         if (option == null) return expr;

         // Global references are rewritten in place, while folio and plain-id options fall through
         // unchanged.
         if (option.isGlobal())
         {
            VarRef vRef = option.asGlobal();

            VarRef newVarRef = this.getNewVarRef(vRef, env);

            expr = IdHelper.setVarRefForGlobal(expr, newVarRef.getQuery());
         }
         else if (option.isFolio())
         {
         }
         else if (option.isFolioNew())
         {
            VarRef vRef = option.asFolioNew();

            // Folio-new references are walked in the folio environment and stored at the folio
            // slot.
            VarRef newVarRef = this.getNewVarRef(vRef, folioEnv);

            expr = IdHelper.setVarRefForLocal(expr, newVarRef.getQuery(), IdHelper.FOLIO_EXPR_IX);
         }
         else if (option.isWordy())
         {
            VarRefWordyStruct wordyStruct = option.asWordy();

            // The three wordy parts are rewritten in turn, and each call receives the expression
            // returned by the previous one, so no earlier change is lost.
            expr = this.changeExprLocal(expr, wordyStruct.getValue(), env, IdHelper.WORDY_VALUE_IX);
            expr = this.changeExprLocal(expr, wordyStruct.getMajor(), env, IdHelper.WORDY_MAJOR_TEXT_IX);
            expr = this.changeExprLocal(expr, wordyStruct.getMinor(), env, IdHelper.WORDY_MINOR_TEXT_IX);
         }
         else if (option.isId())
         {
         }
         else
         {
            throw Err.errM(option);
         }

         return expr;
      }

      public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
      {
         // Named identifier expressions are left untouched by this visitor.
         return expr;
      }
   } //class
} //namespace
