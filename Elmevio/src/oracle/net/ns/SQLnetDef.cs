/*
 * Collects the numeric constants the network layer shares: packet type codes, positions of fields
 * inside packet headers and bodies, single-bit flag masks, size limits for the session and
 * transport data units, and socket option keys. Offsets count from the start of a packet, and the
 * body offsets of each packet kind begin at NSPSIZHD, right after the common header. Several
 * values are derived from NSPSIZHD, so changing the header size also moves the data and marker
 * offsets. The last block ties into ConnStrategy, whose socket option table uses the same string
 * and integer keys.
 */
namespace oracle.net.ns
{
	[com.ms.vjsharp.cor.JavaInterface]
	public interface SQLnetDef
	{
		
		//
		// SQL*net Implementation-wide constants
		//
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool ASSERT = false;
		
		//
		// NetPacket types
		//
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTCN = 1;
		
		/// <summary>
		/// Type codes are not contiguous: 8 and 10 and 15 to 18 are unused, and the highest is 19,
		/// so a table indexed by type must have room up to 19.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTAC = 2;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTAK = 3;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTRF = 4;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTRD = 5;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTDA = 6;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTNL = 7;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTAB = 9;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTRS = 11;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTMK = 12;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTAT = 13;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPTCNL = 14;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSPTHI = 19;
        //
        // NetPacket types and related definitions - packet offsets
        //
        // All NetPackets begin with a packet length,a packet checksum,
        // a packet type and a reserved field. These items comprise the
        // NetPacket header.
        //
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPHDLEN = 0;
		
		/// <summary>
		/// The header offsets give the field widths: length at 0-1, packet checksum at 2-3, type at
		/// 4, flags at 5, and the field at 6 runs to the header end at 8, so it takes two
		/// positions.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPHDPSM = 2;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPHDTYP = 4;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPHDFLGS = 5;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPHDHSM = 6;
		
		/// <summary>
		/// Header length; every body offset in this interface is at or after this value.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPSIZHD = 8;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NO_HEADER_FLAGS = 0;
		
		//
		// Connect Layer Packet definitions. These packet definitions are
		// totally sent and received by the network layer
		//
		
		// connect packet sent to dispatcher
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNVSN = 8;
		
		/// <summary>
		/// Connect packet fields step by 2 from 8 up to 28, so most are two wide. From 28 to 32
		/// leaves four, then NSPCNFL0 and NSPCNFL1 take one each, and data starts at 34.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNLOV = 10;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNOPT = 12;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNSDU = 14;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNTDU = 16;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNNTC = 18;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNTNA = 20;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNONE = 22;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNLEN = 24;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNOFF = 26;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNMXC = 28;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNFL0 = 32;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNFL1 = 33;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPCNDAT = 34;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		
		public const int NSPMXCDATA = 230;
		
		// NAInteractions filled into NSPCNOPT

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINAWANTED = 0x0001;

        /// <summary>
        /// Each NSINA value is a distinct single bit, so they combine with OR and are tested with
        /// AND; for example, NSINAWANTED | NSINAREQUIRED = 0x0011.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINAINTCHG = 0x0002;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINADISABLEFORCONNECTION = 0x0004;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINANOSERVICES = 0x0008;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINAREQUIRED = 0x0010;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSINAAUTHWANTED = 0x0020;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACVSN = 8;

        /// <summary>
        /// The accept packet layout is shorter than the connect one: two-wide fields step from 8 to
        /// 20, and the two flag positions are 22 and 23 instead of 32 and 33.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACOPT = 10;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACSDU = 12;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACTDU = 14;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACONE = 16;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACLEN = 18;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACOFF = 20;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACFL0 = 22;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const sbyte NSPACFL1 = 23;
		
		//
		// Net packet definitions supporting capabilities that are transferred
		// by the network layer for upper layers
		//
		
		// resend capability packet
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRFURS = 8;
		
		/// <summary>
		/// NSPRFURS and NSPRFSRS take one position each (8 and 9), followed by a two-wide field at
		/// 10 and data from 12.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRFSRS = 9;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRFLEN = 10;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRFDAT = 12;
		
		// restart request packet
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRDLEN = 8;
		
		/// <summary>
		/// The restart request body holds a two-wide field at 8, with data from 10.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPRDDAT = 10;
		
		//
		// NetPacket buliding blocks.
		//
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFLG = NSPSIZHD;
		
		/// <summary>
		/// Data packets carry a two-wide flags field right after the header at 8, so the payload
		/// starts at 8 + 2 = 10.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDADAT = NSPSIZHD + 2;
		
		//
		// Datapacket build blocks
		//
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFZER = 0x0000;
		
		/// <summary>
		/// Data flag values are single bits, so a flags word such as 0x0040 | 0x0001 = 0x0041 holds
		/// NSPDAFEOF and NSPDAFTKN at once; NSPDAFZER is the empty set.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFTKN = 0x0001;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFRCF = 0x0002;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFCFM = 0x0004;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFRSV = 0x0008;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFMOR = 0x0020;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFEOF = 0x0040;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFIMM = 0x0080;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFRTS = 0x0100;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDAFRNT = 0x0200;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMKTYP = NSPSIZHD;
		
		/// <summary>
		/// The marker packet body holds one position at 8 and one at 9, with data from 10, all
		/// derived from NSPSIZHD.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMKODT = NSPSIZHD + 1;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMKDAT = NSPSIZHD + 2;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMKTD0 = 0;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMKTD1 = 1;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPMKATT = 0;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPMKBRK = 1;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const sbyte NSPMKRES = 2;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDFSDULN = 0x800;
		
		/// <summary>
		/// Session data unit sizes: the default is 0x800 = 2048, within the range NSPMNSDULN = 512
		/// to 0x7FFF = 32767.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPMXSDULN = 0x7FFF;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSPMNSDULN = 512;


        [com.ms.vjsharp.cor.JavaFlags(24)]
		public const int NSPDFTDULN = 0x7FFF;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSPMXTDULN = 0x7FFF;
				
        /// <summary>
        /// The transport data unit range runs from 0xFF = 255 to 32767, and the default equals the
        /// maximum.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSPMNTDULN = 0x00FF;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int NSPINSDULN = 0x00FF;
		
        /// <summary>
        /// Matches, ignoring case, the property key that ConnStrategy.createSocketOptions looks
        /// for; that method compares against its own literal, so the two must change together.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public static readonly string TCP_NODELAY_STR = "TCP.NODELAY";

        /// <summary>
        /// The values 0 and 1 equal the integer keys ConnStrategy uses in its socket option table
        /// for the no-delay setting and the keep-alive setting.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int TCP_NODELAY_OFF = 0;

        [com.ms.vjsharp.cor.JavaFlags(24)]
        public const int TCP_KEEPALIVE_OFF = 1;

	}
}
