namespace elmevio.manip.impl.common
{
  public class CutInliner
  {
    public CutInliner()
    {}

    // need to hold existing RSSchema because there are entity params to including paramerterd entity tails of entity subreports that should not be inlined
    // so existing ExprDict is required
    public static elmevio.reportschema.document.ReportSchema inline(
      elmevio.manip.impl.types.NewExprDict allExprs,
      elmevio.manip.impl.types.NewExprDict exprToProcess,
      elmevio.manip.impl.types.NewExprDict exprsToInline, 
      elmevio.reportschema.document.ReportSchema rs,
      elmevio.odl.intf.types.erschema.ERSchema schema)
    {
      // With nothing to process, the same schema instance comes back without walking it.
      if (exprToProcess.size()==0)
        return rs;

      elmevio.manip.impl.common.visitors.InlineVisitor iv = new elmevio.manip.impl.common.visitors.InlineVisitor(allExprs, exprToProcess, exprsToInline, schema);
      DataWalker dw = new DataWalker(schema);

      // The walk begins from an empty data env seeded with the schema's own entity and value
      // params, so existing parameters stay available while inlining.
      rs = dw.walk(elmevio.manip.impl.common.helpers.DataEnvHelpers.createEmpty(rs.getEntityParams(), rs.getValueParams()), rs, iv);
      return rs;
    }

    public static elmevio.odl.intf.types.query.ForExprVal inline(
      elmevio.odl.intf.types.query.ForExprVal forExprVal, 
      elmevio.manip.impl.types.DataEnv env,
      elmevio.manip.impl.types.NewExprDict exprs, 
      elmevio.odl.intf.types.erschema.ERSchema schema)
    { 
      // function inlines expression references used in forExprVal internals
      elmevio.manip.impl.common.visitors.InlineExprRefVisitor inlineVis = new elmevio.manip.impl.common.visitors.InlineExprRefVisitor();
      // The walker follows variable references through exprs and hands them to the inlining
      // visitor.
      elmevio.manip.impl.common.visitors.VarRefWalker walker = new elmevio.manip.impl.common.visitors.VarRefWalker(exprs, inlineVis, schema);

      // The walk resolves against the caller's env and returns the inlined result.
      return walker.walk(forExprVal, env);
    }
  }
}
