/*
 * Renames entity and value parameter names throughout a report's data elements using two name
 * dictionaries. Grids, iterations and charts get their base iteration rewritten, and charts also
 * have each series expression and the x-label expression rewritten. Every rename goes through
 * ExprParamsNamesChanger. For charts, parts are replaced only when the rewrite returns a different
 * object.
 */
namespace elmevio.manip.impl.common.visitors
{
   using elmevio.manip.impl.types;
   using elmevio.manip.intf.types;
   using elmevio.odl.intf.types.query;
   using elmevio.reportschema.document;
   using ocean.common;

   public class ParamsNamesChangerVisitor : DataWalkerVisitor
   {
      private readonly NamesDict entNames;
      private readonly NamesDict valNames;

      public ParamsNamesChangerVisitor(NamesDict entNames, NamesDict valNames)
      {
         this.entNames = entNames;
         this.valNames = valNames;
      }

      public virtual RSGrid walkGrid(DataEnv env, RSGrid grid)
      {
         IterRef baseRef = grid.getBaseRef();

         baseRef = this.walkIterRef(env, baseRef);

         return grid.setBaseRef(baseRef);
      }

      public virtual RSIter walkIter(DataEnv env, RSIter iter)
      {
         IterRef baseRef = iter.getBaseRef();

         baseRef = this.walkIterRef(env, baseRef);

         return iter.setBaseRef(baseRef);
      }

      public virtual Expr walkExpr(DataEnv env, DataEnv folioEnv, Expr expr)
      {
         // Global, local and id-carrying expressions are renamed and rewrapped in the same kind.
         // Error expressions stay as they are, and any other kind throws.
         if (expr.isGlobal())
         {
            return Expr.createGlobal(ExprParamsNamesChanger.change(expr.asGlobal(), this.entNames, this.valNames));
         }
         else if (expr.isLocal())
         {
            return Expr.createLocal(ExprParamsNamesChanger.change(expr.asLocal(), this.entNames, this.valNames));
         }
         else if (expr.isError())
         {
            return expr;
         }
         else if (expr.isExprWithId())
         {
            return Expr.createExprWithId(ExprParamsNamesChanger.change(expr.asExprWithId(), this.entNames, this.valNames));
         }

         throw Err.errM(expr);
      }

      private IterRef walkIterRef(DataEnv env, IterRef baseRef)
      {
         OrderedForExpr orderedFor = baseRef.getQuery().getExpr();
         orderedFor = orderedFor.setIter(ExprParamsNamesChanger.change(orderedFor.getIter(), this.entNames, this.valNames));
         // The base reference receives a new query built only from the renamed ordered expression.
         return baseRef.setQuery(RSQueryBaseRef.create(orderedFor));
      }

      public virtual RSChart walkChart(DataEnv env, RSChart chart)
      {
         IterRef baseRef = chart.getBaseRef();
         baseRef = this.walkIterRef(env, baseRef);

         // Reference comparison avoids rebuilding the chart when nothing changed.
         if (baseRef != chart.getBaseRef()) chart = chart.setBaseRef(baseRef);

         RSChartSerieArray series = chart.getSeries();
         int i;
         RSChartSerie serie;
         Expr expr;
         // The loop reads the chart's original series, while the renamed ones collect in the
         // separate series array, which replaces the chart's only if one entry differs.
         for (i = 0; i < chart.getSeries().size(); i++)
         {
            serie = chart.getSeries().get(i);

            // Series expressions use the chart environment as both the element and the folio
            // environment.
            expr = this.walkExpr(env, env, serie.getExpr());

            if (expr != serie.getExpr()) serie = serie.setExpr(expr);

            if (serie != chart.getSeries().get(i)) series = series.put(i, serie);
         }
         if (series != chart.getSeries()) chart = chart.setSeries(series);

         RSChartLabels xLabels = chart.getXLabels();
         // Only the expression inside the x-label format is renamed; the surrounding format is
         // rebuilt only if that expression changed.
         expr = this.walkExpr(env, env, xLabels.getExpr().getExpr());
         if (expr != xLabels.getExpr().getExpr())
         {
            FormatExpr fexpr = xLabels.getExpr();
            fexpr = fexpr.setExpr(expr);
            xLabels = xLabels.setExpr(fexpr);
         }
         if (xLabels != chart.getXLabels()) chart = chart.setXLabels(xLabels);

         return chart;
      }

      public virtual IdentExpr walkExpr(DataEnv env, string id, IdentExpr expr)
      {
         return ExprParamsNamesChanger.change(expr, this.entNames, this.valNames);
      }
   } //class
} //namespace
