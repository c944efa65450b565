using System.Collections.Generic;
using System.Linq;
using oracle.net.ano;
using oracle.net.ns;
using Xunit;

namespace Oracle.Tests
{
	/// <summary>
	/// The two ends of a report's Oracle path that run without a server: the ANO services the
	/// driver offers right after the listener accepts, and the text getString gives for a NUMBER
	/// and a DATE column from their wire bytes.
	/// </summary>
	public class AnoAndFetchTests
	{
		[Fact]
		public void AnoOffersItsFourServicesAndNoDrivers()
		{
			// The session as NSProtocol.connect leaves it: session streams over the transport.
			SessionAtts session = new SessionAtts(2048, 32767);
			java.io.ByteArrayOutputStream wire = new java.io.ByteArrayOutputStream();
			session.ntOutputStream = wire;
			session.ntInputStream = new java.io.ByteArrayInputStream(new sbyte[0]);
			session.nsOutputStream = new NetOutputStream(session);
			session.nsInputStream = new NetInputStream(session);
			session.profile = new ClientProfile(new java.util.Properties());
			Ano ano = new Ano();
			ano.init(session);
			// Nothing answers, so the negotiation ends after sending.
			Assert.ThrowsAny<System.Exception>(() => ano.negotiation());

			sbyte[] bytes = wire.toByteArray();
			int at = 10;  // the NS data packet header
			Assert.Equal(0xDEADBEEFL, read(bytes, ref at, 4));
			Assert.Equal(bytes.Length - 10, read(bytes, ref at, 2));
			at += 4;  // version
			Assert.Equal(4, read(bytes, ref at, 2));
			at += 1;  // flags
			var services = new List<long>();
			var subpackets = new List<List<sbyte[]>>();
			while (at < bytes.Length)
			{
				services.Add(read(bytes, ref at, 2));
				int count = (int) read(bytes, ref at, 2);
				at += 4;  // error
				var payloads = new List<sbyte[]>();
				for (int i = 0; i < count; i++)
				{
					int length = (int) read(bytes, ref at, 2);
					at += 2;  // type
					payloads.Add(bytes.Skip(at).Take(length).ToArray());
					at += length;
				}
				subpackets.Add(payloads);
			}
			// Supervisor, authentication, encryption, data integrity, by their service numbers.
			Assert.Equal(new long[] { 4, 1, 2, 3 }, services);
			// The supervisor's list: DEADBEEF, UB2 type 3, count 5, then itself first and the
			// service numbers 0 to 3.
			Assert.Equal(new sbyte[] { 0, 4, 0, 0, 0, 1, 0, 2, 0, 3 }, subpackets[0][2].Skip(10).ToArray());
			// Authentication: version, marker and status only; encryption and data integrity
			// offer "none" (0) only, at the ACCEPTED level.
			Assert.Equal(3, subpackets[1].Count);
			Assert.Equal(new sbyte[] { 0, 0 }, subpackets[2][1]);
			Assert.Equal(new sbyte[] { 0, 0 }, subpackets[3][1]);
		}

		[Fact]
		public void RejectedLevelsKeepTheirOwnCode()
		{
			java.util.Properties properties = new java.util.Properties();
			properties.put("oracle.net.encryption_client", "REJECTED");
			properties.put("oracle.net.crypto_checksum_client", "rejected");
			ClientProfile profile = new ClientProfile(properties);
			Assert.Equal(AnoServices.REJECTED, profile.getEncryptionLevelNum());
			Assert.Equal(AnoServices.REJECTED, profile.getDataIntegrityLevelNum());
		}

		[Fact]
		public void NumberAndDateColumnsReadBackAsGetStringGivesThem()
		{
			// 123.45: exponent 0xC1 + 1, base-100 digits 1, 23, 45 each plus one.
			sbyte[] number = { unchecked((sbyte) 0xC2), 2, 24, 46 };
			Assert.Equal("123.45", new oracle.sql.NUMBER(number).toText(38, null).Trim());
			// 2001-02-03 04:05:06: century and year each plus 100, hour, minute, second plus one.
			sbyte[] date = { 120, 101, 2, 3, 5, 6, 7 };
			var conversion = new oracle.jdbc.dbaccess.DBConversion(oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET,
				oracle.jdbc.dbaccess.DBConversion.UTF8_CHARSET, oracle.jdbc.dbaccess.DBConversion.AL16UTF16_CHARSET);
			Assert.Equal("2001-02-03 04:05:06.0", conversion.DateBytesToTimestamp(date, date.Length).ToString());
		}

		[Fact]
		public void CursorCloseAcceptsTheServersSuccessStatus()
		{
			// The server answers a close with the status block (code 4) and a zero return code.
			sbyte[] reply = new sbyte[64];
			reply[0] = 4;
			var close = new oracle.jdbc.ttc7.Oclose(new oracle.jdbc.ttc7.MAREngine(new Replay(reply)));
			close.receive();
		}

		/// <summary>A session whose input is a recorded server reply.</summary>
		private class Replay : Communication
		{
			private readonly java.io.InputStream input;
			public Replay(sbyte[] reply) { input = new java.io.ByteArrayInputStream(reply); }
			public void connect(string url, java.util.Properties properties) { }
			public void disconnect() { }
			public void sendBreak() { }
			public void sendReset() { }
			public java.io.InputStream getInputStream() { return input; }
			public java.io.OutputStream getOutputStream() { return new java.io.ByteArrayOutputStream(); }
			public void setO3logSessionKey(sbyte[] key) { }
		}

		private static long read(sbyte[] bytes, ref int at, int size)
		{
			long value = 0;
			for (int i = 0; i < size; i++)
				value = (value << 8) | (bytes[at++] & 0xFF);
			return value;
		}
	}
}
