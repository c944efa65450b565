/*
 * Sends a call whose function code is set in init and reads its reply. receive returns on token 9,
 * or on token 4 after oer unmarshals and processes the status. Any other token raises error 401.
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
    public class Ocommoncall : TTIfun
    {
        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public Ocommoncall(MAREngine paramMAREngine)
            : base(3, 0)
        {
            setMarshalingEngine(paramMAREngine);
            oer = new TTIoer(meg);
        }

        /// <summary>
        /// The constructor fixes no function code, so init must set funCode before each send; it
        /// also clears oer.
        /// </summary>
        [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
        public virtual void init(sbyte pFuncCode)
        {
            oer.init();
            funCode = pFuncCode;
        }

        [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
        public virtual void receive()
        {
            while (true)
            {
                int retCode = meg.unmarshalSB1();
                switch (retCode)
                {
                    case 4:
                        oer.init();
                        oer.unmarshal();
                        oer.processError();
                        return;
                    case 9:
                        return;
                    default:
                        DBError.throwSqlException(401, null);
                        break;
                }
            }
        }
    }
}
