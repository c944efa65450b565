/*
 * Decides whether a named report parameter can be removed. It walks the report twice with the same
 * DataWalker and starting environment. The first pass only collects expressions. The second
 * visitor is built from those collected expressions, so the extraction walk must finish before it
 * is created.
 */
using ERSchema = elmevio.odl.intf.types.erschema.ERSchema;
using ReportSchema = elmevio.reportschema.document.ReportSchema;
using DataWalker = elmevio.manip.impl.common.DataWalker;
using ExpressionExtractorVisitor = elmevio.manip.impl.common.visitors.ExpressionExtractorVisitor;
using RemoveEntityCheckerVisitor = elmevio.manip.impl.data.RemoveEntityCheckerVisitor;
using DataContextUtil = elmevio.manip.impl.data.DataContextUtil;
using DataContext = elmevio.manip.impl.types.DataContext;
using DataEnv = elmevio.manip.impl.types.DataEnv;

namespace elmevio.manip.impl.complex {

  public class RemoveEntityChecker {

    public static bool canRemove(ERSchema schema, ReportSchema report, string paramName) {
      DataWalker walker = new DataWalker(schema);
      // The environment starts from the report's own entity and value parameters, with no
      // iteration references.
      DataEnv env = DataContextUtil.createInitialEnv(schema, DataContext.create(report.getEntityParams(), report.getValueParams(), elmevio.manip.impl.types.RSIterRefArray.EMPTY));
      ExpressionExtractorVisitor extractor = new ExpressionExtractorVisitor();
      walker.walk(env, report, extractor);
      RemoveEntityCheckerVisitor removeEntityChecker = new RemoveEntityCheckerVisitor(paramName, extractor.getResult());
      walker.walk(env, report, removeEntityChecker);
      bool res = removeEntityChecker.getResult();
      return res;
    }

  }
}
