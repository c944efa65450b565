/*
 * Base negotiation service. h writes a header of service number, subpacket count and a zero error
 * word, then e sends the version and the selectedDrivers bytes; f runs the two in that order. On
 * receipt, l reads the peer's header and throws on a non-zero error. g copies such a header from
 * another Service and then runs the d (receive) and c (process) hooks, which are empty here for
 * subclasses to fill. a binds the object to a session's ano and comm, while j, i, k and m turn
 * driver name lists into the index bytes that e sends.
 */
using oracle.net.ns;
using java.lang;
using com.ms.vjsharp.lang;

namespace oracle.net.ano
{
	public partial class Service : AnoServices, SQLnetDef
	{
		/// <summary>
		/// receivedService, numSubPackets and oracleError hold the peer's header, filled by l or
		/// copied by g.
		/// </summary>
		public int receivedService = 0;
		public long oracleError = 0L;
		public string[] listOfDrivers;
		public Ano ano;
		public int status = 0;
		public string[] availableDrivers;
		public AnoComm comm;
		public int serviceSubPackets;
		public long version = 0L;
		public short algID = 0;
		public int numSubPackets;
		/// <summary>
		/// Driver indices laid out by k for the current level; e sends them raw and b counts them.
		/// </summary>
		public sbyte[] selectedDrivers;
		public SessionAtts sAtts;
		public int service;
		public int level;


		/// <summary>
		/// The header must go out before the body, so h runs before e.
		/// </summary>
		public virtual void f()
		{
			h();

			e();

		}

		public virtual void a()
		{

		}



		/// <summary>
		/// Takes the header from a Service that has already read it, then runs d before c, so a
		/// subclass processes only what d has just received.
		/// </summary>
		public virtual void g(Service received)
		{
			receivedService = received.receivedService;
			numSubPackets = received.numSubPackets;
			oracleError = received.oracleError;
			d();
			c();
		}

		public virtual void h()
		{
			comm.writeUB2(service);
			comm.writeUB2(serviceSubPackets);

			comm.writeUB4(0L);

		}

		public virtual void c()
		{

		}
		/// <summary>
		/// Twelve fixed bytes plus one per selected driver: three drivers give 15, and n adds 8 for
		/// 23.
		/// </summary>
		public virtual int b()
		{
			return 12 + selectedDrivers.Length;
		}

		/// <summary>
		/// Keeps the names of strArray in their own order, each one found in strArray2; a name
		/// missing from strArray2 throws 303, and a null or empty strArray returns strArray2
		/// itself. Example: {"B","A"} against {"A","B","C"} gives {"B","A"}, and a name given twice
		/// appears twice.
		/// </summary>
		public virtual string[] i(string[] strArray, string[] strArray2)
		{
			string[] array;
			if (strArray == null || strArray.Length == 0)
			{
				array = strArray2;
			}
			else
			{
				java.util.Vector vector = new java.util.Vector(10);
                int i = 0;
                while (i < strArray.Length)
                {
					
					int i2 = 0;
                    while (i2 < strArray2.Length)
                    {
						if (StringImpl.equals(strArray2[i2], strArray[i]))
						{
							vector.addElement(strArray2[i2]);
							break;
						}
                        i2++;
                    }
                    // The inner loop reaches the full length only when no match broke out of it.
                    if (i2 == strArray2.Length)
                    {
						NetException ex = new NetException(303);
						throw ex;
					}
                    i++;
                };
				int num = vector.size();

				if (num <= -1)
				{
					throw new NegativeArraySizeException();
				}
				array = new string[num];
                i = 0;
                while (i < num)
                {
			
					array[i] = (string)vector.elementAt(i);
                    i++;
                };
			}
			return array;
		}

		/// <summary>
		/// The cases follow getLevelString's level numbers: 0 puts a 0 byte first, 1 sends only
		/// {0}, 2 puts the 0 byte last and 3 has none; any other level throws 304. Entries equal to
		/// "" are skipped and keep the default 0. Example: {"X","","Y"} against {"X","Y"} gives
		/// {0,0,0,1} at level 0 and {0,0,1,0} at level 2.
		/// </summary>
		public virtual void k(string[] array, string[] array2, int num)
		{
			switch (num - 0)
			{
			case 0:
				{
					int size = (1 + array.Length);

					if (size <= -1)
					{
						throw new NegativeArraySizeException();
					}
					selectedDrivers = new sbyte[size];
					selectedDrivers[0] = 0;
					int j = 0;
                    while (j < array.Length)
                    {
						if (!StringImpl.equals(array[j], ""))
						{
							selectedDrivers[1 + j] = m(array2, array[j]);
						}
                        j++;
                    };
					break;
				}
			case 1:
				{
					selectedDrivers = new sbyte[1];
					selectedDrivers[0] = 0;
					break;
				}
			case 2:
				{
                    {
                        int i = 0;
                        int size = (1 + array.Length);
                        if (size <= -1)
                        {
                            throw new NegativeArraySizeException();
                        }
                        selectedDrivers = new sbyte[size];
                        i = 0;
                        while (i < array.Length)
                        {
                            if (!StringImpl.equals(array[i], ""))
                            {
                                selectedDrivers[i] = m(array2, array[i]);
                            }
                            i++;
                        };
                        // After the loop, i equals array.Length, which is the last slot.
                        selectedDrivers[i] = 0;
                        break;
                    }
				}
			case 3:
				{
					int size = array.Length;

					if (size <= -1)
					{
						throw new NegativeArraySizeException();
					}
					selectedDrivers = new sbyte[size];
					int j = 0;
                    while (j < array.Length)
                    {
						if (!StringImpl.equals(array[j], ""))
						{
							selectedDrivers[j] = m(array2, array[j]);
						}
                        j++;
                    };
					break;
				}
			default:
				{
					NetException ex = new NetException(304);
					throw ex;
				}
			}
		}

		/// <summary>
		/// The drivers of classNames whose classes (packagePrefix + name) are present, in the same
		/// places; a missing one is "", which k then skips.
		/// </summary>
		public virtual string[] j(string packagePrefix, string[] classNames)
		{
			string[] available = new string[classNames.Length];
			for (int index = 0; index < classNames.Length; index++)
			{
				try
				{
					java.lang.Class.forName(packagePrefix + classNames[index]);
					available[index] = classNames[index];
				}
				catch (java.lang.ClassNotFoundException)
				{
					available[index] = "";
				}
			}
			return available;
		}

		public virtual void d()
		{

		}
		public Service()
		{
		}

		/// <summary>
		/// Resets level to 0 and selectedDrivers to empty, so b gives 12 until k runs; returns 1.
		/// </summary>
		public virtual int a(SessionAtts sessionAtts)
		{
			sAtts = sessionAtts;
			ano = sessionAtts.ano;

			comm = sessionAtts.ano.anoComm;

			level = 0;
			selectedDrivers = new sbyte[0];
			return 1;
		}

		public virtual void l()
		{
			receivedService = comm.readUB2();
			numSubPackets = comm.readUB2();
			// A non-zero error from the peer is raised as a NetException carrying that code, cast
			// to int.
			oracleError = comm.readUB4();
			if (oracleError != 0L)
			{
				NetException ex = new NetException((int)oracleError);
				throw ex;
			}
		}

		/// <summary>
		/// Returns the position of s in array as an sbyte; a name that is not found throws 309.
		/// </summary>
		public virtual sbyte m(string[] array, string s)
		{
            {
                int i = 0;
                while (i < array.Length)
                {
                    if (StringImpl.equals(s, array[i]))
                    {
                        return (sbyte)i;
                    }
                    i = (int)((sbyte)(i + 1));
                };
                NetException ex = new NetException(309);
                throw ex;
            }
		}

		public virtual bool isActive()
		{
			return false;
		}

		public virtual int n()
		{
			return 8 + b();
		}

		public virtual void o(string[] array)
		{

		}

		/// <summary>
		/// Maps the service numbers that h writes, 1 to 4; any other number throws 323.
		/// </summary>
		public static string getServiceName(int service)
		{
			switch (service)
			{
			case 1:
				return "AUTHENTICATION";
			case 2:
				return "ENCRYPTION";
			case 3:
				return "DATAINTEGRITY";
			case 4:
				return "SUPERVISOR";
			}
			NetException ex = new NetException(323);
			throw ex;
		}

		public virtual void e()
		{
			comm.sendVersion();
			comm.sendRaw(selectedDrivers);
		}

		/// <summary>
		/// Maps levels 0 to 3, the same values k switches on; any other level throws 322.
		/// </summary>
		public static string getLevelString(int level)
		{
			switch (level - 0)
			{
			case 0:
				return "ACCEPTED";
			case 1:
				return "REJECTED";
			case 2:
				return "REQUESTED";
			case 3:
				return "REQUIRED";
			}
			NetException ex = new NetException(322);
			throw ex;
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		/// <summary>
		/// Returns the shallow copy from base.MemberwiseClone, so array fields stay shared with the
		/// original.
		/// </summary>
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);

			return base.MemberwiseClone();
		}
	}
}
