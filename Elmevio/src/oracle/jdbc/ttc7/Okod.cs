/*
 * Builds and parses several TTC function messages. Each class pairs a marshal step with a receive
 * loop. Marshal writes a function header and argument fields through the shared MAREngine. Receive
 * reads one-byte message codes until an end or error code arrives. Each class owns a TTIoer built
 * on the same engine, and code 4 in every loop hands the stream to it. Codes outside the handled
 * set either go to throwSqlException with 401 or are skipped. Oversion and v8Odscrarr keep what
 * they read, version text and number or column descriptors, for later getters or for filling
 * DBColumn arrays.
 */
using System;
using System.Text;
using com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{
    /*
     * OKOD Message
     * Model: Single Row Oriented Message (not "Upi Move" message) 
     */
    public class Okod : TTIfun
    {
        /// <summary>
        /// valueItem must be an NtyTTCItem, or the cast below throws InvalidCastException;
        /// originalItem only supplies byte_value to marshal.
        /// </summary>
        public Okod(MAREngine meg, oracle.jdbc.dbaccess.DBItem originalItem, oracle.jdbc.dbaccess.DBItem valueItem)
            : base((sbyte)3, 0, (sbyte)92)
        {
            /* Set the marshaling engine */
            setMarshalingEngine(meg);

            /* Create the Error Object*/
            oer = new TTIoer(meg);

            ref_item = originalItem;
            value_item = (NtyTTCItem)valueItem;
        }

        /// <summary>
        /// Reads one leading byte, then loops on message codes. Code 1 unmarshals another value
        /// into value_item, code 4 returns after error processing, and any other code goes to error
        /// 401. Code 4 is the only return, so the loop keeps reading until it arrives.
        /// </summary>
        public virtual void receive()
        {
            /* define the return values */
            int return_code = meg.unmarshalSB1();

            while (true)
            {
                return_code = meg.unmarshalSB1();
                switch (return_code)
                {
                    /* 
                     * Basic ITEM unmarshalling based on TTC format
                     */
                    case 1:
                        value_item.unmarshal();
                        break;

                    // Code 4 carries the error/status block; processError raises if it reports an
                    // error, otherwise it ends the loop.
                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        return;

                    default:
                        oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
                        break;
                }
            }
        }

        /// <summary>
        /// After the header, only the DALC holding ref_item.byte_value varies between calls; every
        /// other field is a constant.
        /// </summary>
        public override void marshal()
        {
            marshalFunHeader();

            /* Sequence number of the message */
            meg.marshalUWORD(4L);

            meg.marshalO2U(false);  /* parseComplete */
            meg.marshalUB4(0);

            meg.marshalO2U(false);  /* mode */
            meg.marshalO2U(false);  /* isIDO */
            meg.marshalO2U(false);  /* queryDes */
            meg.marshalO2U(false);  /* valDes */

            meg.marshalDALC(ref_item.byte_value);
            meg.marshalUB2(0);  /* locator length */
            meg.marshalUB4(0); /* requiredLocatorRead */
            meg.marshalUB4(3L); /* altRepType */
        }

        private oracle.jdbc.dbaccess.DBItem ref_item;
        private NtyTTCItem value_item;
    }

    /*
     * OOPEN Message
     * Model: Single Row Oriented Message (not "Upi Move" message)
     */
    public class Oopen : TTIfun
    {
        /// <summary>
        /// Sent first by marshal; init sets it back to true.
        /// </summary>
        private bool cidO2U;

        private int cid;

        /// <summary>
        /// Written as a UWORD after cidO2U; init resets it to 0.
        /// </summary>
        private long opesiz;

        public Oopen(MAREngine meng)
            : base(3, 0, 2)
        {
            cidO2U = true;
            ((TTIMsg)this).setMarshalingEngine(meng);
            oer = new TTIoer(meng);
        }

        /// <summary>
        /// Resets the error object and per-call fields so one Oopen can be reused. cid returns to
        /// 0, which receive hands back unchanged if the reply has no code 8.
        /// </summary>
        public virtual void init()
        {
            oer.init();
            cidO2U = true;
            cid = 0;
            opesiz = 0L;
        }

        /// <summary>
        /// Loops until code 4 (after error processing) or code 9. Code 8 carries the cursor id as
        /// an SWORD, and other codes are skipped without reading more. Example: codes 8, id 5, then
        /// 9 return 5.
        /// </summary>
        public virtual int receive()
        {
            int done = 0;
            while (done == 0)
            {
                int msg = meg.unmarshalSB1();
                switch (msg)
                {
                    case 8:
                        cid = meg.unmarshalSWORD();
                        break;
                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        done = 1;
                        break;
                    case 9:
                        done = 1;
                        break;
                }
            }
            return cid;
        }

        [JavaFlags(4)]
        public override void marshal()
        {
            ((TTIfun)this).marshalFunHeader();
            meg.marshalO2U(cidO2U);
            meg.marshalUWORD(opesiz);
        }
    }

    /*
     * OVERSION Message
     * Model: Single Row Oriented Message (not "Upi Move" message)
     */
    public class Oversion : TTIfun
    {
        /// <summary>
        /// Holds a preset byte sequence until receive replaces it with the version text from the
        /// reply; getVersion returns whichever is current.
        /// </summary>
        private sbyte[] rdbmsVersion;

        private bool rdbmsVersionO2U;

        private int bufLen;

        private bool retVerLenO2U;

        private int retVerLen;

        private bool retVerNumO2U;

        private long retVerNum;


        /// <summary>
        /// The three O2U flags end up true after engine setup, so marshal sends them as true;
        /// bufLen 256 is sent as the SWORD length.
        /// </summary>
        public Oversion(MAREngine meng)
            : base((sbyte)3, 0, (sbyte)0x3b)
        {
            rdbmsVersion = new sbyte[18]{78, 111, 116, 32, 100, 101, 116, 101, 114, 109, 105, 110, 101, 100, 32,
	   121, 101, 116};
            rdbmsVersionO2U = false;
            bufLen = 256;
            retVerLenO2U = false;
            retVerNumO2U = false;
            ((TTIMsg)this).setMarshalingEngine(meng);
            // Built from the meg field, so it follows setMarshalingEngine.
            oer = new TTIoer(meg);
            rdbmsVersionO2U = true;
            retVerLenO2U = true;
            retVerNumO2U = true;
        }

        /// <summary>
        /// The loop exits through the trailing break. Code 9 and code 4 (after error processing)
        /// fall through to it, while code 8 and unknown codes continue. A second code 8 in one
        /// reply reports error 401, and a null version text reports error 438.
        /// </summary>
        public virtual void receive()
        {
            int received = 0;
            int msg;
            for (; ; )
            {
                msg = meg.unmarshalSB1();
                switch (msg)
                {
                    case 9:
                        break;

                    case 8:
                        if (received != 0) { oracle.jdbc.dbaccess.DBError.throwSqlException(401, null); }
                        retVerLen = meg.unmarshalUB2();
                        rdbmsVersion = meg.unmarshalCHR(retVerLen);
                        if (rdbmsVersion == null) { oracle.jdbc.dbaccess.DBError.throwSqlException(438, null); }
                        retVerNum = (long)meg.unmarshalUB4();
                        received = 1;
                        continue;

                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        break;

                    default:
                        oracle.jdbc.dbaccess.DBError.throwSqlException(401, null);
                        continue;

                }
                break;
            }

            return;
        }

        public virtual sbyte[] getVersion()
        {
            return rdbmsVersion;
        }

        /// <summary>
        /// Adds nibble fields of retVerNum as decimal digits: bits 24-31 times 1000, bits 20-23
        /// times 100, bits 12-15 times 10, plus bits 0-3. Bits 4-11 and 16-19 are ignored. Example:
        /// 0x09201003 gives 9000 + 200 + 10 + 3 = 9213.
        /// </summary>
        public virtual short getVersionNumber()
        {
            int num = 0;
            num = (int)((long)num + ((long)((ulong)retVerNum >> 24 & 255L) * 1000L));
            num = (int)((long)num + ((long)((ulong)retVerNum >> 20 & 15L) * 100L));
            num = (int)((long)num + ((long)((ulong)retVerNum >> 12 & 15L) * 10L));
            num = (int)((long)num + (retVerNum & 15L));
            return (short)num;
        }

        public virtual long getVersionNumberasIs()
        {
            return retVerNum;
        }

        [JavaFlags(4)]
        public override void marshal()
        {
            marshalFunHeader();
            meg.marshalO2U(rdbmsVersionO2U);
            meg.marshalSWORD(bufLen);
            meg.marshalO2U(retVerLenO2U);
            meg.marshalO2U(retVerNumO2U);
        }
    }
    /// <summary>
    /// Describe-array request with function code 98. It reads v8TTIuds column descriptors and turns
    /// each into a DBColumn with a schema-qualified type name.
    /// </summary>
    public class v8Odscrarr : Odscrarr
    {
        private v8TTIuds[] uds;
        private sbyte operationflags;
        private sbyte[] sqltext;
        private long sqlparseversion;

        [JavaFlags(0)]
        public v8Odscrarr(MAREngine meng)
            : base(meng)
        {
            operationflags = 7;
            sqltext = new sbyte[0];
            sqlparseversion = 2L;
            funCode = 98;
            ((TTIMsg)this).setMarshalingEngine(meng);
        }

        /// <summary>
        /// Base init runs first, then the v8 fields return to their constructor values and uds is
        /// dropped, so no descriptors from an earlier call survive.
        /// </summary>
        public override void init(TTCStatement tstmt, int length)
        {
            base.init(tstmt, length);          /* Does ODSCRARR Init */
            uds = null;
            operationflags = 7;
            sqltext = new sbyte[0];
            sqlparseversion = 2L;
        }

        /// <summary>
        /// The text slot gets a real pointer only when sqltext is non-empty; its length goes out as
        /// an SB4 before the flags, and the text itself comes last.
        /// </summary>
        public override void marshal()
        {
            marshalFunHeader();
            meg.marshalUB1(operationflags);
            meg.marshalSWORD(cursor_id);

            if (sqltext.Length != 0)
                meg.marshalPTR();
            else
                meg.marshalNULLPTR();

            meg.marshalSB4(sqltext.Length);
            meg.marshalUB4(sqlparseversion);
            meg.marshalO2U(udsarrayO2U);
            meg.marshalO2U(numudsO2U);
            meg.marshalCHR(sqltext);
        }

        /// <summary>
        /// Loops until code 4 or 9, skipping other codes. Code 8 carries a UB2 count followed by
        /// that many descriptors, each unmarshalled with its name decoded, and then fills dbcol. A
        /// null dbcol becomes a new array of numuds slots; an array passed in needs at least
        /// colOffset + numuds slots.
        /// </summary>
        public override oracle.jdbc.dbaccess.DBColumn[] receive(oracle.jdbc.dbaccess.DBColumn[] dbcol)
        {
            int retcode = 0;

            while (retcode == 0)
            {
                int msg = meg.unmarshalSB1();

                switch (msg)
                {
                    case 8:
                        int c = 0;
                        numuds = meg.unmarshalUB2();

                        uds = new v8TTIuds[numuds];
                        colnames = new String[numuds];

                        while (c < numuds)
                        {

                            uds[c] = new v8TTIuds(meg);
                            uds[c].unmarshal();

                            colnames[c] = decodeColName(uds[c].getColumName(), uds[c].getColumNameByteLength());
                            c++;
                        }

                        if (dbcol == null)
                        {
                            dbcol = new oracle.jdbc.dbaccess.DBColumn[numuds];
                        }

                        fillupDBcols(dbcol);
                        break;

                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        retcode = 1;
                        break;

                    case 9:
                        retcode = 1;
                        break;
                }
            }

            return dbcol;
        }

        /// <summary>
        /// Converts byteLength bytes with the engine's converter and removes every single-quote
        /// character, so 'EMP' becomes EMP and A'B becomes AB.
        /// </summary>
        private String decodeColName(sbyte[] colName, short byteLength)
        {
            String encodedName = meg.conv.CharBytesToString(colName, byteLength);
            char[] chars = encodedName.ToCharArray();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] != '\'')
                    sb.Append(chars[i]);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Fills slot colOffset + i for each of the numuds descriptors from the last receive. It
        /// then attaches type OID, version, charset, form of use and a schema.type name, for
        /// example HR and ADDR give HR.ADDR, and two empty names give a lone dot.
        /// </summary>
        public override void fillupDBcols(oracle.jdbc.dbaccess.DBColumn[] dbc)
        {
            for (int i = 0; i < numuds; i++)
            {
                dbc[colOffset + i] =
                new oracle.jdbc.dbaccess.DBColumn(
                colnames[i],
                uds[i].udsnull, 		/* is Nullable ? */
                uds[i].udsoac.oacdty,
                uds[i].udsoac.oacflg,
                uds[i].udsoac.oacpre,
                uds[i].udsoac.oacscl,
                uds[i].udsoac.oacmxl,
                uds[i].udsoac.oacmal,
                uds[i].udsoac.oacfl2);
                String typeName =
                    decodeColName(uds[i].getTypeName(), uds[i].getTypeCharLength());

                String schemaName =
                    decodeColName(uds[i].getSchemaName(), uds[i].getSchemaCharLength());

                dbc[colOffset + i].setDBColumnForV8(
                    uds[i].udsoac.oactoid,
                    uds[i].udsoac.oacvsn,
                    uds[i].udsoac.ncs,
                    uds[i].udsoac.FormOfUse,
                    ((Object)schemaName) + "." + typeName);
            }
        }
    }
}
