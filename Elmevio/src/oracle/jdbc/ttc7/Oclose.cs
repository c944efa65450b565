/*
 * Sends a call about one cursor, with a function code chosen per use, and reads its reply. init
 * resets oer and records the given function code and the statement's cursor. marshal writes the
 * function header and that cursor. receive reads tokens until token 9, or until token 4 has been
 * handled by oer; any other token raises error 401.
 */
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.sql;
using java.util;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.net.ns;

namespace oracle.jdbc.ttc7
{
    public class Oclose : TTIfun
    {
        /// <summary>
        /// Cursor number taken from the statement in init and sent by marshal.
        /// </summary>
        private int cursor_id;

        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public Oclose(MAREngine paramMAREngine): base(3, 0)
        {
            setMarshalingEngine(paramMAREngine);
            oer = new TTIoer(meg);
        }

        /// <summary>
        /// Must run before marshal, which sends the funCode and cursor_id set here.
        /// </summary>
        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public virtual void init(TTCStatement pTTCStatement, sbyte pFuncCode)
        {
            oer.init();
            funCode = pFuncCode;
            cursor_id = pTTCStatement.getCursor();
        }

        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual void receive()
        {
            // vJ becomes 1 once token 9 or token 4 has been handled, which ends the loop.
            int vJ = 0;
            while (vJ == 0)
            {
                int retCode = meg.unmarshalSB1();
                switch (retCode)
                {
                    case 9:
                        vJ = 1;
                        continue;
                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        vJ = 1;
                        continue;
                }
                DBError.throwSqlException(401, null);
            }
        }

        [JavaFlags(4)]
        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void marshal()
        {
            marshalFunHeader();
            meg.marshalSWORD(cursor_id);
        }
    }
}
