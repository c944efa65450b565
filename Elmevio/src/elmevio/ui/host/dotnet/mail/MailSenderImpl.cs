/*
 * Sends a bug report by composing a mailto URL and launching it. sendBugReport appends a text
 * stack trace of the exception to the default body: the type and message first, then one line per
 * frame. sendMail then percent-encodes the subject and body and trims the body so the whole URL
 * stays within MAX_MAILTO_URL_LENGTH. The result is passed to Process.Start. The class holds no
 * state besides that constant.
 */
using elmevio.ui.appLogic.intf;
using java.lang;
using ocean.common;
using System;

namespace elmevio.ui.host.dotnet.mail
{
    using java.lang.reflect;
    using System.Diagnostics;
    using Exception = java.lang.Exception;

    /**
     * Mail sender implementation based on .NET features.
     */
    public class MailSenderImpl : MailSender
    {
        private const int MAX_MAILTO_URL_LENGTH = 2000;

        private void sendMail(String address, String subject, String body)
        {
            String mailUrl = "";
            mailUrl += "mailto:";
            mailUrl += address;
            mailUrl += ("?subject=");
            mailUrl += encodeMailTo(subject);
            mailUrl += ("&body=");
            // truncateBody subtracts the prefix length from the limit; the prefix includes the
            // unencoded address and the encoded subject. The body is encoded before trimming, so
            // the limit counts escaped characters.
            String mailUrlWithBody = mailUrl + truncateBody(encodeMailTo(body), mailUrl.Length);
            sendMail(mailUrlWithBody);
        }

        private String truncateBody(String body, int restLength)
        {
            if (body.Length + restLength > MAX_MAILTO_URL_LENGTH) {
                String newBody = body.Substring(0,
                        MAX_MAILTO_URL_LENGTH - restLength);
                // Cutting back to the last encoded newline makes the body end at a whole line. For
                // example, with a 50-character prefix and a 2100-character body, the body is first
                // cut to 1950 characters, then to just before its last "%0A".
                int splitIndex = newBody.LastIndexOf("%0A");
                if (splitIndex >= 0) {
                    newBody = newBody.Substring(0, splitIndex);
                }
                return newBody;
            }
            return body;
        }
        
        private void sendMail(String mailUrl)
        {
            System.Diagnostics.Process.Start(mailUrl);
        }

        private String createBody(String defaultBody, String stackTrace)
        {
            return defaultBody + "\n" + stackTrace;
        }
        
        public void sendBugReport(string address, string subject, string defaultBody,
            Exception exception)
        {
            String stackTraceOrNull = tryGetStackTrace(exception);
            String body = createBody(defaultBody, stackTraceOrNull == null ? "" : stackTraceOrNull);
            sendMail(address, subject, body);
        }

        private String tryGetStackTrace(java.lang.Exception exception)
        {
            // Passing true asks for file and line data, which getMethodDesc prints; when that data
            // is unavailable, GetFileLineNumber yields 0.
            StackTrace st = new StackTrace(exception, true);
            StringBuild b = new StringBuild();
            b.append(exception.GetType().ToString() + ": ");
            b.append(exception.Message);
            b.append("\n");

            for (int i = 0; i < st.FrameCount; i++) {
                StackFrame sf = st.GetFrame(i);
                b.append(getMethodDesc(sf));
                b.append("\n");
            }

            return b.dispose();
        }


        private String getMethodDesc(StackFrame frame)
        {
            System.Reflection.MethodBase clsMethodBase = frame.GetMethod();
            StringBuild b = new StringBuild();
            b.append("- ");
            if (clsMethodBase == null) {
                b.append("Unknown method");
            }
            else {
                // Each frame becomes "- Namespace.Type.Method:line".
                b.append(clsMethodBase.DeclaringType.FullName + "." +
                    clsMethodBase.Name + ":" + frame.GetFileLineNumber());
            }
            return b.dispose();
        }

        private String encodeMailTo(String s)
        {
            StringBuild b = new StringBuild();
            for (int i = 0; i < s.Length; i++) {
                char c = s.ToCharArray()[i];
                // Letters and digits, including non-ASCII ones, pass through unchanged. Every
                // other character becomes "%" plus its code unit in uppercase hex, at least two
                // digits: a space (32) gives "%20" and a newline (10) gives "%0A".
                if (Char.IsLetterOrDigit(c)) {
                    b.append(c);
                }
                else {
                    int charInt = (int)c;
                    String charHex = charInt.ToString("X2");                    
                    b.append("%" + charHex);
                }
            }
            return b.dispose();
        }
    }
}
