/*
 * Serves ODDL data from XML held in memory. setServer reads data and schema through an ODDLReader
 * and builds an XmlQueryComputer over them; fetches and argument navigation then go to
 * ClientSideDataSourceHelper with that computer. There are two ways to load: an XML server with a
 * URI and an XSD, or external XML that the reader supplies. Both run the same steps, schema first
 * and then computer. Loaded state stays in fields, and reloadData reuses the stored reader and
 * schema, so it works only after a load has read data.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.parameters;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.server;
using elmevio.odl_xml.engine;
using elmevio.odl_xml.metadata;
using elmevio.odl_xml.xml;
using ocean.common;

namespace elmevio.odl_xml.client_side_data_source
{
    /// <summary>
    /// Data source over an XML file and schema, or external XML from the reader. The computer is
    /// non-null only after a successful load.
    /// </summary>
    [JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
    public class XMLDataSource : ODDLDataSource
    {
        /// <summary>
        /// Null for external XML or before any XML server is set; getServer derives the reported
        /// server kind from it alone.
        /// </summary>
        private XMLServer serverOrNull;
        /// <summary>
        /// Given at construction and used by both load paths: it is passed when an ODDLReader is
        /// created and, for external XML, asked for the tree data directly.
        /// </summary>
        private readonly XMLReader reader;
        /// <summary>
        /// Passed as-is to every ClientSideDataSourceHelper call, so those calls see whatever the
        /// last load or reload left here.
        /// </summary>
        private XmlQueryComputer computerOrNull;
        /// <summary>
        /// Kept so reloadData can read again without the server details.
        /// </summary>
        private ODDLReader oddlReaderOrNull;
        /// <summary>
        /// Read by tryRetrieveODDL, by argument validation in tryFetchData and by reloadData.
        /// </summary>
        private ODDLSchema schemaOrNull;
        private TreeData dataOrNull;

        public XMLDataSource(XMLReader reader)
        {
            this.serverOrNull = null;
            this.reader = reader;
            this.computerOrNull = null;
            this.oddlReaderOrNull = null;
            this.dataOrNull = null;
            this.schemaOrNull = null;
        }

        virtual public ODDLSchema tryRetrieveODDL()
        {
            ODDLSchema o = ClientSideDataSourceHelper.tryRetrieveODDL(schemaOrNull);
            return o;
        }

        public virtual SetServerResult setServer(Server server)
        {
            // Any false from doSetServer, whether a wrong server kind or a failed read, is
            // reported as invalid XML.
            SetServerResult o = doSetServer(server)
                ? SetServerResult.createOk()
                : SetServerResult.createError(SetServerError.createInvalidXml());
            return o;
        }

        /// <summary>
        /// Returns false for the listed kinds without touching state; any other kind throws.
        /// </summary>
        private bool doSetServer(Server server)
        {
            bool b;

            if(server.isSql() || server.isOracle() || server.isExternalOracle()
                || server.isExternalResultSets() || server.isNone()) 
            {
                // Because no field is changed here, data from an earlier successful load stays
                // usable.
                Err.info("XMLServer required");
                b = false;
            } 
            else if(server.isExternalXml()) 
            {
                b = trySetExternal();
            } 
            else if(server.isXml()) 
            {
                // serverOrNull is set before loading, so getServer reports this XML server even
                // when the load below fails.
                serverOrNull = server.asXml();
                XMLServer xmlServer = (server.asXml());
                // The reader is built from the server's URI and XSD together with the shared
                // XMLReader.
                ODDLReader xmlReader = ODDLReader.tryCreate(xmlServer.getUri(), xmlServer.getXsd(), this.reader);
                // Stored even when null, so reloadData works only after a successful reader
                // creation.
                this.oddlReaderOrNull = xmlReader;
  
                if(xmlReader == null) 
                {
                    b = false;
                } 
                else 
                {
                    // If this read returns null, the earlier data, schema and computer stay in
                    // place even though oddlReaderOrNull now holds the new reader.
                    TreeData data = xmlReader.tryReadData();
                    if(data == null) 
                    {
                        b = false;
                    } 
                    else 
                    {
                        this.dataOrNull = data;
                        ODDLSchema odSc = xmlReader.tryRetriveODDLSchema();
                        this.schemaOrNull = odSc;

                        // With no schema, the computer is cleared, so b is false.
                        this.computerOrNull = null;
                        if(odSc != null)
                        {
                            // The computer is built from the data plus the schema's ER part and
                            // mapping; it can come back null, which makes the load fail.
                            this.computerOrNull = XmlQueryComputer.tryCreateXmlQueryComputer(data, odSc.getEr(), odSc.getMapping());
                        }
                        b = computerOrNull != null;
                    }
                }
            } 
            else 
            {
                // A server kind not tested above throws instead of returning false.
                throw Err.errM(server);
            }
            return b;
        }

        /// <summary>
        /// Clears serverOrNull so that getServer reports external XML.
        /// </summary>
        private bool trySetExternal()
        {
            serverOrNull = null;
            // The external reader is stored before the data is checked, so reloadData later uses
            // this reader.
            ODDLReader uxmlReader = ODDLReader.createExternal(this.reader);
            this.oddlReaderOrNull = uxmlReader;
            // Here the data comes from the XMLReader itself, not from the ODDLReader as on the
            // file path.
            TreeData uData = this.reader.tryComputeTreeData();

            bool b;
            // No external data fails, as a file with no data does.
            if(uData == (TreeData) null) 
            {
                b  = false;
            } 
            else 
            {
                this.dataOrNull = uData;
                // The schema is still taken from the ODDLReader, even though the data did not come
                // from it.
                ODDLSchema odSc = uxmlReader.tryRetriveODDLSchema();
                this.schemaOrNull = odSc;
                this.computerOrNull = null;
                if(odSc != null)
                {
                    this.computerOrNull = XmlQueryComputer.tryCreateXmlQueryComputer(uData, odSc.getEr(), odSc.getMapping());
                }
                b = computerOrNull != null;
            }
            return b;
        }

        public virtual Server getServer()
        {
            XMLServer xls = serverOrNull;
            Server s;
            // An XML server set by setServer is reported as XML; a null field, after external XML
            // or before any set, is reported as external XML.
            if(xls != null)
            {
                s = Server.createXml(xls);
            } 
            else 
            {
                s = Server.createExternalXml();
            }
            return s;
        }

        public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query,
            RSQueryArgs args, DataLimit limit)
        {
            // Arguments are checked against the stored schema, not the schema passed in; checking
            // is skipped when no schema was loaded.
            ODDLSchema oddl = schemaOrNull;
            if(oddl != null)
            {
                ODLFactory.createValidator().validateArgs(args, query.getParams(),
                    query.getValueParams(), oddl);
            }
            // The schema passed in and the stored computer go to the helper unchanged.
            LimitedTreeData ret = ClientSideDataSourceHelper.tryFetchData(schema, query, args, limit,
                computerOrNull);
            return ret;
        }

        /// <summary>
        /// This method and the three below pass the reference, schema and current value straight
        /// through, together with the stored computer.
        /// </summary>
        public virtual OddlParameterArrayOption getFirstArgValue(string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getFirstArgValue(@ref, oddl,
                computerOrNull);
            return ret;
        }

        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal,
            string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getPreviousArgValue(currVal,
                @ref, oddl, computerOrNull);
            return ret;
        }

        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal,
            string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getNextArgValue(currVal,
                @ref, oddl, computerOrNull);
            return ret;
        }

        public virtual OddlParameterArrayOption getLastArgValue(string @ref, ODDLSchema oddl)
        {
            OddlParameterArrayOption ret = ClientSideDataSourceHelper.getLastArgValue(@ref,
                oddl, computerOrNull);
            return ret;
        }

        /// <summary>
        /// No procedure return types are offered for XML, so every call returns null.
        /// </summary>
        public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, UserProcCall proc)
        {
            return null;
        }

        public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query)
        {
            return null;
        }

        /// <summary>
        /// Hierarchical queries are not offered by this source.
        /// </summary>
        public virtual bool hierarchySupport()
        {
            return false;
		}

        /// <summary>
        /// Re-reads data through the stored reader and keeps the loaded schema. Requires an earlier
        /// successful load; on failure computerOrNull may become null.
        /// </summary>
        public virtual bool reloadData()
        {
            ODDLSchema schema = schemaOrNull;
            ODDLReader xmlReader = oddlReaderOrNull;

            bool b;

            // A schema exists only after some load has read data, so a source that was never
            // loaded returns false here.
            if(schema == null || xmlReader == null) 
            {
                b = false;
            } 
            else 
            {
                // The read goes through the ODDLReader stored by the last load, so it uses that
                // load's source again.
                TreeData data = xmlReader.tryReadData();

                if(data == null) 
                {
                    b = false;
                } 
                else 
                {
                    this.dataOrNull = data;
                    // As in setServer, a failed build clears the old computer.
                    computerOrNull = XmlQueryComputer.tryCreateXmlQueryComputer(data, schema.getEr(), schema.getMapping());
                    b = computerOrNull != null;
                }
            }
            return b;
        }

        public virtual void close()
        {
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the clone shares the reader, computer,
            // schema and data objects with this instance.
            object o = base.MemberwiseClone();
            return o;
        }

        [JavaFlags(4227073)]
        public override string ToString()
        {
            string s = ObjectImpl.jloToString(this);
            return s;
        }
    }
}
