// Stand-in for the Visual J# runtime (vjslib): java.sql.DriverPropertyInfo, written from the project's callers.
namespace java.sql
{
	public class DriverPropertyInfo
	{
		public string name;
		public string value;
		public string description;
		public bool required;
		public string[] choices;

		public DriverPropertyInfo(string name, string value)
		{
			this.name = name;
			this.value = value;
		}
	}
}
