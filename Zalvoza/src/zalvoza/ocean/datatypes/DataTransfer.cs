/*
 * Holds a named payload that starts as either an ImmBlob or a file and produces the other form on
 * demand. getBlob reads the file into a blob, and getFile writes the blob into a temp file named
 * from the escaped name. Each caches its result in its field, so after a success the conversion is
 * not repeated. An IOException makes either method return null and leaves the field empty, so a
 * later call tries again.
 */
using java.io;
using java.lang;
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
    //* DataTransfer represents a data transfer between agents.
    //* A data transfer encapsulates a name (without file extension)
    //* and either an ImmBlob or a file.
    public partial class DataTransfer
    {
        private ImmBlob blob;

        private readonly string name;

        private File @file;

        public DataTransfer(ImmBlob blob, string name)
        {
            Err.ensure(blob != null);
            Err.ensure(name != null);
            this.blob = blob;
            this.name = name;
            this.@file = null;
        }

        public DataTransfer(File @file)
        {
            Err.ensure(@file != null);
            this.@file = @file;
            this.name = convertFilenameToName(@file.getName());
            this.blob = null;
        }

        /// <summary>
        /// The file name without its extension: "report.grs" gives "report".
        /// </summary>
        private static string convertFilenameToName(string filename)
        {
            int dot = filename.LastIndexOf('.');
            // dot > 0 keeps a name whose only dot is its first character whole, e.g. ".profile";
            // "a.b.c" gives "a.b".
            return dot > 0 ? filename.Substring(0, dot) : filename;
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual ImmBlob getBlob()
        {

            if (blob == null)
            {
                try
                {
                    InputStream fin = new FileInputStream(@file);
                    try
                    {
                        // blob is set only if create returns normally, and the stream is closed
                        // either way.
                        blob = ImmBlob.create(fin);
                    }
                    finally
                    {
                        fin.close();
                    }
                }
                catch (IOException)
                {
                    return null;
                }
            }
            return blob;
        }

        public virtual File getFile()
        {
            if (@file == null)
            {
                try
                {
                    InputStream input = blob.openUnbufferedStream();
                    try
                    {
                        // The name handed to TempFS is first escaped with convertNameToFilename.
                        File tmp = TempFS.generateTempFile(convertNameToFilename(getName()));
                        OutputStream output = new FileOutputStream(tmp);
                        try
                        {
                            ScmUtils.copy(input, output, 65536);
                        }
                        finally
                        {
                            output.close();
                        }
                        // Assigned only after the copy finished and the output was closed, so a
                        // failed copy never leaves a partial file cached.
                        @file = tmp;
                    }
                    finally
                    {
                        input.close();
                    }
                }
                catch (IOException)
                {
                    return null;
                }
            }
            return @file;
        }

        //* Characters not legal in filenames.
        public const string ILLEGAL_CHARS = "/\\:*?\"<>|%";

        //* Converts a name to a legal filename.
        public static string convertNameToFilename(string name)
        {
            Err.errN(name);

            StringBuffer sb = new StringBuffer(name.Length);

            for (int i = 0; i < name.Length; ++i)
            {
                char c = name[i];

                // '%' is itself in ILLEGAL_CHARS, so every '%' in the result begins an escape.
                if (ILLEGAL_CHARS.IndexOf(c) != -1)
                {
                    // E.g. ':' gives hex "3a"; the padding gives "00003a", and its last four
                    // characters make "%003a".
                    string hex = "0000" + Integer.toHexString(c);
                    sb.append("%" + hex.Substring(hex.Length - 4));
                }
                else
                {
                    sb.append(c);
                }
            }
            return sb.ToString();
        }
    }
}
