/*
 * Wraps a file output stream in a writer using the Cp65001 encoding name.
 */
using com.ms.vjsharp.lang;
using java.io;

namespace ocean.common
{
public class FileWriter
{
  public static OutputStreamWriter createUTF8Writer(FileOutputStream fs)
  {
    return new OutputStreamWriter(fs, "Cp65001");
  }
}
}
