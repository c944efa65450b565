/*
 * CLOB reads, writes and temporary-CLOB creation on the shared LOB channel. Each operation resets
 * the request with initializeLobdef and sets operation code, locator, offset and amount. It then
 * sends the header and operation block and reads the reply, converting characters on the way in or
 * out. Bit 0x80 of locator byte 6 selects two-byte UCS-2 data; otherwise the engine's CHAR or
 * NCHAR converter is used.
 */
namespace oracle.jdbc.ttc7
{
    public class v8TTIClob : v8TTILob
    {
        public v8TTIClob(MAREngine meg)
            : base(meg)
        {
        }

        /// <summary>
        /// The byte buffer is sized from a char count: 2 bytes per char for UCS-2, 3 otherwise, so
        /// toRead 100 gives 200 or 300 bytes. The return is lobamt after the reply. UCS-2 decoding
        /// covers the whole buffer, while other data converts only lobBytesRead bytes.
        /// </summary>
        public virtual long read(sbyte[] lobLocator, long offset, long toRead, bool isNChar, char[] buffer)
        {
            long retLen = 0;
            sbyte[] ciBuffer;
            initializeLobdef();

            if ((lobLocator[6] & 128) == 128)
                varWidthChar = true;

            // read happens in terms of chars
            if (varWidthChar == true)
            {
                ciBuffer = new sbyte[(int)toRead * 2];
            }
            else
                ciBuffer = new sbyte[(int)toRead * 3];

            lobops = 2L;
            sourceLobLocator = lobLocator;
            sourceOffset = offset;
            lobamt = toRead;
            sendLobamt = true;
            outBuffer = ciBuffer;

            marshalFunHeader();
            marshalOlobops();
            receiveReply();

            retLen = lobamt;

            if (varWidthChar == true)
            {
                oracle.jdbc.dbaccess.DBConversion.ucs2BytesToJavaChars(ciBuffer,
												   ciBuffer.Length,
												   buffer);
            }
            else
            {
                if (isNChar == false)
                {
                    meg.conv.CHARBytesToJavaChars(ciBuffer, (int)lobBytesRead, buffer);
                }
                else
                {
                    meg.conv.NCHARBytesToJavaChars(ciBuffer, (int)lobBytesRead, buffer);
                }
            }
            return retLen;
        }

        /// <summary>
        /// Chars are converted before the request is reset. UCS-2 data is sent as toWrite two-byte
        /// units, and other data as the consumed byte count the converter reported. The payload
        /// goes after the operation block and before receiveReply, and the return is lobamt from
        /// the reply.
        /// </summary>
        public virtual long write(sbyte[] lobLocator, long offset, long toWrite, bool isNChar, char[] buffer)
        {
            long consumed = 0;
            int ucs2 = 0;
            if ((lobLocator[6] & 128) == 128)
                ucs2 = 1;

            sbyte[] ciBuffer;
            if (ucs2 == 1)
            {
                ciBuffer = new sbyte[(int)toWrite * 2];
                oracle.jdbc.dbaccess.DBConversion.javaCharsToUcs2Bytes(buffer,
                                                                   (int)toWrite,
                                                                   ciBuffer);
            }
            else
            {
                ciBuffer = new sbyte[(int)toWrite * 3];
                if (isNChar == false)
                {
                    consumed = meg.conv.javaCharsToCHARBytes(buffer,
                                                             (int)toWrite,
                                                             ciBuffer);
                }
                else
                {
                    consumed = meg.conv.javaCharsToNCHARBytes(buffer,
                                                              (int)toWrite,
                                                              ciBuffer);
                }
            }

            initializeLobdef();

            lobops = 64L;
            sourceLobLocator = lobLocator;
            sourceOffset = offset;
            lobamt = toWrite;
            sendLobamt = true;
            inBuffer = ciBuffer;

            marshalFunHeader();
            marshalOlobops();

            if (ucs2 == 1)
                lobd.marshalLobDataUB2(ciBuffer, toWrite);
            else
                lobd.marshalLobData(ciBuffer, consumed);

            receiveReply();

            long toReturn = lobamt;
            return toReturn;
        }
        /// <summary>
        /// Defaults formOfUse to 1, which takes the database character set branch.
        /// </summary>
        public override oracle.sql.Datum createTemporaryLob(java.sql.Connection conn, bool isNCLOB, int bytesAlloc)
        {
            return createTemporaryLob(conn, isNCLOB, bytesAlloc, 1);
        }

        /// <summary>
        /// formOfUse 2 picks the national character set, and any other value picks the database
        /// set. formOfUse also travels in sourceOffset and bytesAlloc in destinationLength. A null
        /// locator after the reply returns null, and conn must be an OracleConnection.
        /// </summary>
        public virtual oracle.sql.Datum createTemporaryLob(java.sql.Connection conn, bool isNCLOB, int bytesAlloc, int formOfUse)
        {
            oracle.sql.CLOB retVal = null;

            // Lets assume this as outhint...
            initializeLobdef();
            lobops = 0x110L;

            // This is to mean a CLOB locator....
            sourceLobLocator = new sbyte[86];
            sourceLobLocator[1] = 0x54;

            lobamt = 10;
            sendLobamt = true;
            sourceOffset = formOfUse;
            destinationOffset = 112;
            destinationLength = bytesAlloc;
            nullO2U = true;

            if (formOfUse == 2)
                characterSet = meg.conv.getNCharSet();
            else
                characterSet = meg.conv.getDbCharSet();

            marshalFunHeader();
            marshalOlobops();
            receiveReply();

            if (sourceLobLocator != null)
            {
                retVal = new oracle.sql.CLOB((OracleConnection)conn, sourceLobLocator, (short)formOfUse);
            }

            return retVal;
        }

        /// <summary>
        /// openMode 0 becomes wire mode 1; any other value becomes 2.
        /// </summary>
        public override bool open(sbyte[] lobLocator, int openMode)
        {
            bool retVal = false;
            int oMode = 2;
            if (openMode == 0)
                oMode = 1;
            retVal = _open(lobLocator, oMode, KPLOB_OPEN);
            return retVal;
        }


        public override bool close(sbyte[] lobLocator)
        {
            bool retVal = false;
            retVal = _close(lobLocator, KPLOB_CLOSE);
            return retVal;
        }

        public override bool isOpen(sbyte[] lobLocator)
        {
            bool retVal = false;
            retVal = _isOpen(lobLocator, KPLOB_ISOPEN);
            return retVal;
        }
    }
}
