/*
 * Writes an exception's message and its stack frames to the console, each frame as method, file
 * and line.
 */
using System;
using System.Diagnostics;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class PrintException {
        public static void print(Exception e) {
            Console.WriteLine("Exception: {0}", e.Message);
            StackTrace st = new StackTrace(e, true);

            for (int i = 0; i < st.FrameCount; i++) {
                StackFrame sf = st.GetFrame(i);
                print(sf);
            }
        }

        /// <summary>
        /// Writes the message and only the frame at index level, counted from the frame where the
        /// exception was thrown.
        /// </summary>
        public static void print(Exception e, int level) {
            Console.WriteLine("Exception: {0}", e.Message);
            StackTrace st = new StackTrace(e, true);
            StackFrame sf = st.GetFrame(level);
            print(sf);
        }

        private static void print(StackFrame sf) {
            Console.WriteLine("at {0} in {1}:line {2}", sf.GetMethod(), sf.GetFileName(), sf.GetFileLineNumber());
        }

    }
}
