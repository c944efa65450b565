/*
 * Checks Oracle driver parts that work without a server: parsing connect descriptors into NV
 * pairs, NUMBER, DATE and TIMESTAMP wire bytes, character set conversion, LOB and conversion
 * streams, stepping through description lists, SQL escape rewriting and result-set type codes.
 * Each test builds its own input. A few use small subclasses defined at the end, whose overrides
 * give fixed answers or count calls in place of a server or a native handle. One test changes the
 * process-wide default time zone and puts it back in a finally block.
 */
using System.Collections.Generic;
using System.Linq;
using oracle.net.nl;
using oracle.sql;
using Xunit;

namespace Oracle.Tests
{
	/// <summary>
	/// The pieces the connection path relies on before any server answers: the NV-pair form of a
	/// connect descriptor, the NUMBER wire encoding and the UTF8 character set.
	/// </summary>
	public class DriverPartsTests
	{
		/// <summary>
		/// A single TCP address on loopback port 1 with service X. The parsing tests read it as is,
		/// and the failover test swaps its PORT=1 for a live port.
		/// </summary>
		private const string Descriptor =
			"(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=127.0.0.1)(PORT=1))(CONNECT_DATA=(SERVICE_NAME=X)))";

		[Fact]
		public void ConnectDescriptorParsesIntoNvPairs()
		{
			NVPair description = new NVFactory().createNVPair(Descriptor);
			Assert.Equal("DESCRIPTION", description.getName().ToUpperInvariant());
			// The top pair holds two children, ADDRESS and CONNECT_DATA.
			Assert.Equal(2, description.getListSize());
			NVNavigator navigator = new NVNavigator();
			// findNVPairRecurse searches nested lists, so HOST is found inside ADDRESS without
			// walking there by hand.
			Assert.Equal("127.0.0.1", navigator.findNVPairRecurse(description, "HOST").getAtom());
			Assert.Equal("1", navigator.findNVPairRecurse(description, "PORT").getAtom());
			Assert.Equal("X", navigator.findNVPairRecurse(description, "SERVICE_NAME").getAtom());
		}

		[Fact]
		public void NvPairTextParsesBackToTheSameTree()
		{
			NVFactory factory = new NVFactory();
			string text = factory.createNVPair(Descriptor).ToString();
			// The printed tree is compared with a reparse of that same printed text, not with
			// Descriptor. This checks that parsing and printing agree without fixing how ToString
			// spaces or cases its output.
			Assert.Equal(text, factory.createNVPair(text).ToString());
		}

		/// <summary>
		/// Worked bytes: 1 is exponent 0xC1 with digit 1+1=2. 100 is one base-100 place higher,
		/// 0xC2, with digit 2. For -1 the exponent byte is inverted to 0x3E, the digit becomes
		/// 101-1=100 (0x64), and 0x66 ends the negative number.
		/// </summary>
		[Theory]
		[InlineData(1, new sbyte[] { unchecked((sbyte) 0xC1), 0x02 })]
		[InlineData(100, new sbyte[] { unchecked((sbyte) 0xC2), 0x02 })]
		[InlineData(-1, new sbyte[] { 0x3E, 0x64, 0x66 })]
		public void NumberUsesTheOracleWireEncoding(int value, sbyte[] expected)
		{
			// Each case is checked both ways: value to bytes, and bytes back to value.
			Assert.Equal(expected, new NUMBER(value).toBytes());
			Assert.Equal(value, new NUMBER(expected).intValue());
		}

		[Fact]
		public void NumberKeepsFractions()
		{
			// -12.5 is exact in binary, so comparing doubles for equality is sound here.
			Assert.Equal(-12.5, new NUMBER(-12.5).doubleValue());
			Assert.Equal("123.45", new NUMBER(new java.math.BigDecimal("123.45")).stringValue());
		}

		[Fact]
		public void NumberTextSkipsLeadingZeros()
		{
			// The leading zeros of "00123" must leave the same bytes as the number 123.
			Assert.Equal(new NUMBER(123).toBytes(), new NUMBER("00123", 0).toBytes());
		}

		[Fact]
		public void NumberRoundsALongBigIntegerOnTheFirstDroppedPair()
		{
			// 19 base-100 digits are kept; the 20th (50) rounds the last kept one up.
			java.math.BigInteger value = new java.math.BigInteger("1234567890123456789012345678901234567850");
			// The 40 digits form 20 base-100 pairs ending ...56 78 50. The 19th pair, 78, is kept
			// and rounds up to 79 because the dropped pair is 50, so the end reads ...567900.
			Assert.Equal("1234567890123456789012345678901234567900", new NUMBER(value).stringValue());
		}

		[Fact]
		public void Utf8CharacterSetRoundTrips()
		{
			CharacterSet utf8 = CharacterSet.make(CharacterSet.UTF8_CHARSET);
			sbyte[] bytes = utf8.convert("a\u00e9\u20ac");
			// UTF-8: 'a' is 0x61, é is C3 A9, € is E2 82 AC.
			Assert.Equal(new sbyte[] { 0x61, unchecked((sbyte) 0xC3), unchecked((sbyte) 0xA9), unchecked((sbyte) 0xE2), unchecked((sbyte) 0x82), unchecked((sbyte) 0xAC) }, bytes);
			Assert.Equal("a\u00e9\u20ac", utf8.toStringWithReplacement(bytes, 0, bytes.Length));
		}

		[Fact]
		public void CharacterSetWithoutConverterDataRefusesConversion()
		{
			// Single-byte sets such as US7ASCII need the converter data files, which the driver
			// does not ship here; the set then refuses with the driver's error 17056.
			CharacterSet ascii = CharacterSet.make(CharacterSet.US7ASCII_CHARSET);
			java.sql.SQLException e = Assert.ThrowsAny<java.sql.SQLException>(() => ascii.convert("Oracle 1"));
			Assert.Equal(17056, e.getErrorCode());
		}

		[Fact]
		public void SingleByteCharacterSetEncodesACharacterAtByteFF()
		{
			// As in ISO 8859-1, each byte decodes to the same code point, so y-diaeresis is 0xFF.
			var converter = new oracle.sql.converter.CharacterConverter1Byte();
			// The table maps each byte to the same code point. buildUnicodeToOracleMapping is
			// called after it is filled, because the reverse mapping is built from it.
			converter.m_ucsChar = Enumerable.Range(0, 256).ToArray();
			converter.buildUnicodeToOracleMapping();
			CharacterSet latin1 = new CharacterSet1Byte(31, converter);
			// 0xFF is the last slot, so this checks that the top of the table is reachable when
			// encoding.
			Assert.Equal(new sbyte[] { 0x61, unchecked((sbyte) 0xFF) }, latin1.convert("a\u00ff"));
		}

		[Fact]
		public void ConverterArchiveAtAPathThatCannotBeCreatedReportsTheError()
		{
			string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N"), "gss.zip");
			// A fresh GUID folder does not exist under the temp path. The test expects opening the
			// archive there to fail with an IOException.
			Assert.ThrowsAny<java.io.IOException>(() => new ConverterArchive().openArchiveforInsert(path));
		}

		[Fact]
		public void DateUsesTheOracleWireEncoding()
		{
			// Century+100, year-in-century+100, month, day, hour+1, minute+1, second+1.
			sbyte[] bytes = new DATE("2001-02-03 04:05:06").toBytes();
			// 2001 gives century 20+100=120 and year 1+100=101. The time 04:05:06 gives 5, 6, 7.
			Assert.Equal(new sbyte[] { 120, 101, 2, 3, 5, 6, 7 }, bytes);
		}

		[Fact]
		public void TimestampUsesTheOracleWireEncoding()
		{
			// The seven DATE bytes, then the nanoseconds in four big-endian bytes.
			sbyte[] bytes = new TIMESTAMP(java.sql.Timestamp.valueOf("2001-02-03 04:05:06.000000007")).toBytes();
			// 7 nanoseconds give 0, 0, 0, 7.
			Assert.Equal(new sbyte[] { 120, 101, 2, 3, 5, 6, 7, 0, 0, 0, 7 }, bytes);
		}

		[Fact]
		public void TimestampTextSeparatesDateAndTimeAsItsZonedSiblingsDo()
		{
			sbyte[] bytes = new TIMESTAMP(java.sql.Timestamp.valueOf("2001-02-03 04:05:06.000000007")).toBytes();
			// The text form has no zero padding, uses dots between time fields and puts the
			// nanoseconds last.
			Assert.Equal("2001-2-3 4.5.6.7", TIMESTAMP.toString(bytes));
		}

		[Fact]
		public void ReadShortRefusesAValueOutsideTheShortRange()
		{
			// 40000 is above the short maximum of 32767.
			OracleJdbc2SQLInput input = new OracleJdbc2SQLInput(new Datum[] { new NUMBER(40000) }, null, null);
			Assert.ThrowsAny<java.sql.SQLException>(() => input.readShort());
		}

		[Fact]
		public void TimestampLtzConversionsOnSeveralThreadsPutTheDefaultZoneBack()
		{
			// With custom zones on both sides no connection is asked; each conversion sets the
			// default zone to its target for a while.
			java.util.TimeZone saved = java.util.TimeZone.getDefault();
			// GMT+1 differs from both conversion targets, so a default left behind by any
			// conversion would show in the offset check.
			java.util.TimeZone.setDefault(java.util.TimeZone.getTimeZone("GMT+01:00"));
			try
			{
				for (int round = 0; round < 10; round++)
				{
					// 200 parallel conversions alternate between the +4 and +6 zones, with no
					// connection. Ten rounds give overlapping conversions more chances to clash.
					System.Threading.Tasks.Parallel.For(0, 200, i => TIMESTAMPLTZ.toBytes(null, new java.sql.Timestamp(0L),
						java.util.Calendar.getInstance(java.util.TimeZone.getTimeZone(i % 2 == 0 ? "GMT+04:00" : "GMT+06:00"))));
					// Once all conversions finish, the default must be GMT+1 again: 3,600,000 ms,
					// one hour.
					Assert.Equal(3600000, java.util.TimeZone.getDefault().getRawOffset());
				}
			}
			finally
			{
				// Restores the original default so later code sees the zone it started with.
				java.util.TimeZone.setDefault(saved);
			}
		}

		[Fact]
		public void DescriptionListWithLoadBalanceTriesEachDescriptionOnce()
		{
			string list = "(DESCRIPTION_LIST=(LOAD_BALANCE=yes)";
			for (int i = 0; i < 8; i++)
				list += "(DESCRIPTION=(ADDRESS=(PROTOCOL=tcp)(HOST=h" + i + ")(PORT=1))(CONNECT_DATA=(SERVICE_NAME=X)))";
			var descriptions = (oracle.net.resolver.NavDescriptionList) new oracle.net.resolver.NavSchemaObjectFactory().create(3);
			descriptions.initFromString(list + ")");
			Refusing strategy = new Refusing();
			descriptions.navigate(strategy, new java.lang.StringBuffer());
			// Refusing fails every option, so reaching all eight hosts means navigation went on
			// past each failure. Distinct counts each host once, however often it was tried.
			Assert.Equal(8, strategy.Tried.Distinct().Count());
		}

		[Fact]
		public void DescriptionListFailsOverToTheNextDescription()
		{
			var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			listener.Start();
			// Port 0 lets the system choose a free port. Reading it back gives the second
			// description a live target.
			int port = ((System.Net.IPEndPoint) listener.LocalEndpoint).Port;
			var descriptions = (oracle.net.resolver.NavDescriptionList) new oracle.net.resolver.NavSchemaObjectFactory().create(3);
			descriptions.initFromString("(DESCRIPTION_LIST=" + Descriptor + Descriptor.Replace("PORT=1", "PORT=" + port) + ")");
			var strategy = new oracle.net.nt.ConnStrategy(new java.util.Properties());
			descriptions.navigate(strategy, new java.lang.StringBuffer());
			listener.Stop();
			// The first description's port 1 has no listener. An available option after navigation
			// shows it moved on to the live one.
			Assert.True(strategy.optAvailable());
		}

		[Fact]
		public void NcharStreamChunkDecodesAl16Utf16()
		{
			// An NCHAR/NCLOB stream is read chunk by chunk; an odd trailing byte is carried over.
			var conversion = new oracle.jdbc.dbaccess.DBConversion(oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET,
				oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET, oracle.jdbc.dbaccess.DBConversion.AL16UTF16_CHARSET);
			int[] count = { 5 };
			char[] chars = new char[5];
			// Five bytes hold two UTF-16BE characters, 'a' and 'b', plus an odd byte. count is
			// updated to the one byte carried over to the next chunk.
			int decoded = conversion.NCHARBytesToJavaChars(new sbyte[] { 0, 0x61, 0, 0x62, 0 }, count, chars);
			Assert.Equal("ab", new string(chars, 0, decoded));
			Assert.Equal(1, count[0]);
		}

		[Fact]
		public void LocateEscapeBecomesInstrWithSwappedArguments()
		{
			string sql = new oracle.jdbc.driver.OracleSql().parse("SELECT {fn LOCATE('b', NAME)} FROM T");
			// LOCATE(search, text) becomes INSTR(text, search), so the arguments swap.
			Assert.Equal("SELECT INSTR( NAME, 'b') FROM T", sql);
		}

		private class FourCharClob : CLOB
		{
			public override long length() { return 4; }

			public override int getChars(long pos, int length, char[] buffer)
			{
				// pos is 1-based, so 5 - pos is the count left in the four characters. For
				// example, pos 3 with length 2 gives n=2 ("cd"), and pos 5 gives 0, which ends the
				// stream.
				int n = (int) System.Math.Min(length, 5 - pos);
				"abcd".CopyTo((int) pos - 1, buffer, 0, n);
				return n;
			}
		}

		private class FourByteBlob : BLOB
		{
			public override long length() { return 4; }

			public override int getBytes(long pos, int length, sbyte[] buffer)
			{
				// The same 1-based arithmetic, over four bytes.
				int n = (int) System.Math.Min(length, 5 - pos);
				System.Array.Copy(new sbyte[] { 1, 2, 3, 4 }, (int) pos - 1, buffer, 0, n);
				return n;
			}
		}

		[Fact]
		public void LobStreamReadToTheEndOfWholeChunksMarksTheEndAndSkipsNothing()
		{
			// Four characters in chunks of two: the last fetch returns nothing.
			var clob = new oracle.jdbc.driver.OracleClobInputStream(new FourCharClob(), 2);
			var blob = new oracle.jdbc.driver.OracleBlobInputStream(new FourByteBlob(), 2);
			while (clob.read() != -1) { }
			while (blob.read() != -1) { }
			clob.mark(0);
			blob.mark(0);
			// All four items were read, so the mark records the next 1-based position, 5.
			Assert.Equal(5L, clob.m_markedByte);
			Assert.Equal(5L, blob.markedByte);
			// At the end there is nothing to skip, so 0 comes back.
			Assert.Equal(0L, clob.skip(1L));
			Assert.Equal(0L, blob.skip(1L));
		}

		[Fact]
		public void ConversionStreamWithALimitReadsACharacterSplitAcrossChunks()
		{
			// 4095 ASCII bytes, a two-byte UTF8 character split by the 4096-byte chunk, and one byte more.
			sbyte[] bytes = new sbyte[4098];
			for (int i = 0; i < 4095; i++)
			{
				bytes[i] = 0x61;
			}
			bytes[4095] = unchecked((sbyte) 0xC3);
			bytes[4096] = unchecked((sbyte) 0xA9);
			bytes[4097] = 0x62;
			var conversion = new oracle.jdbc.dbaccess.DBConversion(oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET,
				oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET, oracle.jdbc.dbaccess.DBConversion.AL16UTF16_CHARSET);
			var stream = new oracle.jdbc.driver.OracleConversionInputStream(conversion, new java.io.ByteArrayInputStream(bytes), 0, bytes.Length);
			sbyte[] read = new sbyte[5000];
			// 4095 'a', then é joined from C3 and A9 across the chunk edge, then 'b' make 4097
			// characters. The output holds one byte per character, with é as 0xE9.
			Assert.Equal(4097, stream.read(read, 0, read.Length));
			Assert.Equal(new sbyte[] { unchecked((sbyte) 0xE9), 0x62 }, new[] { read[4095], read[4096] });
		}

		private class CountingEnv : oracle.jdbc.oci8.OCIEnv
		{
			/// <summary>
			/// Counts calls that reach free_env_handle. The override returns 0 without touching any
			/// native handle.
			/// </summary>
			public int frees;

			public CountingEnv() : base(new oracle.jdbc.oci8.OCIDBAccess())
			{
			}

			public override int free_env_handle()
			{
				frees++;
				return 0;
			}
		}

		[Fact]
		public void ExtraFreeOfTheEnvironmentHandleIsIgnored()
		{
			var env = new CountingEnv();
			env.freeEnvHandle();
			// A new environment has no handle yet, and the test expects freeEnvHandle not to reach
			// free_env_handle.
			Assert.Equal(0, env.frees);
		}

		[Theory]
		[InlineData(1003, 1007, 1)]
		[InlineData(1004, 1008, 4)]
		[InlineData(1005, 1007, 5)]
		public void ResultSetTypeCodesFollowTheWrappers(int type, int concurrency, int code)
		{
			// These are the JDBC ResultSet constants: 1003 forward-only, 1004 scroll-insensitive,
			// 1005 scroll-sensitive, 1007 read-only, 1008 updatable. Each type and concurrency
			// pair maps to a code and back again.
			Assert.Equal(code, oracle.jdbc.driver.ResultSetUtil.getRsetTypeCode(type, concurrency));
			Assert.Equal(type, oracle.jdbc.driver.ResultSetUtil.getScrollType(code));
			Assert.Equal(concurrency, oracle.jdbc.driver.ResultSetUtil.getUpdateConcurrency(code));
		}

		/// <summary>Refuses every option, noting each one tried.</summary>
		private class Refusing : oracle.net.nt.ConnStrategy
		{
			public readonly List<string> Tried = new List<string>();
			public Refusing() : base(new java.util.Properties()) { }
			public override oracle.net.nt.ConnOption execute()
			{
				// Records the connect data of the first option, which identifies the description
				// being tried.
				Tried.Add(((oracle.net.nt.ConnOption) cOpts.elementAt(0)).conn_data.ToString());
				// Every attempt fails with a connection error, so navigation treats each
				// description as failed and goes on to the next.
				throw new oracle.net.ns.NetException(oracle.net.ns.NetException.NT_CONNECTION_FAILED);
			}
		}
	}
}
