/*
 * An immutable byte sequence whose public paths copy bytes in and out. The public constructors
 * copy their input, and get returns copies. The private constructor adopts an array without
 * copying, and only the class's own builders use it. getChunk, joinAll, readFrom and create each
 * fill a fresh array and hand it to that constructor.
 */
using System;

using zalvoza.ocean.common;


namespace zalvoza.ocean.datatypes {

  public class ImmSmallBlob : ImmObj {

    /// <summary>
    /// Shared empty blob.
    /// </summary>
    public static readonly ImmSmallBlob ZERO = new ImmSmallBlob(new sbyte[0], true);

    private readonly sbyte[] blobData;

    ///do not not change blobData to a readable blob!
    private ImmSmallBlob(sbyte[] blobData, bool b) {
      Err.errB(b);
      // The array is adopted without a copy. Callers in this class pass an array they have just
      // allocated: a new range copy, a freshly read buffer, a join buffer, or the result of
      // ByteArrayOutputStream.toByteArray. This saves the second copy the public constructors
      // would make.
      this.blobData = blobData;
    }

    public ImmSmallBlob(sbyte[] data, int ofs, int len) {
      blobData = new sbyte[len];
      // Copies so later changes to the caller's array do not show through; ofs and len outside
      // data make arraycopy throw.
      global::java.lang.System.arraycopy(data, ofs, blobData, 0, len);
    }

    public ImmSmallBlob(sbyte[] data) : this(data, 0, data.Length) {
    }

    public virtual sbyte[] @get() {
      // Returns a copy so callers cannot alter the stored bytes.
      return (sbyte[]) blobData.Clone();
    }

    public virtual sbyte[] @get(int off, int len) {
      sbyte[] arr = new sbyte[len];
      global::java.lang.System.arraycopy(blobData, off, arr, 0, len);
      return arr;
    }

    public virtual ImmSmallBlob getChunk(int off, int len) {
      // get already returns a fresh array, so the private constructor takes it over and the chunk
      // costs one copy.
      return new ImmSmallBlob(@get(off, len), false);
    }

    public override ImmSmallBlob asSmallBlob() {
      return this;
    }

    bool dataEquals(sbyte[] data) {
      if (data.Length != blobData.Length) {
        return false;
      }

      for (int i = 0; i < data.Length; i++) {
        if (data[i] != blobData[i]) {
          return false;
        }
      }

      return true;
    }

    /**
    * Returns <code>true</code> iff its parameter is an
    * <code>Object</code> of same class with equal value.
    *
    * @param  obj  Object to compare with.
    * @return      <code>true</code> iff the obj is equal to
    *              this object.
    */
    public override bool Equals(object obj) {
      // Equal means the same length and the same bytes in order; any other type, or null, yields
      // false.
      return obj == (object) this || (obj is ImmSmallBlob
        && ((ImmSmallBlob) obj).dataEquals(blobData));
    }

    /**
    * Generates output suitable for debugging.
    */
    public override void writeDbg(global::java.io.Writer @out) {
      // Prints the length and at most the first ten values as signed numbers, then " ..." if more
      // follow. For bytes 1 to 12 the output is "[[12|1, 2, 3, 4, 5, 6, 7, 8, 9, 10 ...]]", and an
      // empty blob gives "[[0|]]".
      int NUMCHARS = 10;
      int num = NUMCHARS;
      if (blobData.Length < NUMCHARS) {
        num = blobData.Length;
      }

      string txt = "";
      if (num > 0) {
        txt = Convert.ToString((int) blobData[0]);
      }

      for (int i = 1; i < num; i++) {
        txt += ", " + ((int) blobData[i]);
      }

      if (num < blobData.Length) {
        txt += " ...";
      }

      @out.write("[[" + blobData.Length + "|" + txt + "]]");
    }

    public virtual void writeTo(global::java.io.OutputStream @out) {
      @out.write(blobData);
    }

    public virtual void writeTo(global::java.io.OutputStream @out, int off, int len) {
      @out.write(blobData, off, len);
    }

    public static ImmSmallBlob readFrom(global::java.io.DataInputStream @in, int len) {
      sbyte[] arr = new sbyte[len];
      // readFully blocks until len bytes have arrived and throws if the stream ends first, so the
      // result is exactly len long.
      @in.readFully(arr);
      return new ImmSmallBlob(arr, false);
    }

    public virtual int getLength() {
      return blobData.Length;
    }

    // joins an array of blobs together
    public static ImmSmallBlob joinAll(ImmSmallBlob[] arr) {
      // The first pass sums the lengths so the target is allocated once. The second pass copies
      // each blob at the running offset: lengths 3 and 2 fill positions 0–2, then 3–4. An empty
      // input yields a new zero-length blob.
      int len = 0;
      for (int i = 0; i < arr.Length; i++) {
        len += arr[i].getLength();
      }

      sbyte[] data = new sbyte[len];
      int pos = 0;
      for (int i = 0; i < arr.Length; i++) {
        int filllen = arr[i].getLength();
        arr[i].read(0, data, pos, filllen);
        pos += filllen;
      }

      return new ImmSmallBlob(data, false);
    }

    public virtual void read(int blobOff, sbyte[] data, int off, int len) {
      // Copies len bytes starting at blobOff into data at off; both ranges must lie inside their
      // arrays or arraycopy throws.
      global::java.lang.System.arraycopy(blobData, blobOff, data, off, len);
    }

    public static ImmSmallBlob create(global::java.io.ByteArrayOutputStream baos) {
      return new ImmSmallBlob(baos.toByteArray(), false);
    }
  }
}
