using System;
using com.ms.vjsharp.util;

namespace oracle.jdbc.dbaccess
{

	/*===========================================================================
	 *  Class Declaration begins
	 *==========================================================================*/
	public class DBType
	{

		/* description of type */

		public int type;
		/// <summary>
		/// Upper bound in bytes for a define or bind of this type, set by setFields and then
		/// possibly narrowed by a constructor.
		/// </summary>
		public int max_length;

		/* Indicates if define or bind operation is for streams */
		public bool is_stream;

		/* CS form for NCHAR, NVARCHAR2, NCLOB types  */
		public int ncs;

		/* Indicates the csfrm: CHAR or NCHAR */
		public short FormOfUse;
		//  OCI Specific

		// Max length of bind array elements, set by setFields.
		public static int max_bind_array_length;

		//
		// Oracle Object object attached to this DBType object.
		// Used by named types.
		//
		public oracle.jdbc.oracore.OracleType otype = null;

		// External type
		public int external_type;

		//Constants for describe : Code specific.
		public const int FIXED_CHAR = 999;
		public const int CHAR = 96;
		public const int VARCHAR = 1;
		public const int LONG = 8;
		public const int NUMBER = 2;
		public const int VARNUM = 6;
		public const int RAW = 23;
		public const int LONG_RAW = 24;
		public const int ROWID = 104;
		public const int RESULT_SET = 102;
		public const int DATE = 12;
		public const int BLOB = 113;
		public const int CLOB = 112;
		public const int BFILE = 114;
		public const int NAMED_TYPE = 109;
		public const int REF_TYPE = 111;

		// Type Constants for ODESCR (OV72 and above).
		public const int TIMESTAMP = 180;
		public const int TIMESTAMPTZ = 181;
		public const int TIMESTAMPLTZ = 231;

		public const int INTERVALYM = 182;
		public const int INTERVALDS = 183;

		public const int PLSQL_INDEX_TABLE = 998;

		/*---- OTHER METHODS -----------------------------------------------------*/

		protected virtual void  setFields(int type, short csfrm)
		{
			// Default sets it false.
			is_stream = false;

			external_type = 0;

			// for bind lists only
			if (csfrm >= 8000)
			{
				// Shared static: every DBType built or refreshed resets this for all instances, so
				// the last setFields call wins.
				max_bind_array_length = 4000;
			}
			else
			{
				max_bind_array_length = 2000;
			}

			// A type with no case here leaves max_length unchanged, which is 0 on a fresh object;
			// PLSQL_INDEX_TABLE does the same on purpose.
			switch (type)
			{
				case CHAR:
				case FIXED_CHAR:
					// A csfrm of 8000 or more selects the larger limits, for example VARCHAR goes
					// from 2000 to 4000 bytes and CHAR from 255 to 2000.
					if (csfrm >= 8000)
					{
						max_length = 2000;
					}
					else
					{
						max_length = 255;
					}
					break;

				case VARCHAR:
					if (csfrm >= 8000)
					{
						max_length = 4000;
					}
					else
					{
						max_length = 2000;
					}
					break;

				case LONG:
					// Streamed types have no fixed bound, so Int32.MaxValue stands for unlimited
					// and is_stream is raised.
					max_length = System.Int32.MaxValue;
					is_stream = true;
					break;

				case NUMBER:
				case VARNUM:
					// NUMBERs can be converted to numeric strings of upto 22 bytes length.
					max_length = 22;
					break;

				case RAW:
					if (csfrm >= 8000)
					{
						max_length = 2000;
					}
					else
					{
						max_length = 255;
					}
					break;

				case LONG_RAW:
					max_length = System.Int32.MaxValue;
					is_stream = true;
					break;

				case ROWID:
					max_length = 128;
					break;

				case RESULT_SET:
					max_length = 0; /* will be fixed by actual statement */
					break;

				case DATE:
					max_length = 7; /* Used by toBytes (defines) and getBytes (fetches). */
					break;

				case CLOB:
					max_length = 3876;
					break;

				case BLOB:
					max_length = 3876;
					break;

				case BFILE:
					max_length = 530;
					break;

				case REF_TYPE:
					max_length = 4000;
					break;

				case NAMED_TYPE:
					max_length = System.Int32.MaxValue; // Length depends upon the type.
					break;

				case INTERVALYM:
					max_length = 5;
					break;

				case INTERVALDS:
					max_length = 11;
					break;

				case TIMESTAMP:
					max_length = 11;
					break;

				case TIMESTAMPTZ:
					max_length = 13;
					break;

				case TIMESTAMPLTZ:
					max_length = 11;
					break;

				case PLSQL_INDEX_TABLE:
					// Index by tables are binary only and there are no limits to columtn lengths.
					break;
			}
		}

		/* Boolean set for is_stream by default */
		public DBType(int type, int max_length, bool is_stream, short csfrm)
		{
			this.type = type;
			// setFields must run first, because the caller's max_length is then clamped against
			// the limit it sets and is_stream is overwritten below.
			setFields(type, csfrm);

			// if we dont know any bound on the size, assume it is max allowed for
			// 'this' type
			if (!is_stream)
			{
				// A non-stream bind can only shrink the type limit, for example VARCHAR with 5000
				// requested at a low csfrm gives Min(5000, 2000) = 2000; a stream keeps the
				// caller's length as given.
				this.max_length = System.Math.Min(max_length, this.max_length);
			}
			else
			{
				this.max_length = max_length;
			}

			// Replaces the is_stream value setFields chose, so a LONG declared non-streamed ends
			// up non-streamed but clamped to Int32.MaxValue.
			this.is_stream = is_stream;

		}

		public DBType()
		{
			// empty constructor for calldescriptors
		}

		public DBType(int type, short csfrm)
		{
			this.type = type;
			setFields(type, csfrm);
		}

		public DBType(int type, int max_length, short csfrm)
		{
			this.type = type;
			setFields(type, csfrm);

			// For RESULT_SET setFields gives 0, which Min would always return, so the passed
			// length is taken as is.
			if (type == RESULT_SET)
			{
				this.max_length = max_length; // exact value sent from server
			}
			else
			{
				// return the smaller of the two
				this.max_length = System.Math.Min(max_length, this.max_length);
			}

		}

		public virtual void  setMaxSize(int newMaxSize)
		{
			max_length = newMaxSize;
		}

		/// <summary>
		/// Widens only the character, raw and long types; every other type keeps its current
		/// max_length.
		/// </summary>
		public virtual void  setPlsqlMaxLength()
		{
			switch (type)
			{
				case CHAR:
				case FIXED_CHAR:
				case RAW:
				case VARCHAR:
					max_length = 32767; /* PLSQL specific size. Upto 32k characters */
					break;

				case LONG:
				case LONG_RAW:
					max_length = 32760; /* PLSQL specific size. Upto 32k minus 7 <STREAM LOCATOR> */
					break;
			}
		}

		public virtual void  setExternalType(int newType)
		{
			external_type = newType;
		}

		public virtual int getExternalType()
		{
			return external_type;
		}

		public static System.String getStringType(int type)
		{
			switch (type)
			{
				case FIXED_CHAR:
					return " FIXED_CHAR ";

				case CHAR:
					return " CHAR ";

				case VARCHAR:
					return " VARCHAR ";

				case LONG:
					return " LONG ";

				case NUMBER:
					return " NUMBER ";

				case VARNUM:
					return " VARNUM ";

				case RAW:
					return " RAW ";

				case LONG_RAW:
					return " LONG_RAW ";

				case ROWID:
					return " ROWID ";

				case RESULT_SET:
					return " RESULT_SET ";

				case DATE:
					return " DATE ";

				case CLOB:
					return " CLOB ";

				case BLOB:
					return " BLOB ";

				case BFILE:
					return " BFILE ";

				case NAMED_TYPE:
					return " NAMED_TYPE ";

				case REF_TYPE:
					return " REF_TYPE ";

				case PLSQL_INDEX_TABLE:
					return " PLSQL_INDEX_TABLE ";

				case TIMESTAMP:
					return " TIMESTAMP ";

				case TIMESTAMPTZ:
					return " TIMESTAMPTZ ";

				case TIMESTAMPLTZ:
					return " TIMESTAMPLTZ ";

			}
			// Types with no name here, such as INTERVALYM, INTERVALDS and VARNUM with an unknown
			// code, fall through to this text.
			return " Type is not set ";
		}
		public virtual bool isNType()
		{
			// Only a form-of-use value of 2 counts as an N type.
			if (FormOfUse != 2)
			{
				return false;
			}
			else
			{
				return true;
			}
		}

	}
}
