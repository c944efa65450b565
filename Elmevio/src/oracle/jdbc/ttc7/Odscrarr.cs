/*
 * Requests column descriptions for a statement's cursor, starting at a column offset, and fills
 * DBColumn entries from the reply. init resets the flags and counters and records the cursor and
 * offset. marshal sends the cursor, the start column and the limits HSTITEMS and NBL. receive
 * reads the column counts, one TTIuds per described column and a block of names.
 * decodeAllColumnNames splits that block into names, and fillupDBcols combines them with the
 * TTIuds data into DBColumn objects placed from colOffset onward.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.net.nl;
using oracle.net.ns;

namespace oracle.jdbc.ttc7
{
    public class Odscrarr : TTIfun
    {
        /// <summary>
        /// Item limit sent by marshal.
        /// </summary>
        public const int HSTITEMS = 32;

        public const int M_IDEN = 30;

        /// <summary>
        /// Largest name block accepted. marshal sends it, and receive checks the returned total
        /// length against it.
        /// </summary>
        public const int NBL = 960;
        
        /// <summary>
        /// Column count from the reply; numuds, the number of columns actually described, may not
        /// exceed it.
        /// </summary>
        public int totalColumns;

        public int numuds;

        private TTIuds[] uds;
        [JavaFlags(4)]
        public string[] colnames;
        private int totalretlen;
        public int colOffset;

        [JavaFlags(4)]
        public int cursor_id;

        /// <summary>
        /// Added to colOffset in marshal, so the request starts at column colOffset + 1.
        /// </summary>
        private int startpos = 1;

        private bool numitemsO2U = true;

        [JavaFlags(4)]
        public bool udsarrayO2U = true;

        [JavaFlags(4)]
        public bool numudsO2U = true;

        private bool colnameO2U = true;

        private bool lencolsO2U = true;

        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public Odscrarr(MAREngine paramMAREngine): base(3, 0, (sbyte)43)
        {
            setMarshalingEngine(paramMAREngine);
            oer = new TTIoer(paramMAREngine);
        }

        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public virtual void init(TTCStatement pTTCStatement, int pColOffset)
        {
            startpos = 1;
            totalColumns = 0;
            numuds = 0;
            uds = null;
            colnames = null;
            totalretlen = 0;
            numitemsO2U = true;
            udsarrayO2U = true;
            numudsO2U = true;
            colnameO2U = true;
            lencolsO2U = true;
            oer.init();
            cursor_id = pTTCStatement.getCursor();
            colOffset = pColOffset;
        }

        /// <summary>
        /// Returns pColumns, allocating totalColumns entries when it is null. Token 8 carries the
        /// description, and tokens 4 and 9 end the read. Other tokens are skipped without error.
        /// </summary>
        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual DBColumn[] receive(DBColumn[] pColumns)
        {
            bool done = false;
            while (!done)
            {
                int retCode = meg.unmarshalSB1();
                switch (retCode)
                {
                    case 8:
                    {
                        totalColumns = meg.unmarshalUB2();
                        numuds = meg.unmarshalUB2();
                        if (numuds > totalColumns)
                        {
                            DBError.throwSqlException(401, null);
                        }
                        // Has room for totalColumns entries, but only the first numuds are filled
                        // and used.
                        uds = new TTIuds[totalColumns];
                        if (pColumns == null)
                        {
                            pColumns = new DBColumn[totalColumns];
                        }

                        for (int idx = 0; idx < numuds; idx++)
                        {
                            uds[idx] = new TTIuds(meg);
                            uds[idx].unmarshal();
                        }
                        totalretlen = meg.unmarshalUB2();
                        // More than 960 bytes raises error 414. A zero length while columns are
                        // reported raises 419, and a null or empty read raises 438.
                        if (totalretlen > NBL)
                        {
                            DBError.throwSqlException(414, null);
                        }
                        if (totalretlen == 0 && (numuds > 0 || totalColumns > 0))
                        {
                            DBError.throwSqlException(419, null);
                        }
                        sbyte[] nameBytes = meg.unmarshalCHR(totalretlen);
                        if (nameBytes == null || nameBytes.Length == 0 || totalretlen == 0)
                        {
                            DBError.throwSqlException(438, null);
                        }
                        decodeAllColumnNames(nameBytes);
                        // Writes entries colOffset to colOffset + numuds - 1, so pColumns must be
                        // at least that long.
                        fillupDBcols(pColumns);
                        break;
                    }
                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        done = true;
                        break;
                    case 9:
                        done = true;
                        break;
                }
            }
            return pColumns;
        }

        /// <summary>
        /// Splits the block in order, one name per described column. Each decodeColName call starts
        /// at the offset the previous one returned.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private void decodeAllColumnNames(sbyte[] paramArrayOfSByte)
        {
            int vPos = 0;
            colnames = new string[numuds];
            for (int col = 0; col < numuds; col++)
            {
                int vCnl = uds[col].udscnl;
                vPos = decodeColName(paramArrayOfSByte, vPos, colnames, col, (short)vCnl);
            }
        }

        /// <summary>
        /// Copies paramShort bytes from offset paramInt1 and converts them. It keeps the characters
        /// before the first double quote (code 34) and drops single quotes. The next offset is
        /// paramInt1 + quotePos + 1. Example: at offset 0, the text ENAME" gives ENAME and returns
        /// 6. With no double quote, indexOf gives -1, so the name is empty and the offset does not
        /// move.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        private int decodeColName(sbyte[] paramArrayOfSByte, int paramInt1, string[] paramArrayOfString, int paramInt2, short paramShort)
        {
            sbyte[] nameBytes = new sbyte[paramShort];
            java.lang.System.arraycopy(paramArrayOfSByte, paramInt1, nameBytes, 0, paramShort);
            string rawName = meg.conv.CharBytesToString(nameBytes, paramShort);
            int quotePos = StringImpl.indexOf(rawName, 34);
            char[] chars = StringImpl.toCharArray(rawName);
            StringBuffer buffer = new StringBuffer();
            for (int idx = 0; idx < quotePos; idx++)
            {
                if (chars[idx] != '\'')
                {
                    buffer.append(chars[idx]);
                }
            }

            paramArrayOfString[paramInt2] = buffer.ToString();
            return paramInt1 + quotePos + 1;
        }

        /// <summary>
        /// Builds each DBColumn from its decoded name, the TTIuds null flag and the udsoac type,
        /// flag, precision, scale and length fields.
        /// </summary>
        [JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual void fillupDBcols(DBColumn[] dbc)
        {
            for (int a = 0; a < numuds; a = 1 + a)
            {
                dbc[colOffset + a] = new DBColumn(colnames[a], uds[a].udsnull, (int)uds[a].udsoac.oacdty, (int)uds[a].udsoac.oacflg, (int)uds[a].udsoac.oacpre, (int)uds[a].udsoac.oacscl, uds[a].udsoac.oacmxl, uds[a].udsoac.oacmal, uds[a].udsoac.oacfl2);
            } 
        }

        /// <summary>
        /// Writes the cursor, then the start column, then the O2U flags with HSTITEMS and NBL
        /// between them, in this fixed order.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void marshal()
        {
            marshalFunHeader();
            meg.marshalSWORD(cursor_id);
            meg.marshalSWORD(colOffset + startpos);
            meg.marshalO2U(numitemsO2U);
            meg.marshalO2U(udsarrayO2U);
            meg.marshalSWORD(HSTITEMS);
            meg.marshalO2U(numudsO2U);
            meg.marshalO2U(colnameO2U);
            meg.marshalSWORD(NBL);
            meg.marshalO2U(lencolsO2U);
        }
    }
}
