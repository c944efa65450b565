using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using java.lang;
using java.io;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
/*
 * A BLOB is a binary chunk of data that can be any size or length.  It is
 * stored in a temporary file.
 */
public class ImmBlob : ImmObj
{
    /// <summary>
    /// Copy buffer size for filling the blob file, 64 KiB (65536 bytes).
    /// </summary>
    private const int BUF_SIZE = 64*1024;

    /// <summary>
    /// Each blob owns its own temporary file, fixed at construction.
    /// </summary>
    private readonly File file;

    public virtual File getFile()
    {
        File _return = file;
        return _return;
    }

    /* private constructor thwarts sub-classing */
    /*throws*/
    private ImmBlob()
    {
        // Every instance, even an empty one, creates a new temporary file.
        file = TempFS.generateTempFile();
    }

    /*throws*/
    public static ImmBlob create(InputStream _in)
    {
        ImmBlob b = new ImmBlob();
        // The stream is read to its end but is not closed here; the caller keeps ownership of it.
        b.copy(_in);
        ImmBlob _return = b;
        return _return;
    }

    /*throws*/
    public static ImmBlob create(InputStream _in, long length)
    {
        // Passing no trackable means the copy reports no progress.
        ImmBlob _return = ImmBlob.create(_in, length, (SimpleTrackable)null);
        return _return;
    }

    /* Like create() but for large files: The SimpleTrackable is the trackable
     * for file->blob generation.  It has its own total/current, so the caller
     * needs to have it pre-set. */
    /*throws*/
    public static ImmBlob create(InputStream _in, long length, SimpleTrackable t)
    {
        ImmBlob b = new ImmBlob();
        // The length is passed on to the copy together with the progress trackable.
        b.copy(_in, length, t);
        ImmBlob _return = b;
        return _return;
    }

    /*throws*/
    public static ImmBlob createFromFile(File file, SimpleTrackable t)
    {
        // The file stream is opened here, so it is closed here too, even if the copy throws.
        InputStream fis = new FileInputStream(file);
        try
        {
            return ImmBlob.create(fis, file.length(), t);
        }
        finally
        {
            fis.close();
        }
    }

    /* only for internal use!! NOT THREAD SAFE */
    /*throws*/
    private void copy(InputStream _in)
    {
        // The file is opened in append mode, so a blob filled twice would hold both copies.
        OutputStream outs = this.openData();
        ScmUtils.copy(_in, outs, BUF_SIZE);
        // The stream is closed only when the copy succeeds; an exception skips the close.
        outs.close();
    }

    /*throws*/
    private void copy(InputStream _in, long length, SimpleTrackable progress)
    {
        OutputStream outs = this.openData();
        ScmUtils.copy(_in, outs, BUF_SIZE, length, progress);
        outs.close();
    }

    /// <summary>
    /// The constructor's IOException is rethrown through Err, so callers need not handle it.
    /// </summary>
    public static ImmBlob createEmpty()
    {
        try
        {
            return new ImmBlob();
        }
        catch (IOException ioe)
        {
            throw Err.err(ioe);
        }
    }

    /*throws*/

    public virtual OutputStream openData()
    {
        // Append mode: every writer adds to the end of the existing content and never truncates
        // it.
        OutputStream outs = ScmUtils.wrapBuf((OutputStream)new FileOutputStream(file.getAbsolutePath(), true));
        OutputStream _return = outs;
        return _return;
    }

    public virtual long getLength()
    {
        // The length is read from the file each time, so it reflects later writes through
        // openData.
        long _return = file.length();
        return _return;
    }

    /*throws*/
    public virtual InputStream openBufferedStream()
    {
        InputStream is_ = ScmUtils.wrapBuf(this.openUnbufferedStream());
        InputStream _return = is_;
        return _return;
    }

    public virtual InputStream openUnbufferedStream()
    {
        try
        {
            // Each call opens a new stream, which the caller must close.
            return new FileInputStream(file);
        }
        catch (FileNotFoundException ioe) //just in case anyone removed the file
        {
            throw Err.err(ioe);
        }
    }

    public override ImmBlob asBlob()
    {
        return this;
    }

    /*throws*/
    public override void writeDbg(Writer _out)
    {
        _out.write("ImmBlob (file=" + file.getName() + ")");
    }

    public override int GetHashCode()
    {
        // The hash uses the file while Equals uses identity; two blobs are never equal unless they
        // are the same object.
        int _return = file.GetHashCode();
        return _return;
    }

    public override bool Equals(Object obj)
    {
        // Blobs are equal only to themselves; the content is never compared.
        bool _return = this == obj;
        return _return;
    }
}
}
