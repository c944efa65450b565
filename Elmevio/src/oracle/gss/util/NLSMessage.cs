using System.Windows.Forms;

namespace oracle.gss.util {
using java.lang;
using java.io;
using java.util;
/// <summary>
/// Texts of the NLS errors, from the message bundle named by messageFile.
/// </summary>
public class NLSMessage {
   private static ResourceBundle bundle;
   private readonly static string messageFile = "oracle.gss.util.message.ORAMessages";
   public NLSMessage() {}

   /// <summary>
   /// The bundle text stored under key, followed by the argument when there is one; without the
   /// bundle, or without the key in it, the key stands for the text.
   /// </summary>
   public static string msg(string key, object arg) {
      string text;
      try {
         if (bundle == null)
            bundle = ResourceBundle.getBundle(messageFile);
         text = bundle.getString(key);
      }
      catch (MissingResourceException) {
         text = key;
      }
      if (arg == null)
         return text;
      return text + ": " + arg;
   }
}
}
