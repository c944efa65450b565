/*
 * Reads and writes GRS, UFN, data-report, repository and configuration files as XML, each against
 * its format's SCHEMA, and offers small file-system probes. Each save maps the in-memory object to
 * its file-format type with MapperToFF or MapperConfigToFF and passes it to ValmeTix.writeXMLFile.
 * Each read fills a file-format constructor through ValmeTix.readXMLFile, then disposes it and
 * maps the result back with MapperFromFF or MapperConfigFromFF. Failures become errors built by
 * the ErrorFunc held in the error field, which setErrorFunc can swap at any time. Reading a GRS
 * also validates and corrects its query arguments, and reading a UFN first tries the file as a
 * data report.
 */
using System;
using System.Runtime.CompilerServices;
using elmevio.config;
using elmevio.convertschema;
using ElmevioGrsFF = elmevio.fileformat.ElmevioGrs;
using ElmevioUfnFF = elmevio.fileformat.ElmevioUfn;
using DataReportFF = elmevio.fileformat.DataReport;
using ReportRepositoryFileFF = elmevio.fileformat.ReportRepositoryFile;
using ConfigurationFF = elmevio.fileformat.types.config.Configuration;
using elmevio.fileformat.mapper;
using elmevio.htmlparser;
using elmevio.htmlparser.urlreader.impl;
using elmevio.htmlparser.urlreader.intf;
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.fileFormat;
using elmevio.reportschema.repository;
using elmevio.ufn.intf.types;
using elmevio.ui.appLogic.intf;
using elmevio.ui.appLogic.intf.types;
using elmevio.ui.compLib.types;
using FSPath = elmevio.ui.compLib.types.FSPath;
using elmevio.ui.host.dotnet.parser.css;
using elmevio.ui.host.dotnet.parser.html;
using schema.valmetix;
using elmevio.fileformat.mapper.helpers;
using System.IO;
using elmevio.reportschema.@base;
namespace elmevio.ui.host.dotnet.fileop
{
	/// <summary>
	/// Bridges the application's file operations to .NET file I/O; every read or write failure is
	/// rethrown as a ElmevioError built through the current error function.
	/// </summary>
	public class FileOperationsHandlerImpl : FileOperationsHandler
	{
		/// <summary>
		/// Builds every error this class throws; after setErrorFunc replaces it, later failures use
		/// the new function.
		/// </summary>
		private ErrorFunc error;
		public FileOperationsHandlerImpl(ErrorFunc error)
		{
			this.error = error;
		}

		/// <summary>
		/// Maps the report to its file-format type, then writes it as XML with root "ElmevioGrs".
		/// Returns true or throws, never false.
		/// </summary>
		public bool saveGrs(FSPath path, ElmevioGrs grs)
		{
			try
			{
				ElmevioGrsFF ff = MapperToFF.map(grs);		
				ValmeTix.writeXMLFile(ff, path.getPath(), ElmevioGrsFF.SCHEMA, "ElmevioGrs", LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				// Only the original exception's message is kept, not its stack trace, unlike the
				// repository and configuration paths.
				throw error.getError(ElmevioError.createGrsWriteError(), new java.lang.Exception(e.Message));
			}
			return true;
		}

		/// <summary>
		/// Uses the same map-then-write sequence as saveGrs with root "ElmevioUfn"; a mapping or
		/// write failure becomes a UFN write error, so the method returns true or throws.
		/// </summary>
		public bool saveUfn(FSPath path, ElmevioUfn ufn)
		{
			String schemaType = "ElmevioUfn";
			try
			{
				ElmevioUfnFF ff = MapperToFF.map(ufn);
				ValmeTix.writeXMLFile(ff, path.getPath(), ElmevioUfnFF.SCHEMA, schemaType, LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createUfnWriteError(), new java.lang.Exception(e.Message));
			}
			return true;
		}

		public ElmevioGrs tryReadGrs(FSPath path)
		{			
			// Existence is checked before parsing so that a missing file gets the file-not-exists
			// error naming the path rather than a generic read error.
			if (!System.IO.File.Exists(path.getPath())) {
				throw error.getError(ElmevioError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
			}
			try
			{
				return validateAndCorrectArgs(tryReadGrsFile(path));
			}
			catch (ocean.common.UserError e)
			{
				// A UserError is rethrown unchanged; any other failure from reading, mapping or
				// validating is wrapped as a GRS read error below.
				throw e;
			}
			catch (System.Exception e1)
			{
				throw error.getError(ElmevioError.createGrsReadError(), new java.lang.Exception(e1.Message));
			}
		}

		/// <summary>
		/// Runs the ODL validator over the loaded arguments against the report's entity parameters,
		/// value parameters and ODDL schema. A correct result is stored back as is, an incorrect
		/// one is replaced by the validator's corrected arguments, and any other result kind is
		/// thrown through Err.errM; the caller receives whatever setArgs returns.
		/// </summary>
		private ElmevioGrs validateAndCorrectArgs(ElmevioGrs grs)
		{
			ODLValidatorIntf validator = ODLFactory.createValidator();
			RSQueryArgsValidationResult vr = validator
					.validateAndCorrectArgs(grs.getArgs(), extractRSQueryParams(grs
					.getRpt().getEntityParams()), grs.getRpt().getValueParams(), 
					grs.tryGetOddlSchema());

			if (vr.isCorrect())
			{
				return grs.setArgs(vr.asCorrect());
			}
			else if (vr.isIncorrect())
			{
				return grs.setArgs(vr.asIncorrect().getCorrectArgs());
			}
			else
			{
				throw ocean.common.Err.errM(vr);
			}
		}

		/// <summary>
		/// Builds the validator's query-parameter map from the report's entity parameters by
		/// pairing each entry's key with the reference held by its value. put returns the map to
		/// use next, so result is reassigned on every pass; with no entries the result is
		/// RSQueryParams.EMPTY.
		/// </summary>
		private static RSQueryParams extractRSQueryParams(RSEntityParams 
			entityParams)
		{
			RSEntityParams.Entry[] entries = entityParams.getAll();
			RSQueryParams result = RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				RSEntityParams.Entry e = entries[i];
				ocean.common.Err.errN(e);
				result = result.put(e.key, e.value.getRef());
			}
			return result;
		}

		/// <summary>
		/// Loads the whole file as signed bytes and parses it with the HTML and CSS parser
		/// implementations. An unreadable file is reported with the GRS read error code, and the
		/// URL reader is given the file's path.
		/// </summary>
		public HtmlData tryParseHTML(FSPath path)
		{
			HTMLParser p = new HTMLParser(new HTMLParserImpl(), 
					new CSSParserImpl());
			sbyte[] bytes = tryReadSBytes(path);
			if (bytes == null)
			{
				throw error.getError(ElmevioError.createGrsReadError(), new java.lang.Exception());
			}
			URLReader reader = new URLReaderImpl(path.getPath());
			return p.tryParseHtml(bytes, reader);
		}

		/// <summary>
		/// Returns the file's full contents, or null when opening or reading fails, when the length
		/// exceeds int.MaxValue, or when the single Read call returns fewer bytes than the length.
		/// The finally block closes the stream in every case and ignores errors from Close.
		/// </summary>
		private sbyte[] tryReadSBytes(FSPath path)
		{
			byte[] bytes = null;
			System.IO.FileStream @is = null;
			try
			{
				@is = System.IO.File.OpenRead(path.getPath());
				bytes = new byte[@is.Length];
				if (@is.Length > int.MaxValue)
				{
					return null;
				}
				int numRead = @is.Read(bytes, 0, (int) @is.Length);
				if (numRead != bytes.Length)
				{
					return null;
				}
			}
			catch (System.Exception)
			{
				return null;
			}
			finally
			{
				if (@is != null)
				{
					try
					{
						@is.Close();
					}
					catch (System.Exception)
					{
					}
				}
			}
			sbyte[] buffer = new sbyte[bytes.Length];
			// BlockCopy copies the raw bits, so each byte above 127 becomes negative: 200 turns
			// into -56.
			System.Buffer.BlockCopy(bytes, 0, buffer, 0, bytes.Length);
			return buffer;
		}

		/// <summary>
		/// readXMLFile fills the constructor as it parses, and dispose is called only after it
		/// returns, to take the built file-format object for MapperFromFF. A parse failure is
		/// turned into a GRS read error here, before tryReadGrs sees it.
		/// </summary>
		private ElmevioGrs tryReadGrsFile(FSPath path)
		{
			String filePath = path.getPath();
			ElmevioGrsFF.Constr constructor = ElmevioGrsFF.constructor();
			try
			{
				ValmeTix.readXMLFile(filePath, ElmevioGrsFF.SCHEMA, "ElmevioGrs", 
						constructor.asUntyped(), LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createGrsReadError(), new java.lang.Exception(e.Message));
			}
			return MapperFromFF.map(constructor.dispose());
		}

		/// <summary>
		/// If the file reads as a data report, the UFN comes from that report's compact schema, and
		/// null is returned when it has none without trying the UFN format. Only when the
		/// data-report read fails is the file parsed as a UFN, whose errors become UFN read errors.
		/// </summary>
		public ElmevioUfn tryReadUfn(FSPath path)
		{
			if (!System.IO.File.Exists(path.getPath())) {
				throw error.getError(ElmevioError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
			}
			DataReport drOrNull = tryReadDataReportFile(path);
			if (drOrNull != null)
			{
				return tryGetUfnFromDr(drOrNull);
			}
			return tryReadUfnFile(path);
		}

		private ElmevioUfn tryGetUfnFromDr(DataReport drOrNull)
		{
			if (drOrNull.tryGetUfs() == null)
			{
				return null;
			}
			UFSchemaCompact ufs = drOrNull.tryGetUfs();
			return ElmevioUfn.create(ufs);
		}

		/// <summary>
		/// Returns null both when the file does not parse as a data report and when mapping throws;
		/// only a missing file raises an error.
		/// </summary>
		public DataReport tryReadDataReport(FSPath path)
		{
			if (!System.IO.File.Exists(path.getPath())) {
				throw error.getError(ElmevioError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
			}
			try
			{
				return tryReadDataReportFile(path);
			}
			catch (System.Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// A parse failure yields null instead of an error, and tryReadUfn relies on this to fall
		/// back to the UFN format. Mapping failures are not caught here.
		/// </summary>
		private DataReport tryReadDataReportFile(FSPath path)
		{
			String filePath = path.getPath();
			DataReportFF.Constr constructor = DataReportFF.constructor();
			try
			{
				ValmeTix.readXMLFile(filePath, DataReportFF.SCHEMA, "DataReport", 
						constructor.asUntyped(), LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception)
			{
				return null;
			}
			return MapperFromFF.map(constructor.dispose());
		}

		private ElmevioUfn tryReadUfnFile(FSPath path)
		{
			ElmevioUfnFF.Constr constructor = ElmevioUfnFF.constructor();
			String filePath = path.getPath();
			try
			{
				ValmeTix.readXMLFile(filePath, ElmevioUfnFF.SCHEMA, 
				"ElmevioUfn", constructor.asUntyped(), LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createUfnReadError(), new java.lang.Exception(e.Message));
			}
			return MapperFromFF.map(constructor.dispose());
		}

		/// <summary>
		/// No existence check is made first, so a missing file surfaces as a repository read error.
		/// The wrapped exception carries the message and the stack trace joined by a newline.
		/// </summary>
		public ReportRepositoryFile tryReadRepository(FSPath path)
		{
			ReportRepositoryFileFF.Constr constructor = ReportRepositoryFileFF.constructor();
			String filePath = path.getPath();
			try
			{
				ValmeTix.readXMLFile(filePath, ReportRepositoryFileFF.SCHEMA, 
						"ReportRepositoryFile", constructor.asUntyped(), 
						LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createRepReadError(),
						new java.lang.Exception(e.Message + "\n" + e.StackTrace));
			}
			return MapperFromFF.map(constructor.dispose());
		}
		
		/// <summary>
		/// Mapping and write failures both become repository write errors carrying the message and
		/// stack trace; success returns true.
		/// </summary>
		public bool saveRepository(FSPath path, ReportRepositoryFile repository)
		{
			try
			{
				ReportRepositoryFileFF ff = MapperToFF.map(repository);
				ValmeTix.writeXMLFile(ff, path.getPath(), 
					ReportRepositoryFileFF.SCHEMA, "ReportRepositoryFile",
					LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createRepWriteError(), new java.lang.Exception(e.Message + "\n" + e.StackTrace));
			}
			return true;
		}

		/// <summary>
		/// Checks existence first, then wraps any parse or mapping failure from readConfigFile as a
		/// configuration read error with the message and stack trace.
		/// </summary>
		public Configuration tryReadConfig(FSPath path)
		{
			if (!System.IO.File.Exists(path.getPath()))
			{
				throw error.getError(ElmevioError.mkFileNotExistsError(path.getPath()), new java.lang.Exception());
			}

			try
			{
				return readConfigFile(path);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createConfigReadError(), new java.lang.Exception(e.Message + "\n" + e.StackTrace));
			}
		}
		
		/// <summary>
		/// Lets every exception escape; tryReadConfig converts them.
		/// </summary>
		private Configuration readConfigFile(FSPath path)
		{
			String filePath = path.getPath();
			ConfigurationFF.Constr constructor = ConfigurationFF.constructor();
			ValmeTix.readXMLFile(filePath, ConfigurationFF.SCHEMA, 
				"Configuration", constructor.asUntyped(), LengthConverter.CONVERTER_COL);
			return MapperConfigFromFF.map(constructor.dispose());
		}

		/// <summary>
		/// Uses the configuration-specific mapper rather than MapperToFF; failures become
		/// configuration write errors.
		/// </summary>
		public bool saveConfig(elmevio.ui.compLib.types.FSPath path, 
			elmevio.config.Configuration conf)
		{
			try
			{
				ConfigurationFF ff = MapperConfigToFF.map(conf);
				ValmeTix.writeXMLFile(ff, path.getPath(), ConfigurationFF.SCHEMA,
					"Configuration", LengthConverter.CONVERTER_COL);
			}
			catch (System.Exception e)
			{
				throw error.getError(ElmevioError.createConfigWriteError(), 
					new java.lang.Exception(e.Message + "\n" + e.StackTrace));
			}
			return true;
		}
		
		/// <summary>
		/// Opens the file for reading and reports the stream's CanRead. Any failure to open, such
		/// as a missing file or denied access, gives false, and close errors are ignored.
		/// </summary>
		public bool canRead(String path)
		{		
			bool result = false;
			try
			{
				System.IO.FileStream  file = System.IO.File.OpenRead(path);
				result = file.CanRead;
				try
				{
					file.Close();
				}
				catch (System.IO.IOException)
				{
				}
			}
			catch (System.Exception)
			{
				return false;
			}
			return result;
		}
		
		/// <summary>
		/// File.OpenWrite creates the file when it does not exist, so a true result for a new path
		/// leaves an empty file behind; existing contents are not truncated.
		/// </summary>
		public bool canWrite(String path)
		{
			bool result = false;
			try
			{
				System.IO.FileStream file = System.IO.File.OpenWrite(path);
				result = file.CanWrite;
				try
				{
					file.Close();
				}
				catch (System.IO.IOException)
				{
				}
			}
			catch (System.Exception)
			{
				return false;
			}
			return result;
		}
		
		public bool fileExists(String path)
		{
			return System.IO.File.Exists(path);
		}

		/// <summary>
		/// Path.GetFullPath resolves a relative path against the current directory; the exceptions
		/// it throws for malformed paths are not caught.
		/// </summary>
		public String tryGetCanonicalPath(String path)
		{
			return System.IO.Path.GetFullPath(path);
		}
		
		public String getFileSeparator()
		{
			// One-character string of the platform separator: a backslash on Windows and a slash
			// on Unix-like systems.
			return System.Convert.ToString((char) System.IO.Path.DirectorySeparatorChar);
		}

		public void setErrorFunc(ErrorFunc error)
		{
			this.error = error;
		}
		
		/// <summary>
		/// Returns false if the file already exists or creation throws; on success the new empty
		/// file is closed at once and true is returned.
		/// </summary>
		public bool createNewFile(String path)
		{
			if (System.IO.File.Exists(path))
			{
				return false;
			}
			try
			{
				System.IO.FileStream file = System.IO.File.Create(path);
				try
				{
					file.Close();
				}
				catch (System.IO.IOException)
				{
				}
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
	}
}
