using java.lang;
using java.io;
using java.util;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.driver
{
	/// <summary>
	/// Title:        OracleLog<p>
	/// Description:  OracleLog contains various constants used for logging and tracing
	/// and also some static helper methods.<p>
	/// </summary>
	public partial class OracleLog
	{

		/// Operational masks
		/// Bit-masks are used to specify modules and submodules to be traced.  The masks must
		/// be kept in sync with the OracleLog.ModuleName & OracleLog.SubModuleName arrays
		/// so that the correct name can be printed.
		/// The meaning of each bit set in a module's SUBMOD mask should be clearly understood
		/// so that tracing can be enabled/disabled selectively.
		public const int MASK_ALL_SET = 0x0fffffff;


		/// Module masks
		/// Note: these masks must be continuous 32 bits (1,2,4,...2^31), and in the same order as the names
		///       in 'private static String[] ModuleName' array. Also, the variable 'MODULE_TOTAL' must reflect
		///       the total number of all modules defined here.
		public const int MAX_VECTOR_BITS = 32;

		/// When module masks are implemented using int, there are at most 32 modules
		public const int MAX_MODULES = 32;

		/// Specifies all modules
		public const int MODULE_ALL = 0x0fffffff;

		/// (1) Library driver module
		public const int MODULE_DRIVER = 0x00000001;

		/// (2) Database access module
		public const int MODULE_DBACCESS = 0x00000002;

		/// (4) Database Conversions module
		public const int MODULE_DBCONV = 0x00000004;

		/// (8) Oracle Jolt module
		public const int MODULE_JOLT = 0x00000008;

		/// (16) Pickle Serialization module
		public const int MODULE_PICKLE = 0x00000010;

		/// (32) Java TTC implementation (tjsoki) module
		public const int MODULE_JTTC = 0x00000020;

		/// (64) Java Datum wrapper module
		public const int MODULE_DATUM = 0x00000040;

		/// (128) K Java Runtime (KPRB) module
		public const int MODULE_KPRB = 0x00000080;

		/// (256) XA module
		public const int MODULE_XA = 0x00000100;

		/// (512) SQLJ module
		public const int MODULE_SQLJ = 0x00000200;

		/// (1024) JOCI module
		public const int MODULE_JOCI = 0x00000400;

		/// (2048) JPub module
		public const int MODULE_JPUB = 0x00000800;

		// Number of modules implemented, not including the aggregated module.
		public const int MODULE_TOTAL = 12;

		/// <summary>
		/// The order must match the module bits: index i names the module whose mask is 1 &lt;&lt;
		/// i.
		/// </summary>
		public static readonly string[] ModuleName = new string[] { "DRVR", "DBAC", "DBCV", "JOLT", "PCKL", "JTTC", "DTUM", "KPRB", "XA", "SQLJ", "JOCI", "JPUB"};
		/// Submodule masks
		/// Submodules are used to describe the layer that the module is in.  For example, in JDBC Driver module,
		/// each submodule is a interface object.
		/// It is up to the individual module to allocate meaning to each submodule bit
		/// Here they should be named by, MODULE_SUBMOD.
		public const int SUBMOD_ALL = 0x0fffffff;

		/// Special SUBMOD_DEFAULT mask
		public const int SUBMOD_DEFAULT = 0x00000001;

		//Below is the definition of Driver submodules.......................
		/// Driver submodules are names of the JDBC methods, such as OracleLog, OracleConnection, 
		/// OracleStatement, OracleResultSet, etc
		public const int SUBMOD_DRVR_LOG = 0x00000002;

		public const int SUBMOD_DRVR_ERR = 0x00000004;

		public const int SUBMOD_DRVR_CONN = 0x00000008;

		public const int SUBMOD_DRVR_STMT = 0x00000010;

		public const int SUBMOD_DRVR_RSET = 0x00000020;

		public const int SUBMOD_DRVR_UTIL = 0x00000040;

		/// a jdbc driver common module
		public const int SUBMOD_DRVR_SQL = 0x00000080;

		public const int SUBMOD_DRVR_RWST = 0x00000100;

		public const int SUBMOD_DRVR_POOL = 0x00000200;

		public const int SUBMOD_DRVR_SCCH = 0x00000400;

		//Below is the definition of DB Access submodules....................
		public const int SUBMOD_DBAC_DATA = 0x00000002;

		//Below is the definition of Pickle submodules.......................
		public const int SUBMOD_PCKL_INIT = 0x00000002;

		public const int SUBMOD_PCKL_TYPE = 0x00000004;

		public const int SUBMOD_PCKL_PCKL = 0x00000008;

		public const int SUBMOD_PCKL_UNPK = 0x00000010;

		public const int SUBMOD_PCKL_CONV = 0x00000020;

		public const int SUBMOD_PCKL_DESC = 0x00000040;

		public const int SUBMOD_PCKL_PARS = 0x00000080;

		public const int SUBMOD_PCKL_SERL = 0x00000100;

		//Below is the definition of Oracle JOLT submodules..................
		public const int SUBMOD_JOLT_COMM = 0x00000002;

		public const int SUBMOD_JOLT_BASE = 0x00000004;

		public const int SUBMOD_JOLT_JDBC = 0x00000008;

		//Below is the definition of Java TTC submodules.....................
		public const int SUBMOD_JTTC_BASE = 0x00000002;

		public const int SUBMOD_JTTC_TX = 0x00000004;

		public const int SUBMOD_JTTC_RX = 0x00000008;

		public const int SUBMOD_JTTC_MARS = 0x00000010;

		public const int SUBMOD_JTTC_UNMA = 0x00000020;

		public const int SUBMOD_JTTC_CONN = 0x00000040;

		public const int SUBMOD_JTTC_COMM = 0x00000080;

		public const int SUBMOD_JTTC_DBAC = 0x00000100;

		public const int SUBMOD_JTTC_LOBS = 0x00000200;

		public const int SUBMOD_JTTC_ADTS = 0x00000400;

		//Below is the definition of KPRB submodules.....................
		public const int SUBMOD_KPRB_ERR = 0x00000002;

		public const int SUBMOD_KPRB_CONN = 0x00000004;

		public const int SUBMOD_KPRB_STMT = 0x00000008;

		public const int SUBMOD_KPRB_RSET = 0x00000010;

		public const int SUBMOD_KPRB_UTIL = 0x00000020;

		public const int SUBMOD_KPRB_SQL = 0x00000040;

		public const int SUBMOD_KPRB_DATA = 0x00000080;

		public const int SUBMOD_KPRB_CONV = 0x00000100;

		//Below is the definition of XA submodules.........................
		public const int SUBMOD_XA_DSRC = 0x00000002;

		public const int SUBMOD_XA_CONN = 0x00000004;

		public const int SUBMOD_XA_RSRC = 0x00000008;

		public const int SUBMOD_XA_ARGS = 0x00000010;

		public const int SUBMOD_XA_EXC = 0x00000020;

		public const int SUBMOD_XA_XID = 0x00000040;

		public const int SUBMOD_XA_HCON = 0x00000080;

		public const int SUBMOD_XA_HCCB = 0x00000100;

		public const int SUBMOD_XA_HRSC = 0x00000200;

		//Below is the definition of SQLJ submodules.........................
		public const int SUBMOD_SQLJ_RUN = 0x00000002;

		//Below is the definition of JOCI submodules..........................
		public const int SUBMOD_JOCI_ACCS = 0x00000002;

		public const int SUBMOD_JOCI_DSET = 0x00000004;

		public const int SUBMOD_JOCI_ITEM = 0x00000008;

		public const int SUBMOD_JOCI_STMT = 0x00000010;

		public const int SUBMOD_JOCI_TYPE = 0x00000020;

		public const int SUBMOD_JOCI_ENV = 0x00000040;

		//Below is the definition of JPUB submodules..........................
		public const int SUBMOD_JPUB_RUNTIME = 0x00000002;

		/// Category masks
		public const int CATEGORY_ALL = 0x0fffffff;

		/// (1) User operation
		public const int USER_OPER = 0x00000001;

		/// (2) Program error
		public const int PROG_ERROR = 0x00000002;

		/// (4) Error that cannot be handled
		public const int ERROR = 0x00000004;

		/// (8) Warning
		public const int WARNING = 0x00000008;

		/// (16) Function call
		public const int FUNCTION = 0x00000010;

		/// (32) Debug text
		public const int DEBUG1 = 0x00000020;

		/// (64) Debug text
		public const int DEBUG2 = 0x00000040;

		/// (128) SQL statements
		public const int SQL_STR = 0x00000080;

		// Number of category flags implemented
		public const int CATEGORY_TOTAL = 8;

		/// <summary>
		/// The order must match the category bits, from USER_OPER (bit 0) up to SQL_STR (bit 7).
		/// </summary>
		public static readonly string[] CategoryName = new string[] { "OPER", "PERR", "ERR ", "WARN", "FUNC", "DBG1", "DBG2", "SQL1"};
		//Below are the pre-defined category level
		public const int CATEGORY_LOW_VOL = 0x0000008E;

		public const int CATEGORY_MED_VOL = 0x0000008F;

		// 11111111 : max logging info
		public const int CATEGORY_HIGH_VOL = 0x0fffffff;

		/// Print masks
		public const int FIELD_NONE = 0x00000000;

		/// (268435455) everything
		public const int FIELD_ALL = 0x0fffffff;

		/// (1) number
		public const int FIELD_NUMBER = 0x00000001;

		/// (2) time
		public const int FIELD_TIME = 0x00000002;

		/// (4) module name
		public const int FIELD_MODULE = 0x00000004;

		/// (8) sub-module name
		public const int FIELD_SUBMOD = 0x00000008;

		/// (16) category name
		public const int FIELD_CATEGORY = 0x00000010;

		/// (32) object
		public const int FIELD_OBJECT = 0x00000020;

		/// (64) thread
		public const int FIELD_THREAD = 0x00000040;

		/// <summary>
		/// Also used as the row width in byte dumps. As a print mask, 20 selects FIELD_MODULE and
		/// FIELD_CATEGORY.
		/// </summary>
		public const int FIELD_DEFAULT = 20;

		/// Flags to control the compilation of trace statements.
		public const bool TRACE = false;

		public const bool PRIVATE_TRACE = false;
		private static PrintWriter m_logWriter = null;
		private static PrintStream m_logStream = null;
		private static int m_printMask = FIELD_NUMBER | FIELD_MODULE | FIELD_SUBMOD | FIELD_CATEGORY;
		private static int m_moduleMask = MASK_ALL_SET;
		// Separate sub-module mask for each module
		private static int[] m_submodMasks = new int[MAX_MODULES];
		private static int m_categoryMask = CATEGORY_ALL;
		private static int m_maxPrintBytes = 4096;
		private static bool m_warningEnabled = false;
		private static int m_msgNumber = 0;

		public static bool m_security_exception_getting_system_properties = false;

		/// <summary>
		/// Returns whether the driver we are in has been compiled with the debug
		/// version of logging in it.
		/// </summary>
		public static bool isDebugZip()
		{
			int retVal = 1;

			retVal = 0;

			if (retVal >= 1)
			{
				return true;
			}
			return false;
		}


		/// <summary>
        /// Returns whether private instrumented logging is available in this build.
		/// </summary>
		public static bool isPrivateLogAvailable()
		{
			int retVal = 1;

			retVal = 0;

			if (retVal >= 1)
			{
				return true;
			}
			return false;
		}

		/// <summary>
        /// Returns whether the driver knows there is some chance we could be logging, this
        /// could be used to wrap a lot of logging code which is too complex to be handled by
        /// the print method with checking, i.e. it requires a good amount of code to
        /// generate the actual log contents.
		/// </summary>
		public static bool isEnabled()
		{
			return false;
		}


		/// <summary>
        /// Setups PrintWriter and PrintStream
		/// </summary>
		public static void setLogWriter(java.io.PrintWriter writer)
		{
			// isDebugZip always returns false, so this branch is the one taken: the writer gets a
			// notice and is not stored, and logging stays off.
			if (!isDebugZip())
			{
				if (writer != null)
				{
					writer.println("Oracle Jdbc tracing is not avaliable in a non-debug zip/jar file");
					writer.flush();
				}
				return;
			}
			if (writer == null)
			{
				// if setting log to null, then we turn logging off (so we don't get a spurious "Logging started" message
				setTrace(false);
				print(null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, info());
				m_logWriter = null;
				return;
			}
			setTrace(true);
			m_logWriter = writer;
			print(null, MODULE_DRIVER, SUBMOD_DRVR_LOG, USER_OPER, info());
			if (m_security_exception_getting_system_properties == true)
			{
				print(null, MODULE_DRIVER, SUBMOD_DRVR_LOG, DEBUG1, "A security exception occured when attempt to get System properties. This will occur in an applet environment");
			}
			return;
		}

		/// <summary>
		/// Get the current PrintWriter
		/// </summary>
		public static PrintWriter getLogWriter()
		{
			return (PrintWriter)m_logWriter;
		}

		/// <summary>
        /// Setups PrintStream and PrintWriter
		/// </summary>
		public static void setLogStream(java.io.PrintStream stream)
		{
			if (stream == null)
			{
				setLogWriter(null);
			}
			else
			{
				PrintWriter logWriter = new PrintWriter(stream);
				setLogWriter(logWriter);
			}
			// m_logStream is recorded even when setLogWriter declined to store the writer.
			m_logStream = stream;
		}

		/// <summary>
		/// Get the current PrintStream
		/// </summary>
		public static PrintStream getLogStream()
		{
			return m_logStream;
		}

		/// <summary>
		/// Enables warning messages to be logged (enableWarning(true)) or disables them (enableWarning(false))
		/// </summary>
		public static void enableWarning(bool enable)
		{
			m_warningEnabled = enable;
		}


		/// <summary>
		/// Sets the global logging volume level (1=LOW, 2=MED, 3=HIGH)
		/// </summary>
		public static void setLogVolume(int level)
		{
			int level_user = 1;
			int level_err = 2;
			int level_detail = 1;
			// These locals are passed in the module, submod and category slots, so this message is
			// tagged module 1 (DRVR), submod 2 and category 1 (OPER).
			print(null, level_user, level_err, level_detail, "Set logging volume level to " + level);

			int newCategoryMask = OracleLog.CATEGORY_LOW_VOL;
			switch (level)
			{
				case 1 :
					newCategoryMask = OracleLog.CATEGORY_LOW_VOL;
					break;
				case 2 :
					newCategoryMask = OracleLog.CATEGORY_MED_VOL;
					break;
				case 3 :
					newCategoryMask = OracleLog.CATEGORY_HIGH_VOL;
					break;
				// An out-of-range level leaves the category mask unchanged and only logs a
				// warning-category message.
				default :
					int level_detail_warn = 4;
					print(null, level_user, level_err, level_detail_warn, "Logging volume level " + level + " is not in the range of 1 to 3");
					return;

			}
			config(m_printMask, m_moduleMask, newCategoryMask);
		}


		/// <summary>
		/// Shortcut to start writing log to System.out
		/// </summary>
		public static void startLogging()
		{
			PrintStream stream = java.lang.System.@out;
			if (stream == null)
			{
				setLogWriter(null);
			}
			else
			{
				PrintWriter writer = new PrintWriter(stream);
				setLogWriter(writer);
			}
			m_logStream = stream;
		}


		/// <summary>
		/// Shortcut to stop logging
		/// </summary>
		public static void stopLogging()
		{
			setLogWriter(null);
			m_logStream = null;
		}

		/// <summary>
        ///  Allows configuration of the print mask, module mask and category mask.
        ///  The category mask can be specified with one of these predefined CATEGORY masks:
        ///  CATEGORY_LOW_VOL, CATEGORY_MED_VOL, or CATEGORY_HIGH_VOL
		/// </summary>
		public static void config(int printParam, int moduleParam, int categoryParam)
		{
			m_printMask = printParam;
			m_moduleMask = moduleParam;
			m_categoryMask = categoryParam;
			int level_user = 1;
			int level_err = 2;
			int level_detail = 1;
			print(null, level_user, level_err, level_detail, "Set logging masks (printMask " + getMaskHexStr(m_printMask) + ", moduleMask " + getMaskHexStr(m_moduleMask) + ", categoryMask " + getMaskHexStr(m_categoryMask) + ")");
		}

		/// <summary>
		/// Sets the specified submodule mask of a specified module
		/// </summary>
		public static void setSubmodMask(int moduleMask, int submodMask)
		{
			// Only the lowest set bit of moduleMask is used, so passing several modules sets the
			// mask for the first one only; a zero mask maps to module 0.
			int moduleNum = getBitNumFromVector(moduleMask);
			m_submodMasks[moduleNum] = submodMask;
			int level_user = 1;
			int level_err = 2;
			int level_detail = 1;
			// The text prints the global m_moduleMask, not the moduleMask argument.
			print(null, level_user, level_err, level_detail, "Set logging sub-mask for module " + getMaskHexStr(m_moduleMask) + "(number " + moduleNum + ") to " + getMaskHexStr(submodMask));
		}

		/// <summary>
        /// Sets the maximum number of bytes printed for byte[] arrays.
		/// </summary>
		public static void setMaxPrintBytes(int param)
		{
			// Zero or negative values are ignored, and the current limit is logged either way.
			if (param > 0)
			{
				m_maxPrintBytes = param;
			}
			int level_user = 1;
			int level_err = 2;
			int level_detail = 1;
			print(null, level_user, level_err, level_detail, "Set the maximum number of bytes to be printed to " + m_maxPrintBytes);
		}


		private static void setTrace(bool on)
		{
		}


		public static void setPrivateTrace(bool on)
		{
		}


		private static void initialize()
		{
			// check basic correctness of internal codes
			internalCodeChecks();

			// get vm trace properties and setup (may override some defaults)
			setupFromSystemProperties();
		}


		// ----------------  internal code consistency check --------------------
		private static void internalCodeChecks()
		{
			if (ModuleName.Length != MODULE_TOTAL)
			{
				java.lang.System.@out.println("ERROR: OracleLog.ModuleName[] has " + ModuleName.Length + " items (expected " + MODULE_TOTAL + ")");
			}
			if (CategoryName.Length != CATEGORY_TOTAL)
			{
				// The counts printed here are those of ModuleName and MODULE_TOTAL, not of the
				// category array.
				java.lang.System.@out.println("ERROR: OracleLog.CategoryName[] has " + ModuleName.Length + " items (expected " + MODULE_TOTAL + ")");
			}
		}


		// ----------------  print log message --------------------
		/// <summary>
		/// Log a message based on module, submod and category.
		/// Format : [number/constant] [time] [module/constant] [submod/constant] [category/constant] (threadname_threadid_) message (object)
		/// </summary>
		public static void print(object obj, int module, int submod, int category, string message)
		{
			if (m_logWriter == null)
			{
				return;
			}
			int printFlag = 0;
			// 1. If category, module and submodule are all enabled...
			if ((module & m_moduleMask) != 0 && (submod & m_submodMasks[getBitNumFromVector(module)]) != 0 && (category & m_categoryMask) != 0)
			{
				printFlag = 1;
			}

			// 2. Or if it is an error, or a warning and the user explicitly
			// turned warnings on...
			if ((category & ERROR) != 0)
			{
				printFlag = 1;
			}
			// Warnings bypass the masks only after enableWarning(true).
			if (m_warningEnabled == true && (category & WARNING) != 0)
			{
				printFlag = 1;
			}

			if (printFlag != 0)
			{
				// Print fields according to mask
				StringBuffer outputFields = new StringBuffer("");
				StringBuffer log = outputFields;
				if ((m_printMask & FIELD_NUMBER) != 0)
				{
					log.append(getMessageNumber());
				}
				if ((m_printMask & FIELD_TIME) != 0)
				{
					log.append(getCurrTimeStr());
				}
				if ((m_printMask & FIELD_MODULE) != 0)
				{
					log.append(getModuleName(module));
				}
				if ((m_printMask & FIELD_SUBMOD) != 0)
				{
					// The submodule is printed as its bit position, e.g. 0x10 gives "4 ", not as a
					// name.
					log.append(getBitNumFromVector(submod) + " ");
				}
				if ((m_printMask & FIELD_CATEGORY) != 0)
				{
					log.append(getCategoryName(category));
				}
				if ((m_printMask & FIELD_THREAD) != 0)
				{
					// The thread's hash code serves as its id here, so two threads can show the
					// same value.
					log.append(java.lang.Thread.currentThread() + "_" + (java.lang.Thread.currentThread()).GetHashCode()+ "_");
				}
				log.append(message);
				if ((m_printMask & FIELD_OBJECT) != 0)
				{
					log.append(" " + (obj == null ? "null" : obj.ToString()));
				}
				// handle the "buffering" issue with stdout to work around it being aggressively ordered
				if (m_logStream == java.lang.System.@out)
				{
					m_logWriter.println();
				}
				m_logWriter.println(log.ToString());
				m_logWriter.flush();
			}

		}

		/// <summary>
		/// Log a exception with a message based on module, submod and category
		/// Format : [number/constant] [time] [module/constant] [submod/constant] [category/constant] (threadname_threadid_) message (stack trace) (object)
		/// </summary>
		public static void print(object obj, int module, int submod, int category, string message, java.lang.Exception exception)
		{
			if (m_logWriter == null)
			{
				return;
			}

			StringWriter stackTraceWriter = new StringWriter();
			PrintWriter out_PrintWriter = new PrintWriter(stackTraceWriter);
			exception.printStackTrace(out_PrintWriter);

			print(obj, module, submod, category, message + stackTraceWriter.ToString());
		}

		/// <summary>
        /// Log a message based on module and category, using the default submodule.
		/// </summary>
		public static void print(object obj, int module, int category, string message)
		{
			print(obj, module, SUBMOD_DEFAULT, category, message);
		}

		public static string info()
		{
			string modeType = "Disabled logging";

			return modeType;
		}



		public static string getModuleName(int moduleMask)
		{
			string moduleName = null;
			// Returns the name for the lowest set bit among the first MODULE_TOTAL bits, or null
			// when none of them is set; e.g. 0x24 gives "DBCV".
			int curBit = 0x00000001;
			for (int i = 0; i < MODULE_TOTAL; i++)
			{
				if ((curBit & moduleMask) != 0)
				{
					moduleName = ModuleName[i];
					break;
				}
				curBit <<= 1;
			}
			return moduleName;
		}

		public static string getCategoryName(int categoryMask)
		{
			string categoryName = null;
			int curBit = 0x00000001;
			for (int i = 0; i < CATEGORY_TOTAL; i++)
			{
				if ((curBit & categoryMask) != 0)
				{
					categoryName = CategoryName[i];
					break;
				}
				curBit <<= 1;
			}

			return categoryName;
		}

		/// <summary>
		/// The next message number, followed by a space like the other printed fields.
		/// </summary>
		private static string getMessageNumber()
		{
			m_msgNumber++;
			return m_msgNumber + " ";
		}

		/// <summary>
		/// Trace settings from system properties. The switches here are the constants TRACE and
		/// PRIVATE_TRACE, both off, and the names of properties that would override the defaults
		/// are not given by any caller, so no property is read.
		/// </summary>
		private static void setupFromSystemProperties()
		{
		}

		private static string getCurrTimeStr()
		{
			Date time = new Date();
			Date javadate = time;
			return javadate.ToString() + " ";
		}

		// Convert a 32-bit int number to hexadecimal string format
		public static string getMaskHexStr(int mask)
		{
			// The mask is zero-padded to 8 hex digits, e.g. 0x8E gives "0x0000008e". A negative
			// mask already yields 8 digits, so no padding is added.
			string hexstr = System.Convert.ToString(mask, 16);
			char[] temp = new char[8 - hexstr.Length];
			int i;
			for (i = 0; i < temp.Length; i++)
			{
				temp[i] = '0';
			}
			string temp1 = new string(temp);
			return "0x" + temp1 + hexstr;
		}

		/// <summary>
		/// Find and return the only position (bit) number that is set in an integer value
		/// </summary>
		public static int getBitNumFromVector(int vector)
		{
			int position = 0;
			int bit = 0x00000001;
			// Returns the index of the lowest set bit, e.g. 0x20 gives 5. Zero returns 0, the same
			// as 1.
			for (int i = 0; i < MAX_VECTOR_BITS; i++)
			{
				if ((vector & bit) != 0)
				{
					position = i;
					break;
				}
				bit <<= 1;
			}
			return position;
		}

		public static string byteToHexString(sbyte value)
		{
			StringBuffer returnString = new StringBuffer("");
			StringBuffer sb = returnString;
			// Masking with 0xff turns the signed byte into 0..255, so -1 shows as "0xff".
			int d = (int)value & 0x0000ff;
			if (d <= 15)
			{
				sb.append("0x0");
			}
			else
			{
				sb.append("0x");
			}
			sb.append(System.Convert.ToString(d, 16));
			return returnString.ToString();
		}

		public static string bytesToPrintableForm(string label, sbyte[] bytes)
		{
			int len = (bytes != null) ? bytes.Length : 0;
			return bytesToPrintableForm(label, bytes, len);
		}
		public static string bytesToPrintableForm(string label, sbyte[] bytes, int length)
		{
			string returnString = null;
			if (bytes == null)
			{
				StringBuffer temp = new StringBuffer(label == null ? "null" : label);
				returnString = temp.append(": null").ToString();
			}
			else
			{
				StringBuffer temp = new StringBuffer(label == null ? "null" : label);
				// The byte count in the header is the full array length even when length is
				// smaller.
				returnString = temp.append(" (" + bytes.Length + " bytes):\n" + bytesToFormattedStr(bytes, length, "  ")).ToString();
			}
			return returnString;
		}


		public static string bytesToFormattedStr(sbyte[] bytes, int length, string indent)
		{
			StringBuffer returnString = new StringBuffer("");
			StringBuffer sb = returnString;
			if (indent == null)
			{
				indent = "";
			}
			sb.append(indent);
			if (bytes == null)
			{
				sb.append("byte [] is null");
				return returnString.ToString();
			}
			// Rows hold 20 bytes (FIELD_DEFAULT is used as the row width) with an extra space
			// after the tenth. Past m_maxPrintBytes the rest is summarised, e.g. 5000 bytes with
			// the default 4096 reports 904 bytes not printed. length must not exceed bytes.Length.
			for (int i = 0; i < length; i++)
			{
				if (i >= m_maxPrintBytes)
				{
					StringBuffer temp1 = new StringBuffer("\n" + indent);
					sb.append(temp1 + "... last " + (length - m_maxPrintBytes) + " bytes were not printed to limit the output size");
					break;
				}
				if (i > 0 && (i) % FIELD_DEFAULT == 0)
				{
					StringBuffer temp1 = new StringBuffer("\n");
					sb.append(temp1 + indent);
				}
				if ((i % FIELD_DEFAULT) == 10)
				{
					sb.append(" ");
				}
				int b = (int)bytes[i] & 0x0000ff;
				if (b <= 15)
				{
					sb.append("0");
				}
				StringBuffer temp = new StringBuffer(System.Convert.ToString(b, 16) + " ");
				sb.append(temp);
			}
			return returnString.ToString();
		}

		public static sbyte[] strToUcs2Bytes(string str)
		{
			if (str == null)
			{
				return null;
			}
			char[] ch = str.ToCharArray();
			if (ch == null)
			{
				return null;
			}
			return (charsToUcs2Bytes(ch, ch.Length));
		}

		public static sbyte[] charsToUcs2Bytes(char[] chars)
		{
			if (chars == null)
			{
				return null;
			}
			return charsToUcs2Bytes(chars, chars.Length);
		}


		/// <summary>
		///	@param	chars	An array to reprensent the UCS2 characters
		///	@param	charLen	Number of UCS2 characters to be converted
		/// </summary>
		public static sbyte[] charsToUcs2Bytes(char[] chars, int charLen)
		{
			if (chars == null)
			{
				return null;
			}
			// A negative count returns null; zero returns an empty array.
			if (charLen < 0)
			{
				return null;
			}

			// UCS-2 is two byte
			sbyte[] b = new sbyte[2 * charLen];

			int i = 0;
			int j = 0;
			for (; i < charLen; i++)
			{
				// Big-endian: high byte first, so 'A' (0x0041) becomes 00 41. Each char is written
				// as one 16-bit unit, so surrogate pairs stay as two units.
				b[j++] = (sbyte)((sbyte)(chars[i] >> 8) & 0xff);
				b[j++] = (sbyte)(chars[i] & 0xff);
			}		// for
			return b;
		}

		/// <summary>
		/// Truncate a long String to a specified fix length, normally to a screen width,
		/// and also add a '...' at the end to tell it is actually longer than what displayed.
		/// </summary>
		public static string toPrintableStr(string str, int maxLength)
		{
			if (str == null)
			{
				return "null";
			}

			// The prefix kept is maxLength - 1 characters, not maxLength, e.g. maxLength 10 keeps
			// 9 characters. maxLength must be at least 1 when the string is longer.
			if (str.Length > maxLength)
			{
				StringBuffer printStr = new StringBuffer(str.Substring(0, (maxLength - 1) - (0)));
				return printStr + "\n ... the actual length was " + str.Length;
			}
			return str;
		}

	}

	/// <summary>
	/// Title:        OracleParameterMetaData<p>
	/// Description:  This class implements the java.sql.ParameterMetaData class in the JDBC 3.0
	/// standard.<p>
	/// Instances of this class are obtained after preparing the statement and
	/// binding all the parameters.  It describes general accessor metadata
	/// about the parameters of a statement in a more SQL like fashion.<p>
	/// This class describes only the parameters in the statement which have been bound.
	/// The metadata of a parameter is unavailable if it has not been bound.
	/// 
	/// For Online Documentation for JDBC 3.0, please refer to Sun's JDBC
	/// WEB-SITE.
	/// 
	/// @since 8.1.7
	/// </summary>
	public class OracleParameterMetaData : oracle.jdbc.OracleParameterMetaData
	{
		/// <summary>
		/// Describes ParameterMetaData isNullable result set.
		/// </summary>
		public int parameterNoNulls;
		/// <summary>
		/// Describes ParameterMetaData isNullable result set.
		/// </summary>
		public int parameterNullable;
		/// <summary>
		/// Describes ParameterMetaData isNullable result set.
		/// </summary>
		public int parameterNullableUnknown;
		/// <summary>
		/// Describes ParameterMetaData getParameterMode result set.
		/// </summary>
		public int parameterModeUnknown;
		/// <summary>
		/// Describes ParameterMetaData getParameterMode result set.
		/// </summary>
		public int parameterModeIn;
		/// <summary>
		/// Describes ParameterMetaData getParameterMode result set.
		/// </summary>
		public int parameterModeInOut;
		/// <summary>
		/// Describes ParameterMetaData getParameterMode result set.
		/// </summary>
		public int parameterModeOut;

		/// <summary>
		/// Obtains the Parameter count of the query.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int getParameterCount()
		{
			// Every accessor raises error 23 through DBError; the return after it only satisfies
			// the compiler.
			DBError.throwSqlException(23, null);
			return 0;
		}

		/// <summary>
		/// Obtains the nullable status of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int isNullable(int param)
		{
			DBError.throwSqlException(23, null);
			return 2;
		}

		/// <summary>
		/// Obtains the signed status of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual bool isSigned(int param)
		{
			DBError.throwSqlException(23, null);
			return false;
		}

		/// <summary>
		/// Obtains the precision of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int getPrecision(int param)
		{
			DBError.throwSqlException(23, null);
			return -1;
		}

		/// <summary>
		/// Obtains the scale of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int getScale(int param)
		{
			DBError.throwSqlException(23, null);
			return -1;
		}

		/// <summary>
		/// Obtains the sql type 'Types' of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int getParameterType(int param)
		{
			DBError.throwSqlException(23, null);
			return 9999;
		}


		/// <summary>
		/// Obtains the fully-qualified Oracle type name in the case of
		/// parameters with user defined types.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual string getParameterTypeName(int param)
		{
			DBError.throwSqlException(23, null);
			return null;
		}


		/// <summary>
		/// Obtains the fully-qualifed java-class name of the specified
		/// parameter.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual string getParameterClassName(int param)
		{
			DBError.throwSqlException(23, null);
			return null;
		}

		/// <summary>
		/// Obtains the mode of the parameter specified by param.
		/// </summary>
		/// <exception cref="SQLException">
		/// </exception>
		public virtual int getParameterMode(int param)
		{
			DBError.throwSqlException(23, null);
			return -1;
		}

		/// <summary>
		/// parameterNoNulls and parameterModeUnknown are left at their default 0.
		/// </summary>
		public OracleParameterMetaData()
		{
			parameterNullable = 1;
			parameterNullableUnknown = 2;
			parameterModeIn = 1;
			parameterModeInOut = 2;
			parameterModeOut = 4;
		}
	}

	/// <summary>
	/// Title: OracleSavepoint<p>
	/// Description:  This class implements the java.sql.Savepoint class in the JDBC 3.0
	/// standard..<p>
	/// 
	/// For Online Documentation for JDBC 3.0, please refer to Sun's JDBC
	/// WEB-SITE.
	/// 
	/// @since 8.1.7
	/// </summary>
	public class OracleSavepoint : oracle.jdbc.OracleSavepoint
	{
		private const int MAX_ID_VALUE = 0xFFFF;
		private const int INVALID_ID_VALUE = -1;

		/// <summary>
		/// A Savepoint that was created with a descriptor.
		/// </summary>
		public const int NAMED_SAVEPOINT_TYPE = 2;
		/// <summary>
		/// A Savepoint that was created without a descriptor.
		/// </summary>
		public const int UNNAMED_SAVEPOINT_TYPE = 1;
		/// <summary>
		/// A Savepoint that is unknown, i.e. does not exist.
		/// </summary>
		public const int UNKNOWN_SAVEPOINT_TYPE = 0;

		private static int s_seedId = 0;
		private int m_id;
		private string m_name;
		private int m_type;


		/// <summary>
		/// Constructor for creating an unnamed Savepoint.<p>
		/// The savepoint id is generated automatically and the type is set to
		/// UNNAMED_SAVEPOINT_TYPE.
		/// </summary>
		public OracleSavepoint() : base()
		{
			// The id is drawn only after the type is set, so every unnamed savepoint gets a fresh
			// value from the shared seed.
			m_id = INVALID_ID_VALUE;
			m_type = UNKNOWN_SAVEPOINT_TYPE;
			m_type = UNNAMED_SAVEPOINT_TYPE;
			m_id = this.getNextId();
			m_name = null;
		}

		/// <summary>
		/// Constructor for creating a named Savepoint.<p>
		/// The savepoint name is specified by the parameter name.  The savepoint
		/// id is set to INVALID_ID_VALUE.  The type is set to NAMED_SAVEPOINT_TYPE.
		/// </summary>
		public OracleSavepoint(string name) : base()
		{
			m_id = INVALID_ID_VALUE;
			m_type = UNKNOWN_SAVEPOINT_TYPE;
			m_type = NAMED_SAVEPOINT_TYPE;
			m_name = name;
			// Named savepoints keep the id -1; getSavepointId rejects them before returning it.
			m_id = INVALID_ID_VALUE;
		}

		/// <summary>
		/// Retrieves the Id of an unnamed Savepoint.<p>
		/// </summary>
		/// <exception cref="SQLException">
		/// thrown if a savepoint id of an unnamed savepoint can not be retrieved.
		/// </exception>
		public virtual int getSavepointId()
		{
			if (m_type == NAMED_SAVEPOINT_TYPE)
			{
				// Error 118 is raised for named savepoints; an unnamed one returns its generated
				// id.
				DBError.throwSqlException(118, null);
			}
			return m_id;
		}

		/// <summary>
		/// Retrieves the name of a named Savepoint.<p>
		/// </summary>
		/// <exception cref="SQLException">
		/// thrown if a name of an unnamed savepoint can not be retrieved.
		/// </exception>
		public virtual string getSavepointName()
		{
			if (m_type == UNNAMED_SAVEPOINT_TYPE)
			{
				// Error 119 is raised for unnamed savepoints, whose name is always null.
				DBError.throwSqlException(119, null);
			}
			return m_name;
		}

		/// <summary>
		/// Retrieves the type of this savepoint.
		/// </summary>
		/// <returns>
		/// Savepoint Type.
		/// </returns>
		public virtual int getType()
		{
			return m_type;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		private int getNextId()
		{
			// Ids run 1..65534 and then wrap to 0, so generated ids repeat after 65535 savepoints.
			// The method is synchronized on the instance, not the type, so two savepoints created
			// at once on different threads do not share a lock on the static seed.
			s_seedId = (s_seedId + 1) % MAX_ID_VALUE;
			return s_seedId;
		}
	}
}
