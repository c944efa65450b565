/*
 * Wraps an XMLReader so that an XML schema can be read as an ER schema and a document as tree
 * data. tryCreate points the reader at the XML and XSD and returns null if the reader rejects
 * them; createExternal skips that step and uses the reader as it stands. The XML schema is fetched
 * once and cached, while the ER schema is recomputed on every call.
 */
using System;
using ocean.common;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl_xml.xml;


namespace elmevio.odl_xml.metadata
{
    public class ODDLReader
    {
        private readonly String uriOrNull;
        private readonly String xsdOrNull;

        private XMLReader reader;
        private XMLSchema schema;

        private ODDLReader(String uriOrNull, String xsdOrNull, XMLReader reader)
        {
            this.uriOrNull = uriOrNull;
            this.reader = reader;
            this.xsdOrNull = xsdOrNull;
        }
        
        private bool loadXml()
        {
            String mXml = uriOrNull;
            String mXsd = xsdOrNull;
            Err.errN(mXml, mXsd);
            bool set = reader.trySetUri(mXml, mXsd);
            return(set);
        }
        public static ODDLReader tryCreate(String uri, String xsd, XMLReader reader)
        {
            ODDLReader oddlReaderXml = new ODDLReader(uri, xsd, reader);
            if(oddlReaderXml.loadXml()) return(oddlReaderXml); else return null;
        }
        public static ODDLReader createExternal (XMLReader reader)
        {
            return new ODDLReader(null, null, reader);
        }

        public virtual ODDLSchema tryRetriveODDLSchema()
        {
            if(reader == null)
            {
                return(null);
            }
            
            // The schema is cached after the first successful read; a null result is retried on
            // the next call.
            if(this.schema == null)
            {
                this.schema = reader.tryGetXMLSchema();
            }
            
            if(this.schema == null)
            {
                return(null);
            }
            
            return(ERSchemaComputer.tryODDLSchemaFromXMLSchema(this.schema));
        }
        
        public virtual TreeData tryReadData()
        {
            if(reader == null)
            {
                return(null);
            }
            
            return(reader.tryComputeTreeData());
        }
        
    }
}
