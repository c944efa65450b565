/*
 * A runtime exception type plus static helpers that build and throw it with a message prefixed by
 * "err: ". Each err overload is declared to return an OceanException but throws before returning,
 * so a caller may write it after throw. errB throws when its condition is true, and ensure throws
 * when its condition is false.
 */
using System;
using ocean.common;

namespace zalvoza.ocean.common {
        public class OceanException:BaseRuntimeException {
                public OceanException():base() {
                }
                public OceanException(string s):base(s) {
                }
                public OceanException(System.Exception e):base(e) {
                }
                public OceanException(string s, System.Exception e):base(s, e) {
                }
                /// <summary>
                /// Always throws; for example, err("x") throws with the message "err: x".
                /// </summary>
                public static zalvoza.ocean.common.OceanException err(string s) {
                        zalvoza.ocean.common.OceanException oceanException = new OceanException(new java.lang.StringBuffer().append("err: ").append(s).ToString());
                        throw oceanException;
                }
                /// <summary>
                /// The message is "err: " followed by the given exception's string form. The
                /// original exception is not attached as the cause.
                /// </summary>
                public static zalvoza.ocean.common.OceanException err(System.Exception e) {
                        throw new OceanException(new java.lang.StringBuffer().append("err: ").append(((object)(e))).ToString());
                }
                /// <summary>
                /// Throws with the message "err: errB" when b is true.
                /// </summary>
                public static void errB(bool b) {
                        if(b == true) {
                                zalvoza.ocean.common.OceanException.err("errB");
                        }
                }
                /// <summary>
                /// Throws with the message "err: ensure" when b is false.
                /// </summary>
                public static void ensure(bool b) {
                        if(b == false) {
                                zalvoza.ocean.common.OceanException.err("ensure");
                        }
                }
                /// <summary>
                /// The call to err("err") throws, so the assignment and return are never reached.
                /// </summary>
                public static zalvoza.ocean.common.OceanException err() {
                        zalvoza.ocean.common.OceanException oceanException = zalvoza.ocean.common.OceanException.err("err");
                        return oceanException;
                }
        }
}
