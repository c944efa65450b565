/*
 * Holds, as readonly fields, the pieces built when a GRS report is opened for printing: the logic
 * function, report schema, data schema, app proxy, data source and stored query arguments.
 * PrintoutPreparer creates it and later reads it to reload data, fetch rows and render output. Any
 * change yields a new instance.
 */
using com.ms.vjsharp.cor;
using elmevio.logic.intf;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.models;

namespace elmevio.ui.appLogic.api
{
    public class ReportAndLogicFunc
    {
        private readonly LogicFunc logicFunc;
        private readonly ReportSchema report;
        /// <summary>
        /// Either the schema stored in the GRS or, when it has none, the one retrieved from the
        /// data source.
        /// </summary>
        private readonly ODDLSchema oddl;
        private readonly APIAppProxy appProxy;
        private readonly ODDLDataSource dataSource;
        /// <summary>
        /// Query arguments stored in the GRS; before fetching, caller-supplied arguments with the
        /// same name replace these and others are appended.
        /// </summary>
        private readonly RSQueryArgs args;

        public ReportAndLogicFunc(LogicFunc logicFunc, ReportSchema report, ODDLSchema oddl, APIAppProxy appProxy, ODDLDataSource dataSource, RSQueryArgs args)
        {
            this.logicFunc = logicFunc;
            this.report = report;
            this.oddl = oddl;
            this.appProxy = appProxy;
            this.dataSource = dataSource;
            this.args = args;
        }

        public virtual LogicFunc getLogicFunc()
        {

            return logicFunc;
        }

        public virtual ReportSchema getReport()
        {

            return report;
        }

        public virtual ODDLSchema getODDL()
        {

            return oddl;
        }

        public virtual APIAppProxy getAppProxy()
        {

            return appProxy;
        }

        public virtual ODDLDataSource getDataSource()
        {

            return dataSource;
        }

        public virtual RSQueryArgs getQueryArgs()
        {
            return args;
        }

        /**
         * Specifies arbitrary data source object to be used in report data query
         *
         * @param dataSource arbitrary data source
         * @return new object of class ReportAndLogicFunc
         */

        public virtual ReportAndLogicFunc setODDLDataSource(ODDLDataSource dataSource)
        {
            // Only the data source changes; the app proxy, built with the original source, is
            // passed on unchanged.
            return new ReportAndLogicFunc(logicFunc, report, oddl, appProxy, dataSource, args);
        }}
}
