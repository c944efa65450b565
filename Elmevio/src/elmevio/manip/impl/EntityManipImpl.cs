/*
 * Reports whether the entity parameter paramName can be removed by passing the schema and report
 * to RemoveEntityChecker.
 */
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.manip.impl.complex;
using elmevio.manip.intf;

namespace elmevio.manip.impl
{
    public class EntityManipImpl : EntityManip
    {
        public virtual bool canRemoveEntityParam(ERSchema schema, ReportSchema report, string paramName)
        {
            bool res = RemoveEntityChecker.canRemove(schema, report, paramName);
            return res;
        }
    }
}
