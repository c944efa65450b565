/*
 * Reads and writes whole files as byte arrays. A failed load is logged and returns null, which
 * callers treat as an absent file, while a failed save is logged and rethrown so the caller sees
 * the error.
 */
using System;
using System.IO;

using ocean.common;

namespace elmevio.designer.helpers {
  public class FSUtils {
  
      public static byte[] tryLoadFile(string fileName) {           
           try {
                FileStream fs = File.OpenRead(fileName);
                // For a file longer than int.MaxValue bytes, this checked cast throws, and the
                // catch turns that into null.
                int count = checked((int)fs.Length);
                byte[] content = new byte[count];

                fs.Read(content, 0, count);
                fs.Close();

                return content;

           } catch(Exception e) {
              Err.info(e);
              return null;              
            }
      }
      
      /// <summary>
      /// File.Create truncates any existing file. Errors are logged and then rethrown to the caller.
      /// </summary>
      public static void saveFile(string fileName, byte[] content) {
          try {
                         
                FileStream fs = File.Create(fileName);

                int count = content.Length;

                fs.Write(content, 0, count);
                fs.Close();

            } catch (Exception e) {
              Err.info(e);             
              throw;
            }
      }
  }
}
