using System;
using System.Collections.Generic;
using com.ms.vjsharp.cor;
using oracle.net.ns;

namespace oracle.net.ano
{
	/* This is the Authentication service of SQLNet. This is used for Authentication. */
	[JavaInterfaces("2;oracle/net/ano/AnoServices;oracle/net/ns/SQLnetDef;")]
	public class AuthenticationService : Service, AnoServices, SQLnetDef
	{
		[JavaFlags(24)] 
		public const int AUTH_LOGON = 0xFAFF;

		[JavaFlags(24)] 
		public const int AUTH_NO_MATCH = 2;

		[JavaFlags(24)] 
		public const int AUTH_ACCEPTED = 0xFCFF;

		private int nsAuthStatus;

		[JavaFlags(24)] 
		public const int AUTH_CORRUPTED = 3;

		[JavaFlags(24)] 
		public const int AUTH_BADLEN   = 0xF9FF;

		[JavaFlags(24)] 
		public const int AUTH_FAILED   = 0xF7FF;

		[JavaFlags(24)] 
		public const int AUTH_REJECTED = 0xFBFF;

		[JavaFlags(24)] 
		public const int AUTH_KEY_MISMATCH = 0xFDFF;

		[JavaFlags(24)] 
		public const int AUTH_NEXT = 0xFEFF;

		[JavaFlags(24)] 
		public const int AUTH_MARKER = 0xE0E1;
		
		private bool authentication_active;

		[JavaFlags(24)] 
		public const bool authTimeOutActive = true;

		[JavaFlags(24)] 
		public const int AUTH_CLIENT_TIMEOUT = 0xF8FF;

		public AuthenticationService()
		{
			authentication_active = false;
		}

		/// <summary>
		/// a (configure), b (the bytes sent), e (send) and d (receive) are the members Ano and
		/// Service call; under other names they were never called, and the service went out as
		/// number 0.
		/// </summary>
		[JavaFlags(0)]
		public override int a(SessionAtts sessionAtts)
		{
			base.a(sessionAtts);		// Call configure of the base Service class
			service = 1;				// This Service has the value 1 always.
			// Three fixed subpackets plus two per selected driver (number and name), e.g. two
			// drivers give 7.
			serviceSubPackets = 3;		// Initialized to 3, Add '2' for each selected driver
			nsAuthStatus = AUTH_ACCEPTED;// The returned status initialized to AUTH_ACCEPTED.
			nsAuthStatus = AUTH_ACCEPTED; // The returned status initialized to AUTH_ACCEPTED.
			availableDrivers = new string[0];	// Available Drivers - not implemented yet
			listOfDrivers = new string[0];		// List of drivers as in property, not implemented yet
			level = 3;	// The default level of encryption/checksum

			// setup fills selectedDrivers, which must not be null for the subpacket count below.
			k(listOfDrivers, AnoServices.AUTH_CLASSNAME, level);

			// The serviceSubPackets = 3 + 2 for each selected driver.
			serviceSubPackets = serviceSubPackets + (selectedDrivers.Length * 2);

			return 1;	// Return Success
		}

		/// <summary>
		/// Each driver adds 5 and 4 bytes of framing plus its name length, on top of 20 fixed
		/// bytes.
		/// </summary>
		[JavaFlags(0)]
		public override int b()
		{
			// numBytes is the number of bytes we are sending in the packet.
			int numBytes = 20;	

			// For every Driver that we have selected, calculate size.....
			for (int i=0;i<selectedDrivers.Length;i++)
			{
				numBytes = numBytes  + 5 + 4 + (AnoServices.AUTH_NAME[selectedDrivers[i]].Length);
			}

			return numBytes; // Returns the number of bytes
		}

		[JavaFlags(0)]
		public virtual void activate()
		{
		}

		[JavaFlags(0)]
		public override void e()
		{
			comm.sendVersion();  // Version
			// The order version, marker, status, then driver pairs must match what the peer
			// parses.
			comm.sendUB2(AUTH_MARKER);
			comm.sendStatus(nsAuthStatus); // Status

			for (int i=0;i<selectedDrivers.Length;i++)
			{
				comm.sendUB1((short)selectedDrivers[i]);	 		  // Driver number
				comm.sendString(AnoServices.AUTH_NAME[selectedDrivers[i]]);
			}
		}

		[JavaFlags(0)]
		public override void d() 
		{
			// Only the two-subpacket reply (version and status) is accepted; anything else raises
			// error 305.
			if (numSubPackets != 2) 
			{
				NetException nsex = new NetException(305); //Invalid number of subpackets.
				throw nsex;
			}

			version  = comm.receiveVersion();  // SQLnet version number
			nsAuthStatus = comm.receiveStatus();     // check result status

			if(nsAuthStatus == AUTH_LOGON)
			{
				// With exactly two subpackets this loop never runs, so authentication_active stays
				// unchanged after a logon status.
				for (int i=0;i<(numSubPackets - 2)/2; i++)
				{
					comm.receiveUB1();

					comm.receiveString();
					authentication_active = true;
				}
			}
			else if ( nsAuthStatus == AUTH_REJECTED)
			{
				authentication_active = false;
			}
			else
			{
				NetException nsex = new NetException(307);
				throw nsex;
			}
		}

		public override Boolean isActive () {
		    return authentication_active;
        }
	}
}
