/*
 * Keeps the result-set tables and master names given at construction, and on demand builds either
 * tree data or an ODDL schema from them. Each call constructs a new computer over the same two
 * arrays, so nothing is cached between calls, and the methods can be called repeatedly or in any
 * order.
 */
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl_xml.resultSets.intf;

namespace elmevio.odl_xml.resultSets.impl
{
    [JavaInterfaces("1;elmevio/odl_xml/resultSets/intf/ResultSetsReader;")]
    public class ResultSetsReaderImpl: ResultSetsReader
    {
        private readonly ResultSet[] tables;
        
        private readonly string[] masters;
        
        public ResultSetsReaderImpl(ResultSet[] tables, string[] masters)
        {
            this.tables = tables;
            this.masters = masters;
        }
        
        /// <summary>
        /// The limit is handed to the tree computer, so the data computed from the same tables
        /// depends on the limit of each call.
        /// </summary>
        public virtual TreeData tryComputeTreeData(DataLimit limit)
        {
            TreeData result = new TreeDataComputer(this.tables, this.masters, limit).computeTreeData();
            return result;
        }
        
        public virtual ODDLSchema tryGetODDLSchema()
        {
            ODDLSchema result = new ODDLSchemaComputer(this.tables, this.masters).getODDLSchema();
            return result;
        }
    }
}
