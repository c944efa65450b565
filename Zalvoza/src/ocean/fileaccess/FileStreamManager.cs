namespace ocean.fileaccess
{
	/// <summary>
	/// Opens files for writing; a file that cannot be opened gives the reason instead of an
	/// exception.
	/// </summary>
	public class FileStreamManager
	{
		public static FileOutStreamOption getFileOutStreamOption(java.io.File file)
		{
			try
			{
				return FileOutStreamOption.createFileOutputStream(new java.io.FileOutputStream(file));
			}
			catch (java.io.FileNotFoundException e)
			{
				string message = e.getMessage();
				return FileOutStreamOption.createError(message != null ? message : file.getPath());
			}
		}

		public static FileOutStreamOption getFileOutStreamOption(string fileName)
		{
			return getFileOutStreamOption(new java.io.File(fileName));
		}
	}
}
