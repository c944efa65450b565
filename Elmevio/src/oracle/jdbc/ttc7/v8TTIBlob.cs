/*
 * BLOB operations on the shared LOB channel. Open maps the caller's mode to a wire mode, and close
 * and isOpen forward the locator with fixed codes. A temporary BLOB is made by sending a blank
 * locator and wrapping the one that comes back.
 */
namespace oracle.jdbc.ttc7
{
    public class v8TTIBlob : v8TTILob
    {
        public v8TTIBlob(MAREngine meg)
            : base(meg)
        {
        }
        /// <summary>
        /// Sends an 86-byte locator that is zero except byte 1, with bytesAlloc as the amount. A
        /// null locator after the reply gives null instead of a BLOB, and conn must be an
        /// OracleConnection or the cast throws.
        /// </summary>
        public override oracle.sql.Datum createTemporaryLob(java.sql.Connection conn, bool isNCLOB, int bytesAlloc)
        {
            oracle.sql.BLOB retVal = null;

            // Lets assume this as outhint...
            initializeLobdef();
            lobops = 0x110L;

            // This is to mean a BLOB locator....
            sourceLobLocator = new sbyte[86];
            sourceLobLocator[1] = 0x54;
            characterSet = 1;
            lobamt = bytesAlloc;
            sendLobamt = true;
            destinationOffset = 113;
            nullO2U = true;

            marshalFunHeader();
            marshalOlobops();
            receiveReply();

            if (sourceLobLocator != null)
            {
                retVal = new oracle.sql.BLOB((OracleConnection)conn, sourceLobLocator);
            }

            return retVal;
        }

        /// <summary>
        /// openMode 0 maps to wire mode 1; any other value maps to 2.
        /// </summary>
        public override bool open(sbyte[] lobLocator, int openMode)
        {
            bool retVal = false;
            int _openMode = 2;
            if (openMode == 0)
                _openMode = 1;

            retVal = _open(lobLocator, _openMode, KPLOB_OPEN);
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
