/*
 * Inlines selected named expressions into an iteration reference and into stand-alone value
 * expressions. The iteration is rewritten first. The data environment is then extended with that
 * rewritten iteration, so that the sort-order expressions are walked in a scope that includes the
 * iteration itself. Each level is rebuilt with setters and returned, from the ordered expression
 * up to the query and the reference.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.common.helpers;
   using elmevio.manip.impl.types;
   using elmevio.odl.intf.types.erschema;
   using elmevio.odl.intf.types.query;
   using elmevio.reportschema.document;

   public class Inliner
   {
      public static IterRef inline(IterRef @ref, DataEnv env, NewExprDict allExprs, NewExprDict exprsToInline, ERSchema schema)
      {
         string id = @ref.getIdent();

         RSQueryBaseRef queryRef = @ref.getQuery();

         OrderedForExpr orderedFor = queryRef.getExpr();

         ForExpr iter = orderedFor.getIter();

         InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
         VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);

         // The walker receives the reference's own id as the environment identity of the iteration
         // being walked.
         iter = walker.walk(iter, env, EnvIdent.createIdent(id));

         orderedFor = orderedFor.setIter(iter);

         // The environment is pushed after the rewrite, so sort keys see the inlined iteration
         // rather than the original.
         env = DataEnvManip.push(schema, env, iter, id);
         // Every sort entry goes through the same inlining in the extended environment.
         orderedFor = orderedFor.setSortOrder(inline(env, orderedFor.getSortOrder(), allExprs, exprsToInline, schema));

         queryRef = queryRef.setExpr(orderedFor);

         return @ref.setQuery(queryRef);
      }

      private static SortOrder inline(DataEnv env, SortOrder sortOrder, NewExprDict allExprs, NewExprDict exprsToInline, ERSchema schema)
      {
         int size, i;
         for (size = sortOrder.size(), i = 0; i < size; i++)
         {
            // Each entry is replaced at its own index; the size is read once before the loop.
            sortOrder = sortOrder.put(i, inline(env, sortOrder.get(i), allExprs, exprsToInline, schema));
         }

         return sortOrder;
      }

      private static OrderExpr inline(DataEnv env, OrderExpr expr, NewExprDict allExprs, NewExprDict exprsToInline, ERSchema schema)
      {
         ValueExprWithText valueExprWithText = expr.getExpr();

         ValueExpr vExpr = valueExprWithText.getExpr();

         InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
         VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);

         vExpr = walker.walk(vExpr, env);

         valueExprWithText = valueExprWithText.setExpr(vExpr);

         expr = expr.setExpr(valueExprWithText);
         return expr;
      }

      /// <summary>
      /// A single value expression is inlined in the given environment without extending it.
      /// </summary>
      public static ValueExpr inline(ValueExpr vExpr, DataEnv env, NewExprDict allExprs, NewExprDict exprsToInline, ERSchema schema)
      {
         InlineExprRefVisitor visitor = new InlineExprRefVisitor(exprsToInline);
         VarRefWalker walker = new VarRefWalker(allExprs, visitor, schema);

         vExpr = walker.walk(vExpr, env);

         return vExpr;
      }
   } //class
} //namespace
