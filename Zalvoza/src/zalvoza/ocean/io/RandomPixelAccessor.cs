/*
 * Decodes an encoded image from signed bytes into a bitmap and answers size and per-pixel colour
 * queries on it. tryCreate returns null when decoding fails, so callers must check for null before
 * use.
 */
using zalvoza.ocean.common;
using zalvoza.ocean.sybelia;
using System.Drawing;
using System.IO;
using java.io;
using java.util;

namespace zalvoza.ocean.io {
public class RandomPixelAccessor
{
  private readonly Bitmap image;

  public static RandomPixelAccessor tryCreate(sbyte[] data) 
  {
    Bitmap bitmap = tryCreateImage(data);
    if (bitmap == null) return null;
    return new RandomPixelAccessor(bitmap);
  }

  private RandomPixelAccessor(Bitmap image)
  {
    this.image = image;
  }

  private static Bitmap tryCreateImage(sbyte[] data)
  {
    int dataLen = data.Length;
    // Each signed byte is cast to its unsigned bit pattern, so -1 becomes 255, because
    // MemoryStream needs a byte[].
    byte[] unsigned = new byte[dataLen];
    for (int i = 0; i < data.Length; i++)
      unsigned[i] = (byte)data[i];
    MemoryStream ms=new MemoryStream(unsigned);
    Bitmap bitmap;
    
    try
    {
      bitmap = new Bitmap(ms);
    }
    catch (System.ArgumentException)
    {
      bitmap = null;
    }
    
    ms.Close();

    return bitmap;
  }

  public virtual int getWidth()
  {
    return this.image.Width;
  }

  public virtual int getHeight()
  {
    return this.image.Height;
  }

  public virtual int getPixel(int x, int y)
  {
    
    // x and y must lie inside the image; the colour comes back packed as alpha, red, green and
    // blue in one int.
    Color c=image.GetPixel(x, y);
    return c.ToArgb();
  }


}

}
