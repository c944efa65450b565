/*
 * Holds one process-wide log wrapper whose target can be swapped. The wrapper forwards every call
 * to whatever base log it holds at that moment. Until initLog runs, that base log is a
 * NullElmevioLog. Callers that got the instance from getInstance before initLog therefore start
 * writing to the real log once it is set, without fetching the instance again.
 */
using elmevio.log.intf;
using elmevio.log.impl;
using elmevio.log.types;

namespace elmevio.log.fact
{
    public class ElmevioLogFact
    {

        private static readonly MyLog instance = new MyLog(new NullElmevioLog()); // discards messages until initLog sets the real log

        public static void initLog(LogConfig config)
        {
            
            // Replaces the target inside the shared wrapper rather than the wrapper itself.
            // Calling initLog again swaps in another ElmevioLogImpl and logs the init message
            // again.
            instance.setLog(new ElmevioLogImpl(config));

            // The first message goes through the newly set log, so it is recorded rather than
            // discarded.
            instance.log(InfoMsgType.createAppInfo(),"ElmevioLog init with config: " + config);
            
        }

        public static ElmevioLog getInstance()
        {
            return instance;
        }

        /// <summary>
        /// Forwards each method to baseLog at call time. This late lookup is what makes setLog
        /// affect references already handed out.
        /// </summary>
        private class MyLog : ElmevioLog
        {
            private ElmevioLog baseLog;

            public virtual void setLog(ElmevioLog log)
            {
                baseLog = log;
            }

            public MyLog(ElmevioLog baseLog)
            {
                this.baseLog = baseLog;
            }

            public virtual void log(MsgType type, string msg)
            {
                baseLog.log(type, msg);
            }

            public virtual void log(InfoMsgType type, string msg)
            {
                baseLog.log(type, msg);
            }

            public virtual void log(WarningMsgType type, string msg)
            {
                baseLog.log(type, msg);
            }

            public virtual void logException(java.lang.Throwable t, string msg)
            {
                baseLog.logException(t, msg);
            }

            public virtual void logException(java.lang.Throwable t)
            {
                baseLog.logException(t);
            }
        }
    }
}
