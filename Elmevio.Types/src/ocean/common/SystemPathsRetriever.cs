namespace ocean.common 
{
    public class SystemPathsRetriever
    {
	public virtual string getUserDataDir()
	{
		return REGISTRATION_DIR;
	}
	
	/// <summary>
	/// Returns null when the "com.ms.windir" property is missing or its "fonts" subfolder is not an
	/// existing directory, so callers must handle null.
	/// </summary>
	public virtual string tryGetSystemFontsDir()
	{
		string os = (string) java.lang.System.getProperties().get("com.ms.windir");
		if (os == null) {
			return null;
		}
		string path = os+java.io.File.separator+"fonts";
		java.io.File f = new java.io.File(path);
		if (f.exists()
		&& f.isDirectory()) 
		{
			return path;
		}
		else 
		{
			return null;
		}
	}
	
	private const string VERSION = "2.0";
	
	private static readonly string FILE_SEPARATOR = ((string) java.lang.System.getProperties().get("file.separator"));
	
	// nothing names the folders: the user's home, one folder for the program, one per VERSION below it;
	// the user data folder ends with the separator, as the licence files' names are appended to it
	private static readonly string BASE_DIR = ((string) java.lang.System.getProperties().get("user.home"))+FILE_SEPARATOR+"ElmeVio";
	
	private static readonly string REGISTRATION_DIR = BASE_DIR+FILE_SEPARATOR+VERSION+FILE_SEPARATOR;
	
    }
}
