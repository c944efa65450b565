/*
 * Gives read-only access to one Core together with the ODDL it was built against, handing most
 * lookups to CoreHelpers. Table lookups return a TableInfo built from the same pair, so callers
 * can move from the whole core to one table without passing the schema along.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl_sql.engine.planner.types;

namespace elmevio.odl_sql.engine.planner.common
{
    public class CoreInfo
    {
        private readonly ODDL oddl;
        private readonly Core core;

        public CoreInfo(ODDL oddl, Core core)
        {
            this.oddl = oddl;
            this.core = core;
        }

        public virtual Core unwrapCore()
        {
            return core;
        }

        public virtual ODDL unwrapODDL()
        {
            return oddl;
        }

        public virtual DataType getValType(string valref)
        {
            DataType a = CoreHelpers.findValue(core.getValues(), valref).getType();
            return a;
        }

        public virtual CoreSig getSig()
        {
            CoreSig a = CoreHelpers.getCoreSig(core);
            return a;
        }

        /// <summary>
        /// A new TableInfo is built on every call. Nothing is cached, so repeated lookups of the
        /// same reference each create a separate wrapper.
        /// </summary>
        public virtual TableInfo getTable(string tblRef)
        {
            TableInfo a = new TableInfo(oddl, core, tblRef);
            return a;
        }

        public virtual TblRefs getAllRegularTblRefs()
        {
            TblRefs a = CoreHelpers.getAllRegularTblRefs(core);
            return a;
        }
    } // end of CoreInfo
}
