/*
 * Writes schema-typed objects as XML, to a UTF-8 file or to a string, and parses XML from a file
 * or a string into a constructor the caller supplies. Both directions resolve typeName against the
 * schema through SchemaExt.getType, then hand the work to a ValmeTixWriter or ValmeTixReader built
 * from the given converters. Every output path ends in the private write method, and every input
 * path ends in the private read method. All reads share one scanner factory, taken from Config
 * when the class is loaded.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using ocean.common;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.types;
using schema.valmetix.common;
using schema.valmetix.config;
using schema.valmetix.helpers;
using schema.valmetix.intf;
using schema.valmetix.reader;
using schema.valmetix.writer;
using schema.valmetix.xmlout;
using schema.valmetix.xmlscan.intf;

namespace schema.valmetix {
    /// <summary>
    /// Static entry points that write schema-typed objects as XML and read them back through
    /// constructors. The no-converter overloads pass an empty ConverterCol.
    /// </summary>
    public class ValmeTix {
        /// <summary>
        /// Shared by every read; the file and string readers differ only in whether they ask it to
        /// scan a file or a string.
        /// </summary>
        private static readonly XMLScan.Factory xmlScanFactory = Config.DEFAULT_XML_SCAN_FACTORY;
        
        [JavaThrownExceptions("1;schema/valmetix/common/XmlIOException;")]
        public static void writeXMLFile(SchemaTraverser obj, String fileName, Schema schema, String typeName) {
            ValmeTix.writeXMLFile(obj, fileName, schema, typeName, new ConverterCol());
        }
        
        public static String writeXML(SchemaTraverser obj, Schema schema, String typeName) {
            string result = ValmeTix.writeXML(obj, schema, typeName, new ConverterCol());
            return result;
        }
        
        [JavaThrownExceptions("1;schema/valmetix/common/XmlIOException;")]
        public static void writeXMLFile(SchemaTraverser obj, String fileName, Schema schema, String typeName, ConverterCol converters) {
            try {
                OutputStream os = new FileOutputStream(fileName);
                String encoding = Config.UTF_8_ENCODING_NAME;
                // The declaration written below names UTF-8 literally, so changing this encoding
                // name means changing that string too.
                BufferedWriter bufWriter = new BufferedWriter(new OutputStreamWriter(os, encoding));
                try {
                    XMLOutput xmlOut = new XMLOutput(bufWriter);
                    xmlOut.writeXMLDeclaration("UTF-8");
                    ValmeTix.write(xmlOut, schema, typeName, obj, converters);
                }
                finally {
                    // Closing the buffered writer flushes pending text and closes the file stream
                    // under it, even when write throws; without it the end of the document could
                    // be lost.
                    bufWriter.close();
                }
            }
            catch (FileNotFoundException e) {
                // FileNotFoundException is a subclass of IOException, so this catch must stay
                // before the next one; a file that cannot be opened is wrapped without being
                // logged.
                throw new XmlIOException(e);
            }
            catch (IOException ex) {
                // Other I/O failures, including one raised by close in the finally block, are
                // logged through Err.info before being wrapped.
                Err.info(ex);
                throw new XmlIOException(ex);
            }
        }
        
        /// <summary>
        /// The string gets no XML declaration, unlike the file output.
        /// </summary>
        public static String writeXML(SchemaTraverser obj, Schema schema, String typeName, ConverterCol converters) {
            StringWriter sw = new StringWriter();
            XMLOutput xmlOut = new XMLOutput(sw);
            ValmeTix.write(xmlOut, schema, typeName, obj, converters);
            // The whole document is held in memory, and a StringWriter needs no close.
            string result = sw.getBuffer().ToString();
            return result;
        }
        
        /// <summary>
        /// The type lookup happens before anything is written here, but for file output the file
        /// has already been created and given its declaration by then.
        /// </summary>
        private static void write(XMLOutput @out, Schema schema, String typeName, SchemaTraverser obj, ConverterCol converters) {
            ValmeTixWriter xmlWriter = ValmeTixWriter.create(converters);
            TypeExt type = SchemaExt.getType(typeName, schema);
            xmlWriter.writeXmlRoot(@out, type, obj);
        }
        
        [JavaThrownExceptions("1;schema/valmetix/common/ValmeTixException;")]
        public static void readXMLFile(String fileName, Schema schema, String typeName, UntypedConstr constr) {
            ValmeTix.readXMLFile(fileName, schema, typeName, constr, new ConverterCol());
        }
        
        [JavaThrownExceptions("1;schema/valmetix/common/ValmeTixException;")]
        public static void readXMLFile(String fileName, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters) {
            // The scanner is closed by read, even when parsing fails.
            ValmeTix.read(ValmeTix.xmlScanFactory.scanFile(fileName), schema, typeName, constr, converters);
        }
        
        [JavaThrownExceptions("1;schema/valmetix/common/ValmeTixException;")]
        public static void readXMLString(String xml, Schema schema, String typeName, UntypedConstr constr) {
            ValmeTix.readXMLString(xml, schema, typeName, constr, new ConverterCol());
        }
        
        [JavaThrownExceptions("1;schema/valmetix/common/ValmeTixException;")]
        public static void readXMLString(String xml, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters) {
            ValmeTix.read(ValmeTix.xmlScanFactory.scanString(xml), schema, typeName, constr, converters);
        }
        
        /// <summary>
        /// Looks up typeName in the schema, then fills constr from the XML root. The scan is always
        /// closed, but constr may be left partly built on error.
        /// </summary>
        [JavaThrownExceptions("1;schema/valmetix/common/ValmeTixException;")]
        private static void read(XMLScan scan, Schema schema, String typeName, UntypedConstr constr, ConverterCol converters) {
            ValmeTixReader xmlReader = ValmeTixReader.create(converters);
            TypeExt type = SchemaExt.getType(typeName, schema);
            try {
                // The result is built inside constr; a caller that passed, for example,
                // XmlHints.constructor().asUntyped() collects it through that builder's dispose,
                // which fails unless done was called on it.
                xmlReader.parseXmlRoot(scan, type, constr);
            }
            finally {
                scan.close();
            }
        }
        
        /// <summary>
        /// Instances are possible, but every reading and writing member is static.
        /// </summary>
        public ValmeTix() {
        }
        
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone() {
            ObjectImpl.clone(this);
            Object result = base.MemberwiseClone();
            return result;
        }
        
        [JavaFlags(4227073)]
        public override String ToString() {
            String result = ObjectImpl.jloToString(this);
            return result;
        }
    }
}
