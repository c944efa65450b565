/*
 * Holds the clients, invoices and products read from an XML file, together with the paths of two
 * temporary files written from built-in byte resources chosen by language. createDataSet reads the
 * XML first, then writes both resources to temp files and builds the instance. The set methods
 * never change an instance: each returns a new DataSet that shares the same temp file paths. The
 * canRemove checks scan invoices for references, and the seed generators hand out ids not yet used
 * in a collection. dispose deletes the shared temp files, so call it only when no instance built
 * from them is still in use.
 */
using System;
using System.IO;

namespace BrateTec.ds
{
    public class DataSet
    {
        // Data structures

        private readonly Klienci clients;
        private readonly Faktury invoices;
        private readonly Towary products;

        // application-shared stuff (language dependent)

        private readonly String xsdFile;
        private readonly String ufnFile;
        private String lang;


        // Constructor

        private DataSet( Klienci k, Faktury f, Towary t, String xsd, String ufn )
        {
            clients = k;
            invoices = f;
            products = t;
            xsdFile = xsd;
            ufnFile = ufn;
        }

        public String getXSD()     { return xsdFile; }
        public String getUFNPath() { return ufnFile; }

        public static DataSet createDataSet(String srcFileName, String lang)
        {
            // The XML is read before any temp file is created, so if readXML throws an IOException
            // no temp files are left behind.
            XMLDataSource xds = readXML(srcFileName);

            String xsd = prepareFile(getXSD(lang));
            String ufn = prepareFile(getUFN(lang));
            return new DataSet(xds.getKlienci(), xds.getFaktury(),
                        xds.getTowary(), xsd, ufn);
        }

        private static byte[] getXSD( String lang )
        {
            // Only the exact, case-sensitive string "en" selects the English resource; any other
            // value falls back to the default one.
            if (lang.Equals("en"))
                return BuildInRep.XSD_EN;
            else
                return BuildInRep.XSD;
        }

        private static byte[] getUFN( String lang )
        {
            if (lang.Equals("en"))
                return BuildInRep.UFN_EN;
            else
                return BuildInRep.UFN;
        }

        /// <summary>
        /// Deleting these files affects every DataSet that shares the paths. Exceptions are
        /// swallowed, and if deleting xsdFile throws, ufnFile is not attempted.
        /// </summary>
        public void dispose()
        {
            try
            {
                File.Delete(xsdFile);
                File.Delete(ufnFile);
            }
            catch (Exception)
            {}
        }

        private static String prepareFile( byte[] data )
        {
            // GetTempFileName creates a zero-byte file and returns its path; FileMode.Create then
            // truncates and reuses that same file.
            String res = Path.GetTempFileName();
            FileStream fs = File.Open(res, FileMode.Create, FileAccess.Write, FileShare.None);
            fs.Write(data, 0, data.Length);
            fs.Close();
            return res;
        }

        // Methods

        public void writeXML( String fileName )
        {
            // Uses the same schema and element name as readXML, so a file written here can be
            // loaded again by createDataSet.
            XMLDataSource xds = XMLDataSource.create(this.clients, this.invoices, this.products);
            schema.valmetix.ValmeTix.writeXMLFile(
                xds, fileName, XMLDataSource.SCHEMA, "XMLDataSource");
        }

        private static XMLDataSource readXML( String fileName )
        {
            // A missing or empty file is logged and turned into an empty data set. Any other read
            // or parse failure is logged and thrown on as an IOException naming the file, so a file
            // holding data is never replaced by empty data.
            try
            {
               XMLDataSource.Constr constr = XMLDataSource.constructor();
               schema.valmetix.ValmeTix.readXMLFile(
                            fileName, XMLDataSource.SCHEMA, "XMLDataSource", constr.asUntyped());

               // dispose on the constructor returns the XMLDataSource built from the parsed
               // contents.
               return constr.dispose(); 
            }
            catch( Exception e )
            {
                ocean.common.Err.info(e);
                if (File.Exists(fileName) && new FileInfo(fileName).Length > 0)
                    throw new IOException(Path.GetFullPath(fileName) + ": " + e.Message, e);
                return XMLDataSource.create(Klienci.EMPTY, Faktury.EMPTY, Towary.EMPTY);
            }
        }

        public DataSet setProducts( Towary prods )
        {
            // Copy-on-write: this instance keeps its old products, and the new one shares the temp
            // file paths.
            return new DataSet(clients, invoices, prods, xsdFile, ufnFile);
        }

        public DataSet setClients( Klienci cts )
        {
            return new DataSet(cts, invoices, products, xsdFile, ufnFile);
        }

        public DataSet setInvoices( Faktury invs )
        {
            return new DataSet(clients, invs, products, xsdFile, ufnFile);
        }

        public Towary getProducts()
        {
            return this.products;
        }

        public Klienci getClients()
        {
            return this.clients;
        }

        public Faktury getInvoices()
        {
            return this.invoices;
        }

        public Pozycje getPositions()
        {
            return getPositions(invoices);
        }

        private static Pozycje getPositions( Faktury inv )
        {
            // Concatenates the positions of all invoices in invoice order; for example, invoices
            // with 2 and 3 positions give 5 positions. With no invoices the result is
            // Pozycje.EMPTY.
            Pozycje res = Pozycje.EMPTY;
            for( int i = 0; i < inv.size(); i++ )
                res = res.concat(inv.get(i).getPozycje());
            return res;
        }

        // Operations

        public bool canRemoveClient( int id )
        {
            // A match on any one of the three id fields of any invoice blocks removal; with no
            // invoices, removal is always allowed.
            for( int i = 0; i < this.invoices.size(); i++ )
            {
                Faktura x = invoices.get(i);
                if (x.getNabywcaId() == id ||
                    x.getOdbiorcaId() == id ||
                    x.getSprzedawcaId() == id)
                        return false;
            }
            return true;
        }

        public bool canRemoveProduct( int id )
        {
            // Walks every position of every invoice and stops at the first position whose product
            // id matches.
            for( int i = 0; i < invoices.size(); i++ )
            {
                Faktura f = invoices.get(i);
                if (! canRemoveProduct(f.getPozycje(), id))
                    return false;
            }
            return true;
        }

        private static bool canRemoveProduct( Pozycje poss, int prodId )
        {
            for( int i = 0; i < poss.size(); i++ )
                if (poss.get(i).getTowarId() == prodId)
                    return false;
            return true;
        }

        public SeedGen getProductsSeedGen()
        {
            // Each generator starts at 0, so the first candidate it tries is 1.
            return new ProductsSeedGen(products, 0);
        }

        public SeedGen getClientsSeedGen()
        {
            return new ClientSeedGen(clients, 0);
        }

        public SeedGen getInvoicesSeedGen()
        {
            return new InvoiceSeedGen(invoices, 0);
        }

        public SeedGen getPositionsSeedGen()
        {
            return new PositionsSeedGen(invoices, 0);
        }

        // Various stuff

        public interface SeedGen
        {
            int next();
        }

        /// <summary>
        /// Takes a snapshot of all invoice positions when it is constructed, so positions added to
        /// invoices later are not seen by next.
        /// </summary>
        private class PositionsSeedGen: SeedGen
        {
            private int start;
            private Pozycje pos;

            public PositionsSeedGen( Faktury inv, int start )
            {
                this.start = start;
                pos = getPositions(inv);
            }

            /// <summary>
            /// Advances the counter before each test, so each call returns a value greater than the
            /// previous one until the counter wraps. For example, with ids {1,2,4} and a start of
            /// 0, the first call returns 3 and the second returns 5. From Int32.MaxValue the
            /// counter wraps to 0 instead of overflowing.
            /// </summary>
            public int next()
            {
                while(true)
                {
                    if (start == Int32.MaxValue)
                        start = 0;
                    else
                        start++;

                    if (isValid(pos, start))
                        return start;
                }
            }

            private static bool isValid( Pozycje p, int key )
            {
                // Linear scan over all positions, so each candidate costs O(n) and one next call
                // costs O(n × skipped ids).
                for( int i = 0, n = p.size(); i < n; i++ )
                    if (p.get(i).getId() == key)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Same search as PositionsSeedGen, but it checks against the product collection passed to
        /// the constructor.
        /// </summary>
        private class ProductsSeedGen: SeedGen
        {
            private int start;
            private Towary prods;

            public ProductsSeedGen( Towary prods, int start )
            {
                this.start = start;
                this.prods = prods;
            }

            public int next()
            {
                while(true)
                {
                    // The wrap to 0 keeps start non-negative; without it, incrementing
                    // Int32.MaxValue would overflow to a negative value in an unchecked context.
                    if (start == Int32.MaxValue)
                        start = 0;
                    else
                        start++;

                    if (isValid(prods, start))
                        return start;
                }
            }

            private static bool isValid( Towary ts, int key )
            {
                for( int i = 0, n = ts.size(); i < n; i++ )
                    if (ts.get(i).getId() == key)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Same search scheme, checked against client ids.
        /// </summary>
        private class ClientSeedGen : SeedGen
        {
            private int start;
            private Klienci clients;

            public ClientSeedGen( Klienci clients, int start )
            {
                this.start = start;
                this.clients = clients;
            }

            public int next()
            {
                while(true)
                {
                    if (start == Int32.MaxValue)
                        start = 0;
                    else
                        start++;

                    if (isValid(clients, start))
                        return start;
                }
            }

            private static bool isValid( Klienci cts, int key )
            {
                for( int i = 0, n = cts.size(); i < n; i++ )
                    if (cts.get(i).getId() == key)
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Same search scheme, checked against invoice ids rather than position ids.
        /// </summary>
        private class InvoiceSeedGen: SeedGen
        {
            private int start;
            private Faktury invs;

            public InvoiceSeedGen( Faktury invs, int start )
            {
                this.start = start;
                this.invs = invs;
            }

            public int next()
            {
                while(true)
                {
                    if (start == Int32.MaxValue)
                        start = 0;
                    else
                        start++;

                    if (isValid(invs, start))
                        return start;
                }
            }

            private static bool isValid( Faktury invs, int key )
            {
                for( int i = 0, n = invs.size(); i < n; i++ )
                    if (invs.get(i).getId() == key)
                        return false;
                return true;
            }
        }
    }
}
