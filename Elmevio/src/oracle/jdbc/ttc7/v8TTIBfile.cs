/*
 * Handles BFILE locators on the shared LOB channel. Open, close and isOpen call the base helpers
 * with file operation codes, doesExist runs one LOB operation and reports lobnull, and creating a
 * temporary BFILE always throws an SQLException.
 */
using System;

namespace oracle.jdbc.ttc7
{
    public class v8TTIBfile : v8TTILob
    {
        public v8TTIBfile(MAREngine meg)
            : base(meg)
        {
        }

        public override oracle.sql.Datum createTemporaryLob(java.sql.Connection conn, bool isNCLOB, int bytesAlloc)
        {
            String sqlState = oracle.jdbc.dbaccess.DBError.ErrorToSQLState(-1);
            java.sql.SQLException sqe = new java.sql.SQLException("cannot create a temporary BFILE", sqlState, -1);
            throw sqe;
        }
        /// <summary>
        /// openMode is ignored; every open passes mode 11.
        /// </summary>
        public override bool open(sbyte[] lobLocator, int openMode)
        {
            bool retVal = false;

            retVal = _open(lobLocator, 11, KPLOB_FILE_OPEN);
            return retVal;
        }

        public override bool close(sbyte[] lobLocator)
        {
            bool retVal = false;
            retVal = _close(lobLocator, KPLOB_FILE_CLOSE);
            return retVal;
        }

        public override bool isOpen(sbyte[] lobLocator)
        {
            bool retVal = false;

            retVal = _isOpen(lobLocator, KPLOB_FILE_ISOPEN);
            return retVal;
        }

        public virtual bool doesExist(sbyte[] lobLocator)
        {
            bool retVal = false;

            // Resets the request before filling it, then sends the header and operation block and
            // reads the reply, in that order. The result is lobnull as receiveReply left it.
            initializeLobdef();
            sourceLobLocator = lobLocator;
            lobops = 0x800L;
            nullO2U = true;
            marshalFunHeader();
            marshalOlobops();
            receiveReply();

            retVal = lobnull;
            return retVal;
        }
    }
}
