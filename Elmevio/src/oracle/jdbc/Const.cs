/*
 * Integer codes for statement kinds and for CHAR versus NCHAR forms.
 */
namespace oracle.jdbc

{
	
	public class Const
	{
		public const int PLAIN_STMT = 0;
		public const int PREP_STMT = 1;
		public const int CALL_STMT = 2;
		public const short NCHAR = 2;
		public const short CHAR = 1;
	}
}
