namespace zalvoza.ocean.filecache
{
	/// <summary>
	/// Represents an abstraction over a file system. Provides an abstract view of files and a mechanism
	/// to copy a file into the file system.
	/// </summary>
	public interface FileSystem
	{
		/// <summary>
		/// Returns the root abstract path for this file system.
		/// </summary>
		/// <returns>the root abstract path</returns>
		Path getRoot();
			
		/// <summary>
		/// This method takes a regular file and copies it into the file system
		/// at the specified abstract pathname.
		/// </summary>
		/// <param name="src">the regular file</param>
		/// <param name="dest">the destination filename</param>
		/// <returns>true if and only if the source file was successfully copied into the file system, else false</returns>
		bool copyFile(java.io.File src, Path dest);
		
		/// <summary>
		/// This method takes an abstract path and tests whether it exists as a file
		/// within this file system.
		/// </summary>
		/// <param name="f">the abstract path to test for existence within this file system</param>
		/// <returns>true if and only if the file exists, else false</returns>
		bool exists(Path f);

		/// <summary>
		/// Tests whether the path names a regular file.
		/// </summary>
		bool isFile(Path f);

		/// <summary>
		/// Tests whether the path names a directory.
		/// </summary>
		bool isDir(Path f);
		
		/// <summary>
		/// Creates the entry at the given path, reporting success.
		/// </summary>
		bool create(Path f);

		/// <summary>
		/// This method returns the sub directories and files in the specified directory.
		/// </summary>
		/// <param name="dir">the directory to get the contents of</param>
		/// <returns>the abstract paths representing the contents of this directory</returns>
		Path[] listFiles(Path dir);
			
		/// <summary>
		/// This method creates abstract paths corresponding to the specified directories if they do not
		/// already exist.
		/// </summary>
		/// <param name="f">the abstract path of the directory hierarchy to create</param>
		/// <returns>true if all the directories specified in the path hierarchy already existed or were created, else false</returns>
		bool mkdirs(Path f);
			
		/// <summary>
		/// This method tests file equality between a supplied file, and an abstract path
		/// within this file system.
		/// </summary>
		/// <param name="f1">the supplied file</param>
		/// <param name="f2">the abstract path within the file system</param>
		/// <returns>return true if and only if the two files are equal, else false.</returns>
		bool equalContents(java.io.File f1, Path f2);
		
		/// <summary>
		/// This method returns a reference to a file in this file system, as specfied
		/// by the abstract path.
		/// 
		/// <p><em>Implementation Note:</em> Clients method expect this method to return
		/// a reference to a valid file &mdash; the method should thrown an runtime 
		/// exception if the supplied abstract path does not represent a file.</p>
		/// </summary>
		/// <param name="p">the abstract path within the file system</param>
		java.io.File asFile(Path p);
	}
}
