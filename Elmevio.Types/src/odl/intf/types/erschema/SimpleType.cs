using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema
{
	/// <summary>
	/// The simple data types an attribute type is built from when nothing more is known of it.
	/// </summary>
	public class SimpleType
	{
		public static DataType getString0()
		{
			return DataType.createString();
		}
	}
}
