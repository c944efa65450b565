/*
 * Runs one negotiation round for a session. init builds four service objects from class names,
 * sums their packet sizes and attaches itself and a new AnoComm to the session. negotiation then
 * writes a header and every service's packet, reads the peer's header and services, and activates
 * them. If service slot 2 or 3 is active afterwards, the session's streams are switched to AnoNet
 * streams. The other members hold keys, vectors and algorithm objects that other code sets and
 * reads. init must run before negotiation, which relies on the anoComm, services and packetLength
 * that init sets.
 */
namespace oracle.net.ano
{
	using System;
	using System.Windows.Forms;
	using com.ms.vjsharp.cor;
	using oracle.net.aso;
	using oracle.net.ns;
	[ JavaInterfaces("2;oracle/net/ano/AnoServices;oracle/net/ns/SQLnetDef;") ]
	public partial class Ano : AnoServices, SQLnetDef
	{
		public virtual oracle.net.aso.C10 getEncryptionAlg()
		{
			return encryptionAlg;
		}

		[ JavaFlags(4) ]
		public virtual void setSessionKey(sbyte[] key)
		{
			skey = key;
			return;
		}

		public virtual int getNAFlags()
		{
			return naFlags;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private void sendHeader()
		{
			// These fields take 4+2+4+2+1 = 13 bytes, which matches the 13 that init adds to the
			// services' total when it computes packetLength.
			anoComm.writeUB4(-559038737L);
			anoComm.writeUB2(packetLength);
			anoComm.writeVersion();
			anoComm.writeUB2(AnoServices.SERVICES_INORDER.Length);
			// On the first negotiation anoFlags is still zero here, because only receiveHeader
			// assigns it.
			anoComm.writeUB1(anoFlags);
			return;
		}

		public virtual oracle.net.aso.C07 getDataIntegrityAlg()
		{
			return dataIntegrityAlg;
		}

		[ JavaFlags(4) ]
		public virtual void setInitializationVector(sbyte[] vector)
		{
			iv = vector;
			return;
		}

		private bool isMagic(long value)
		{
			// Compares against the same magic constant that sendHeader writes and receiveHeader
			// checks.
			if (value == -559038737L)
			{
				return true;
			}
			return false;
		}

		[ JavaFlags(4) ]
		public virtual sbyte[] getInitializationVector()
		{
			return iv;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private void receiveServices()
		{
			// A single Service instance is reused to read every incoming service; after l is
			// called, its receivedService field selects which registered service is passed to g.
			Service service = new Service();
			Service received = service;
			received.a(sAtts);
			int index;
			for (index = 0; index < receivedServiceCount; index = 1 + index)
			{
				received.l();
				// The id read from the wire is checked against the bounds of the 5-slot
				// servicesById table and against empty slots before it is used as an index, so an
				// unexpected value raises NetException 302 rather than an index or null error.
				if (received.receivedService < 0 || received.receivedService >= servicesById.Length || servicesById[received.receivedService] == null)
				{
					oracle.net.ns.NetException error = new oracle.net.ns.NetException(302);
					throw error;
				}
				servicesById[received.receivedService].g(received);
			}
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		[ JavaFlags(4) ]
		public virtual void sendANOHeader(int length, int serviceCount, short flags)
		{
			// Uses the same layout as sendHeader, but takes the length, count and flags from its
			// arguments instead of from this object's fields.
			anoComm.writeUB4(-559038737L);
			anoComm.writeUB2(length);
			anoComm.writeVersion();
			anoComm.writeUB2(serviceCount);
			anoComm.writeUB1(flags);
			return;
		}

		public Ano()
		{
			cryptoNeeded = false;
			// naFlags starts at 1, and no code in this class changes it.
			naFlags = 1;
			return;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private void sendServices()
		{
			// Writes each service's packet in slot order, then flushes once so the whole request
			// is sent before receiveHeader waits for the reply.
			for (int index = 0; index < AnoServices.SERVICES_INORDER.Length; index = 1 + index)
			{
				services[index].f();
			}
			anoComm.flush();
			return;
		}

		[ JavaFlags(4) ]
		public virtual sbyte[] getSessionKey()
		{
			return skey;
		}

		public virtual bool getRenewKey()
		{
			return renewKey;
		}

		/// <summary>
		/// Creates and configures the services named by SERV_INORDER_CLASSNAME (classes of this
		/// package) in order, registers each under its service number, and returns the bytes their
		/// packets take. A name whose class cannot be made is SERVICE_CLASSES_NOT_INSTALLED.
		/// </summary>
		[ JavaThrownExceptions("1;oracle/net/ns/NetException;") ]
		private int e()
		{
			string[] names = AnoServices.SERV_INORDER_CLASSNAME;
			int length = 0;
			// The loop stops at whichever is shorter, the name list or the services array. Each
			// service's service number must be below 5, or the servicesById store throws.
			for (int index = 0; index < names.Length && index < services.Length; index++)
			{
				Service service = null;
				try
				{
					service = (Service)java.lang.Class.forName("oracle.net.ano." + names[index]).newInstance();
				}
				catch (java.lang.Exception)
				{
					// Any failure to load or construct the class is reported under this single
					// code, and the cause is dropped.
					throw new oracle.net.ns.NetException(oracle.net.ns.NetException.SERVICE_CLASSES_NOT_INSTALLED);
				}
				service.a(sAtts);
				services[index] = service;
				servicesById[service.service] = service;
				length += service.n();
			}
			return length;
		}

		[ JavaThrownExceptions("1;oracle/net/ns/NetException;") ]
		public virtual void init(oracle.net.ns.SessionAtts session)
		{
			sAtts = session;
			// The session keeps a reference back to this object.
			sAtts.ano = this;
			// services has 4 ordered slots, while servicesById has 5, so service numbers 0 to 4
			// can index it directly.
			int serviceCount = 4;
			this.services = new Service[serviceCount];
			int serviceIdCount = 5;
			this.servicesById = new Service[serviceIdCount];
			// AnoComm captures the session's streams when it is constructed, so negotiation uses
			// the streams that exist at init time.
			AnoComm comm = new AnoComm(session);
			this.anoComm = comm;
			servicesLength = this.e();
			// For example, if the services' n values add up to 40, packetLength becomes 53.
			packetLength = 13 + servicesLength;
			return;
		}

		public virtual sbyte[] getO3logSessionKey()
		{
			return o3logSessionKey;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private void activateServices()
		{
			// Only the first receivedServiceCount slots have a called on them. receiveHeader has
			// already limited that count to services.Length.
			for (int index = 0; index < receivedServiceCount; index = 1 + index)
			{
				services[index].a();
			}
			int active;
			// cryptoNeeded becomes true when the service in slot 2 or slot 3 reports active; slots
			// 0 and 1 have no effect on it.
			if (!(services[2].isActive()) && !(services[3].isActive()))
			{
				active = 0;
			}
			else
			{
				active = 1;
			}
			this.cryptoNeeded = active != 0;
			return;
		}

		public virtual void setRenewKey(bool renew)
		{
			renewKey = renew;
			return;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		public virtual void negotiation()
		{
			// The order matters: the request is fully written and flushed before the reply header
			// is read, and services are activated only after every incoming service packet has
			// been routed.
			this.sendHeader();
			this.sendServices();
			this.receiveHeader();
			this.receiveServices();
			this.activateServices();
			// Without this branch the session keeps its current streams; with it, the session is
			// given AnoNet streams built from sAtts.
			if (cryptoNeeded)
			{
				oracle.net.ns.SessionAtts session = sAtts;
				AnoNetInputStream input = new AnoNetInputStream(sAtts);
				AnoNetInputStream encryptedInput = input;
				AnoNetOutputStream encryptedOutput = new AnoNetOutputStream(sAtts);
				session.turnEncryptionOn(encryptedInput, encryptedOutput);
			}
			return;
		}

		[ JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;") ]
		private int receiveHeader()
		{
			// A reply that does not begin with the magic constant is rejected. The peer's length
			// replaces the value init computed, so a later sendHeader would send the received
			// length.
			long magic = anoComm.readUB4();
			if (magic != -559038737L)
			{
				oracle.net.ns.NetException error = new oracle.net.ns.NetException(302);
				throw error;
			}
			packetLength = anoComm.readUB2();
			receivedVersion = anoComm.readUB4();
			receivedServiceCount = anoComm.readUB2();
			// The count is capped at services.Length because activateServices uses it to index
			// services.
			if (receivedServiceCount < 0 || receivedServiceCount > services.Length)
			{
				oracle.net.ns.NetException error = new oracle.net.ns.NetException(302);
				throw error;
			}
			anoFlags = anoComm.readUB1();
			return receivedServiceCount;
		}

		public virtual void setO3logSessionKey(sbyte[] key)
		{
			o3logSessionKey = key;
			return;
		}

		[ JavaFlags(4) ]
		public virtual void setClientPK(sbyte[] key)
		{
			clientPK = key;
			return;
		}

		[ JavaFlags(4227072) ]
		public override System.String ToString()
		{
			return com.ms.vjsharp.lang.ObjectImpl.jloToString((object)this);
		}

		[ JavaThrownExceptions("1;java/lang/CloneNotSupportedException;") ]
		[ JavaFlags(4227076) ]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Written by sendHeader, and replaced with the peer's flag byte by receiveHeader.
		/// </summary>
		private short anoFlags;

		/// <summary>
		/// Filled by e in name order; slots 2 and 3 decide cryptoNeeded.
		/// </summary>
		private Service[] services;

		private int receivedServiceCount;

		[ JavaFlags(4) ]
		public sbyte[] iv;

		private int servicesLength;

		[ JavaFlags(4) ]
		public oracle.net.ns.SessionAtts sAtts;

		[ JavaFlags(4) ]
		public oracle.net.aso.C07 dataIntegrityAlg;

		/// <summary>
		/// Stored from the reply header; this class never checks it.
		/// </summary>
		private long receivedVersion;

		[ JavaFlags(4) ]
		public oracle.net.aso.C10 encryptionAlg;

		[ JavaFlags(4) ]
		public sbyte[] skey;

		private int packetLength;

		private bool renewKey;

		private int naFlags;

		[ JavaFlags(4) ]
		public bool cryptoNeeded;

		[ JavaFlags(4) ]
		public AnoComm anoComm;

		[ JavaFlags(4) ]
		public sbyte[] clientPK;

		/// <summary>
		/// Indexed by each service's service number; a slot with no registered service stays null,
		/// and receiveServices rejects it.
		/// </summary>
		private Service[] servicesById;

		private sbyte[] o3logSessionKey;
	}
}
