/*
 * Extracts expressions from a report into a dictionary. It then walks the report with
 * IdenticalIdsFixVisitor, which uses that dictionary. The walk starts from an environment holding
 * only the report's entity and value parameters, and the walked schema is returned.
 */
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.fixer.visitors;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;

namespace elmevio.manip.impl.fixer
{
public class Fixer 
{
    /// <summary>
    /// The same ER schema, which may be null, is passed to the extractor, the walker and the
    /// visitor.
    /// </summary>
    public static ReportSchema fixIdenticalIds(ReportSchema rs,ERSchema erOrNull)
    {
        NewExprDict newIdDict = ExpressionExtractor.extract(rs,erOrNull);

        DataWalker walker = new DataWalker(erOrNull);
                        
        DataEnv env = DataEnvHelpers.createEmpty(rs.getEntityParams(),rs.getValueParams());
        
        ReportSchema newRs = walker.walk(env,rs,new IdenticalIdsFixVisitor(newIdDict,erOrNull));
        return newRs;
    }
}
}
