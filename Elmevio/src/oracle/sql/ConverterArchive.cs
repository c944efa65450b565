using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace oracle.sql
{
	/// <summary>
	/// Writes serialized objects as named entries into a zip file and reads them back by entry
	/// name, either from a file path or as a class resource.
	/// </summary>
	public class ConverterArchive
	{
		private System.String m_izipName;
		private java.io.FileOutputStream m_ifStream;
		private java.util.zip.ZipOutputStream m_izStream;
		private java.io.InputStream m_riStream;
		private java.util.zip.ZipFile m_rzipFile;
		private static readonly System.String TEMPFILE;
		
		/// <summary>
		/// Remembers the path even if opening fails, so openArchiveforRead can still use it; an I/O
		/// failure is passed on to the caller, whose IOException handler reports it.
		/// </summary>
		public virtual void  openArchiveforInsert(System.String param0)
		{
			this.m_izipName = param0;
			try
			{
				this.m_ifStream = new java.io.FileOutputStream(this.m_izipName);
				this.m_izStream = new java.util.zip.ZipOutputStream(this.m_ifStream);
				return ;
			}
			catch (java.io.FileNotFoundException)
			{
				throw;
			}
			catch (java.io.IOException)
			{
				throw;
			}
		}
		
		
		
		/// <summary>
		/// Closes the zip stream before the file stream so the zip directory is written out before
		/// the file is released.
		/// </summary>
		public virtual void  closeArchiveforInsert()
		{
			try
			{
				this.m_izStream.close();
				this.m_ifStream.close();
			}
			catch (java.io.IOException)
			{
			}
		}
		
		
		/// <summary>
		/// Each object gets its own entry named by param1; an I/O failure is passed on to the
		/// caller, whose IOException handler reports it.
		/// </summary>
		public virtual void  insertObj(System.Object param0, System.String param1)
		{
			java.util.zip.ZipEntry entry = new java.util.zip.ZipEntry(param1);
			java.io.ObjectOutputStream objectStream;
			this.m_izStream.putNextEntry(entry);
			// A fresh ObjectOutputStream per entry writes its own stream header, which is what
			// lets each entry be read back alone.
			objectStream = new java.io.ObjectOutputStream(this.m_izStream);
			objectStream.writeObject(param0);
			// Flush before closeEntry so the buffered object bytes land inside this entry and
			// not the next one.
			objectStream.flush();
			this.m_izStream.closeEntry();
		}
		
		
		
		/// <summary>
		/// Writes obj serialized to the file fileName in directory; an I/O failure is passed on to
		/// the caller.
		/// </summary>
		public virtual void  insertObjtoFile(System.String directory, System.String fileName, System.Object obj)
		{
			try
			{
				java.io.FileOutputStream fileStream = new java.io.FileOutputStream(new java.io.File(directory, fileName).getPath());
				java.io.ObjectOutputStream objectStream = new java.io.ObjectOutputStream(fileStream);
				objectStream.writeObject(obj);
				objectStream.flush();
				fileStream.close();
			}
			catch (java.io.IOException)
			{
				throw;
			}
		}

		/// <summary>
		/// Puts obj into the zip file zipName under entryName, keeping its other entries: they are
		/// copied with the new entry into TEMPFILE, which then replaces the zip file. I/O failures
		/// while copying are swallowed; one while writing the new entry is passed on by insertObj.
		/// </summary>
		public virtual void  insertSingleObj(System.String zipName, System.Object obj, System.String entryName)
		{
			java.io.File target = new java.io.File(zipName);
			this.openArchiveforInsert(TEMPFILE);
			try
			{
				if (target.exists())
				{
					java.io.FileInputStream fileStream = new java.io.FileInputStream(zipName);
					java.util.zip.ZipInputStream zipStream = new java.util.zip.ZipInputStream(fileStream);
					sbyte[] buffer = new sbyte[4096];
					for (java.util.zip.ZipEntry entry = zipStream.getNextEntry(); entry != null; entry = zipStream.getNextEntry())
					{
						if (entry.getName().Equals(entryName))
							continue;
						this.m_izStream.putNextEntry(new java.util.zip.ZipEntry(entry.getName()));
						for (int count = zipStream.read(buffer); count > 0; count = zipStream.read(buffer))
							this.m_izStream.write(buffer, 0, count);
						this.m_izStream.closeEntry();
					}
					zipStream.close();
				}
			}
			catch (java.io.IOException)
			{
			}
			this.insertObj(obj, entryName);
			this.closeArchiveforInsert();
			target.delete();
			new java.io.File(TEMPFILE).renameTo(target);
		}

		/// <summary>
		/// Opens the file set by openArchiveforInsert; a failure prints the trace and ends the
		/// whole process.
		/// </summary>
		public virtual void  openArchiveforRead()
		{
			try
			{
				this.m_rzipFile = new java.util.zip.ZipFile(this.m_izipName);
			}
			catch (java.io.IOException exception)
			{
				exception.printStackTrace();
				java.lang.System.exit(0);
			}
		}
		
		
		
		public virtual void  closeArchiveforRead()
		{
			try
			{
				this.m_rzipFile.close();
			}
			catch (java.io.IOException exception)
			{
				exception.printStackTrace();
				java.lang.System.exit(0);
			}
		}
		
		
		/// <summary>
		/// Loads a serialized object from a class-relative resource, not from the archive file;
		/// returns null when the resource is missing or cannot be deserialized.
		/// </summary>
		public virtual System.Object readObj(System.String param0)
		{
			java.net.URL resource = com.ms.vjsharp.lang.ObjectImpl.getClass(this).getResource(param0);
			System.Object result;
			if (resource == null)
			{
				result = null;
			}
			else
			{
				try
				{
					java.io.InputStream inputStream = resource.openStream();
					java.io.ObjectInputStream objectStream = new java.io.ObjectInputStream(inputStream);
					result = objectStream.readObject();
				}
				catch (java.io.IOException)
				{
					result = null;
				}
				catch (java.lang.ClassNotFoundException)
				{
					result = null;
				}
			}
			return result;
		}
		
		
		/// <summary>
		/// Scans the zip at path param0 for the first entry named param1 and deserializes it;
		/// returns null if none matches or on any I/O or class error.
		/// </summary>
		public virtual System.Object readObj(System.String param0, System.String param1)
		{
			System.Object result;
			try
			{
				java.io.FileInputStream fileStream = new java.io.FileInputStream(param0);
				java.util.zip.ZipInputStream zipInputStream = new java.util.zip.ZipInputStream(fileStream);
				System.Object found;
				// The loop stops on the first match or when available() reports the end of the
				// stream.
				for (found = null; zipInputStream.available() != 0; )
				{
					java.util.zip.ZipEntry nextEntry = zipInputStream.getNextEntry();
					if (nextEntry != null && nextEntry.getName().Equals(param1))
					{
						java.io.ObjectInputStream objectStream = new java.io.ObjectInputStream(zipInputStream);
						found = objectStream.readObject();
						break;
					}
				}
				// On exceptions this close is skipped and the file stream stays open.
				zipInputStream.close();
				result = found;
			}
			catch (java.io.IOException)
			{
				result = null;
			}
			catch (java.lang.ClassNotFoundException)
			{
				result = null;
			}
			return result;
		}
		
        
		[JavaFlags(4227072)]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		public ConverterArchive()
		{
		}
		
		static ConverterArchive()
		{
			RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);
            TEMPFILE = "gsstemp.zip";
		}
	}
}
