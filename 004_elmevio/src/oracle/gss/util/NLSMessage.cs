using System.Windows.Forms;

namespace oracle.gss.util {
using java.lang;
using java.io;
using java.util;
/// <summary>
/// Holds an unused bundle and a message file name; the class has no members that read them.
/// </summary>
public class NLSMessage {
   private static ResourceBundle bundle;
   private readonly static string messageFile = "oracle.gss.util.message.ORAMessages";
   public NLSMessage() {}
}
}
