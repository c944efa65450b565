/*
 * Updates an old report by resetting its identifier seed and then converting its expressions
 * against the schema and user function expressions.
 */
namespace elmevio.manip.impl
{
    public class OldReportFixer {
      private static readonly elmevio.reportschema.document.IdentGenSeed DEFAULT_SEED = elmevio.reportschema.document.IdentGenSeed.create("unique", 10000); // the seed DocumentHelper gives a new report

      public static elmevio.reportschema.document.ReportSchema fix(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.ufn.intf.types.UFSchema ufSchemaOrNull) {
        rs = rs.setSeed(DEFAULT_SEED);
        // A missing user function schema is replaced by an empty one, so the conversion below
        // still has a schema to read expressions from.
        if (ufSchemaOrNull == null) {
          ufSchemaOrNull = elmevio.ufn.helpers.UFNHelpers.getEmptySchema(null);
        }

        rs = elmevio.manip.impl.expr.ExpressionConverter.convert(rs, schema, ufSchemaOrNull.getExprs());

        return rs;
      }
    }
}
