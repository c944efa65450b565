using com.ms.vjsharp.cor;
using oracle.net.ns;
using oracle.net.aso;

namespace oracle.net.ano
{
	[JavaInterfaces("2;oracle/net/ano/AnoServices;oracle/net/ns/SQLnetDef;")]
	public class DataIntegrityService:Service, AnoServices, SQLnetDef
	{
		private C07 m_session;
		private bool m_isActive;
		private short dataIntegrityAlg;
		public  const int Data_integrity = 2;
		private const int KeyBufferLength = 40;
		private sbyte[] m_clientPublicKey;
		private int negLevel;

		public DataIntegrityService()
		{
			m_isActive = false;
		}

		/// <summary>
		/// isActive: method to indicate whether the DataIntegrityService is active or not
		/// it requires that service specific negotiation has completely succeeded.
		/// 
		/// @return - boolean : true if dataIntegrity active, false otherwise
		/// </summary>
		public override bool isActive()
		{
			return m_isActive;
		}

		/// <summary>
		/// a() : selects the data integrity drivers for the requested level and returns the negotiation flags
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public override int a(SessionAtts sessionAtts)
		{
			// Base setup must run before the fields below are assigned.
			base.a(sessionAtts);
			service = 3;
			serviceSubPackets = 2;
			negLevel = 0;
			level = sessionAtts.profile.getDataIntegrityLevelNum();
			availableDrivers = ((Service) (this)).j("oracle.net.aso.", AnoServices.DATAINTEGRITY_CLASSNAME);
			listOfDrivers = ((Service) (this)).i(sessionAtts.profile.getDataIntegrityServices(), availableDrivers);
			((Service) (this)).k(listOfDrivers, AnoServices.DATAINTEGRITY_CLASSNAME, level);
			// Bit 1 is always set. Bit 8 is added when no driver was selected, and bit 16 when the
			// level is 3 and a driver exists.
			int lastPacketSent = 1;

			if(selectedDrivers.Length == 0)
			{
				// Level 3 with no usable driver cannot be negotiated, so this fails with 315
				// instead of returning flags.
				if(level == 3)
				{
					throw new NetException(315);
				}

				lastPacketSent |= 8;
			}
			else if(level == 3)
			{
				lastPacketSent |= 16;
			}

			return lastPacketSent;
		}

		/// <summary>
		/// c() : looks up the algorithm chosen by the server among the selected drivers
		/// @exception NetException Elementary layer exception handler
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
		public override void c()
		{
			int i = 0;
			// negLevel takes the index of the server's choice within selectedDrivers, not the
			// algorithm number itself.
			for(; i < selectedDrivers.Length; i++)
			{
				if(selectedDrivers[i] == dataIntegrityAlg)
				{
					negLevel = i;
					break;
				}
			}

			// The loop ran to the end without a match, so the server picked something outside the
			// selected list.
			if(i == selectedDrivers.Length)
			{
				throw new NetException(319);
			}
		}

		/// <summary>
		/// d() : reads the server's answer and, when sent, the key exchange parameters
		/// @exception NetException Elementary layer exception handler
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
		public override void d()
		{
			version = comm.receiveVersion();
			dataIntegrityAlg = comm.receiveUB1();
			// The key exchange fields are read only when the server sends 8 subpackets instead of
			// the usual 2.
			if(numSubPackets != serviceSubPackets && numSubPackets == 8)
			{
				// Widths arrive as unsigned 16-bit values; the cast to short turns values above
				// 32767 negative, and the next check rejects them.
				int keyBits = (short)comm.receiveUB2();
				int primeBits = (short)comm.receiveUB2();
				sbyte[] generator = comm.receiveRaw();
				sbyte[] prime = comm.receiveRaw();
				sbyte[] serverPublicKey = comm.receiveRaw();
				sbyte[] initVector = comm.receiveRaw();
				if(keyBits <= 0 || primeBits <= 0)
				{
					throw new java.io.IOException("Bad parameters from server");
				}

				// Rounds bits up to whole bytes, for example 512 bits gives 64 bytes and 513 bits
				// gives 65.
				int byteLength = (primeBits + 7) / 8;
				// The server key and the prime must both be exactly the prime's byte length before
				// keys are derived.
				if(serverPublicKey.Length != byteLength || prime.Length != byteLength)
				{
					throw new java.io.IOException("DiffieHellman negotiation out of synch");
				}

				C01 keyExchange = new C01(generator, prime, (short)keyBits, (short)primeBits);
				// The client public key must be generated and stored before the session key is
				// computed from the server key.
				m_clientPublicKey = keyExchange.g();
				sAtts.ano.setClientPK(m_clientPublicKey);
				sAtts.ano.setInitializationVector(initVector);
				sAtts.ano.setSessionKey(keyExchange.a(serverPublicKey, serverPublicKey.Length));
			}

			// An algorithm of 0 means the server chose none, so the service stays inactive.
			m_isActive = dataIntegrityAlg > 0;
		}
	} //end of class DataIntegrityService

} //end of namespace oracle.net.ano

namespace oracle.net.ano {
	[JavaInterfaces("2;oracle/net/ano/AnoServices;oracle/net/ns/SQLnetDef;")]
	public class EncryptionService:Service, AnoServices, SQLnetDef
	{
		private int encID;
		public  const int Encryption = 2;
		private static bool _allow168bitDESKey = false;
		private bool m_active;
		private C10 m_enc;

		/// <summary>
		/// a : selects the encryption drivers for the requested level and returns the negotiation flags
		/// @exception NetException Elementary layer exception handler
		/// </summary>
		[JavaThrownExceptions("1;oracle/net/ns/NetException;")]
		public override int a(SessionAtts sessionAtts)
		{
			base.a(sessionAtts);
			service = Encryption;
			serviceSubPackets = Encryption;
			level = sessionAtts.profile.getEncryptionLevelNum();
			// The driver class list depends on the static flag; the same choice must be passed to
			// k below.
			availableDrivers = ((Service) (this)).j("oracle.net.aso.", !(_allow168bitDESKey) ? AnoServices.ENC_CLASSNAME : AnoServices.ENC_CLASSNAME_EX);
			listOfDrivers = ((Service) (this)).i(sessionAtts.profile.getEncryptionServices(), availableDrivers);
			((Service) (this)).k(listOfDrivers, !(_allow168bitDESKey) ? AnoServices.ENC_CLASSNAME : AnoServices.ENC_CLASSNAME_EX, level);
			// Same flag rules as for data integrity: 1 always, 8 when no driver is selected, 16
			// when level 3 has a driver.
			int num = 1;
			
			if(selectedDrivers.Length == 0)
			{
				if(level == 3)
				{
					throw new NetException(315);
				}

				num |= 8;
			}
			else if(level == 3)
			{
				num |= 16;
			}

			return num;
		}

		/// <summary>
		/// c() : looks up the algorithm chosen by the server among the selected drivers
		/// @exception NetException Elementary layer exception handler
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
		public override void c()
		{
			int num = 0;
			for(; num < selectedDrivers.Length; num++)
			{
				if(selectedDrivers[num] == algID)
				{
					encID = num;
					break;
				}
			}

			// No selected driver matches the server's algID, so negotiation fails with 316.
			if(num == selectedDrivers.Length)
			{
				throw new NetException(316);
			}
		}

		/// <summary>
		/// isActive: method to indicate whether the EncryptionService
		/// is active or not  it requires that service specific negotiation
		/// has completely succeeded.
		/// 
		/// @return - boolean : true if encryption active, false otherwise
		/// </summary>
		public override bool isActive()
		{
			return m_active;
		}
		public EncryptionService()
		{
			m_active = false;
		}

		/// <summary>
		/// d() : reads the algorithm chosen by the server
		/// @exception NetException Elementary layer exception handler
		/// @exception IOException I/O exception handler
		/// </summary>
		[JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
		public override void d()
		{
			// Encryption expects exactly serviceSubPackets subpackets; any other count is rejected
			// before reading.
			if(numSubPackets != serviceSubPackets)
			{
				throw new NetException(305);
			}

			version = comm.receiveVersion();
			algID = comm.receiveUB1();
			m_active = algID > 0;
		}
	} //end of class EncryptionService

} //end of namespace oracle.net.ano
