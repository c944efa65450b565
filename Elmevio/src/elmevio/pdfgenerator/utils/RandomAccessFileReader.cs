/*
 * Wraps a read-only RandomAccessFile so that IO errors are logged and answered with false, null,
 * -1 or Char.MaxValue instead of being thrown. Public operations that touch the file take one
 * private lock, which makes concurrent callers take turns on the shared file position. After
 * close, open reopens the file by its stored name; on a still-open reader it only rewinds to
 * position 0.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

namespace elmevio.pdfgenerator.utils
{
	public class RandomAccessFileReader
	{
		private readonly System.String fileName;
		/// <summary>
		/// Not readonly because open replaces it after a close.
		/// </summary>
		private java.io.RandomAccessFile file;
		private bool closed;
        private readonly System.Object @lock = new System.Object();
		
		/// <summary>
		/// Returns null if the file cannot be opened; the failure is logged by tryOpenFile.
		/// </summary>
		public static RandomAccessFileReader tryCreate(System.String fileName)
		{
			Err.errN(fileName);
			java.io.RandomAccessFile file = tryOpenFile(fileName);
            return
                file == null
                    ? null:
			        new RandomAccessFileReader(fileName, file);
		}
		
		public RandomAccessFileReader(System.String fileName, java.io.RandomAccessFile file) : base()
		{
			this.fileName = fileName;
			this.file = file;
			this.closed = false;
		}
		
		public virtual bool skipBytes(int n)
		{
            lock (@lock)
            {
                // skipBytes may skip fewer bytes than asked, so the loop repeats until n is
                // covered. A return of 0 means no progress and ends with false. Example: skipping
                // 10 with 4 bytes left gives 4, then 0, and so returns false. An n of 0 or less
                // returns true at once.
                int skip = n;
                try
                {
                    while (skip > 0)
                    {
                        int ret = file.skipBytes(skip);
                        if (ret <= 0)
                        {
                            return false;
                        }
                        skip = skip - ret;
                    }
                    return true;
                } catch (java.io.IOException e)
                {
                    Err.info(e, "Skipping bytes, file " + fileName);
                    return false;
                }
			}
		}
		
		public virtual bool seek(long pos)
		{
            lock (@lock)
            {
                try
                {
                    file.seek(pos);
                } catch (java.io.IOException e)
                {
                    Err.info(e, "Seeking file " + fileName + " position=" + pos);
                    return false;
                }
                return true;
			}
		}
		
		public virtual bool readBytes(System.SByte[] b, int bOff, int bToProc)
		{
			lock (@lock)
			{
				int offset = bOff;
				int count = bToProc;
				try
				{
					while (count > 0)
					{
						// read may fill only part of the range, so the offset advances by each
						// count. A negative return means end of file; the method then returns
						// false with the buffer only partly filled.
						int ret = file.read(b, offset, count);
						if (ret < 0)
						{
							return false;
						}
						count = count - ret;
						offset = offset + ret;
					}
					return true;
				}
				catch (java.io.IOException e)
				{
					Err.info(e, "Reading bytes, file " + fileName);
					return false;
				}
			}
		}
		
		public virtual System.SByte[] readBytes(int n)
		{
			System.SByte[] b = new System.SByte[n];
            // Returns null unless all n bytes were read.
            return readBytes(b, 0, n) ? b:null;
		}
		
		public virtual System.String readString(int nBytes)
		{
            System.SByte[] b = readBytes(nBytes);
			return b == null ? null:  com.ms.vjsharp.lang.StringImpl.createString(b);
		}
		
		public virtual System.String readStringUnicode(int nBytes)
		{
			lock (@lock)
			{
				System.Text.StringBuilder buff = new System.Text.StringBuilder();
				// Each char takes two bytes, so an odd nBytes leaves the last byte unread.
				// readCharInner is used because this method already holds the lock. A failed read
				// appends Char.MaxValue and the loop goes on.
				for (int i = 0; i < nBytes / 2; i++)
				{
                    buff.Append(readCharInner());
				}
				return buff.ToString();
			}
		}
		
		public virtual int readShort()
		{
			lock (@lock)
			{
				try
				{
					return file.readShort();
				}
				catch (java.io.IOException e)
				{
					Err.info(e, "Reading file " + fileName);
					return - 1;
				}
			}
		}
		
        public virtual int readUnsignedShort()
        {
            lock (@lock)
            {
                try
                {
                    // A valid result lies in 0 to 65535, so -1 here can only mean failure.
                    return file.readUnsignedShort();
                }
                catch (java.io.IOException e)
                {
                    Err.info(e, "Reading file " + fileName);
                    return -1;
                }
            }
		}
		
		public virtual int readInt()
		{
			lock (@lock)
			{
				try
				{
					return file.readInt();
				}
				catch (java.io.IOException e)
				{
					Err.info(e, "Reading file " + fileName);
					return - 1;
				}
			}
		}
		
		private char readCharInner()
		{
			try
			{
				return (char) file.readChar();
			}
			catch (java.io.IOException e)
			{
				Err.info(e, "Reading file " + fileName);
				return System.Char.MaxValue;
			}
		}
		
		public virtual char readChar()
		{
			lock (@lock)
			{
				try
				{
					return (char)file.readChar();
				}
				catch (java.io.IOException e)
				{
					Err.info(e, "Reading file " + fileName);
					return System.Char.MaxValue;
				}
			}
		}
		
		public virtual bool open()
		{
			lock (@lock)
			{
				if (!closed)
				{
					// An open reader is only rewound. The result of seek is ignored, so true comes
					// back even if the rewind fails.
					seek(0L);
					return true;
				}

                file = tryOpenFile(fileName);
				if (file == null)
				{
					return false;
				}
				closed = false;
				return true;
			}
		}
		
		public virtual void  close()
		{
			lock (@lock)
			{
				try
				{
					if (!closed)
					{
						file.close();
					}
					// If file.close throws, closed stays false, and a later open rewinds the old
					// handle instead of reopening.
					closed = true;
				}
				catch (java.io.IOException e)
				{
					Err.info(e, "Closing file " + fileName);
				}
			}
		}
		
		private static java.io.RandomAccessFile tryOpenFile(System.String fileName)
		{
			java.io.RandomAccessFile _file = null;
			try
			{
				// Opened in "r" mode, so the reader never writes; the seek places it at the start.
				_file = new java.io.RandomAccessFile(fileName, "r");
                _file.seek(0L);
			}
			catch (java.io.IOException e)
			{
				Err.info(e, "Opening file " + fileName);
				return null;
			}
			
			return _file;
		}

		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
