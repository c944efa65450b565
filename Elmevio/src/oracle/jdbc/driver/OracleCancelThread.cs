/*
 * Background thread that sleeps for a timeout given in seconds and then cancels the statement;
 * stopMe ends the thread through Thread.stop.
 */
namespace oracle.jdbc.driver
{
    using System.Runtime.CompilerServices;
    using com.ms.vjsharp.cor;
    using java.lang;
    using java.sql;

    public class OracleCancelThread : Thread
    {
        [JavaFlags(0)]
        public OracleStatement statement;
        [JavaFlags(0)]
        public long timeout;

        public OracleCancelThread(OracleStatement statement, int timeout)
        {
            // Seconds are multiplied by 1000 because sleep takes milliseconds, so 30 becomes
            // 30000.
            this.timeout = timeout * 0x3e8; this.statement = statement;
        }

        public override void run()
        {
            try
            {
                Thread.sleep(this.timeout);
                // Both exceptions are swallowed, so an interrupted sleep ends the thread without
                // cancelling.
                this.statement.cancel();
            }
            catch (SQLException exception)
            {
            }
            catch (InterruptedException exception2)
            {
            }
        }

        public virtual void stopMe()
        {
            this.stop();
        }
    }
}
