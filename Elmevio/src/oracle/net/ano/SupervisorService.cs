/*
 * Supervisor service (number 4) built on the base exchange. a keeps the SERV_CLASSNAME classes
 * that load, orders them with its own k and widens them into sentDrivers. e sends the version, an
 * eight-byte rawData block and sentDrivers. d reads the peer's version, requires status s and
 * takes its driver list, which c checks against sentDrivers. a must run first, since it builds
 * rawData and sentDrivers and resets matchCount.
 */
using oracle.net.ns;
using java.lang;
namespace oracle.net.ano
{

    public class SupervisorService : ano.Service, oracle.net.ns.SQLnetDef
    {
        private int[] sentDrivers;
        public const int i = 47;
        public const int j = 3;
        public const int bsa = 127;
        private sbyte[] rawData = null;
        public const int m = 111;
        public const int n = 63;
        public const int o = 95;
        private int matchCount = 0;
        private int expectedMatches = 0;
        private int[] receivedDrivers;
        /// <summary>
        /// The only status d accepts; any other throws 306.
        /// </summary>
        public const int s = 31;
        public const int t = 79;

        /// <summary>
        /// Ignores num: the last name goes first, the rest follow in order, and "" entries are
        /// looked up like any other. Example: {"A","B","C"} against itself gives {2,0,1}.
        /// </summary>
        public override void k(string[] array, string[] array2, int num)
        {
            int size = array.Length;

            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            selectedDrivers = new sbyte[size];
            selectedDrivers[0] = base.m(array2, array[array.Length - 1]);
            for (int i = 1; i < array.Length; i++)
            {
                selectedDrivers[i] = base.m(array2, array[i - 1]);
            }
        }

        /// <summary>
        /// With rawData's 8 bytes and three drivers: 12+8+4+10+3*2 = 40.
        /// </summary>
        public override int b()
        {
            return 12 + rawData.Length + 4 + 10 + sentDrivers.Length * 2;
        }

        public override void d()
        {
            version = comm.receiveVersion();
            status = comm.receiveStatus();
            if (status != s)
            {
                NetException ex = new NetException(306);
                throw ex;
            }
            receivedDrivers = comm.receiveUB2Array();
        }

        public SupervisorService()
        {
        }

        public override void e()
        {
            comm.sendVersion();
            comm.sendRaw(rawData);
            comm.sendUB2Array(sentDrivers);
        }

        /// <summary>
        /// Each received driver must appear in sentDrivers, else 320, so matchCount ends equal to
        /// the received count, and the 321 check demands exactly two entries.
        /// </summary>
        public override void c()
        {
            for (int i = 0; i < receivedDrivers.Length; i++)
            {
                int j = 0;
                while (j < sentDrivers.Length)
                {
                    if (receivedDrivers[i] == sentDrivers[j])
                    {
                        matchCount++;
                        break;
                    }
                    j++;
                };
                if (j == sentDrivers.Length)
                {
                    NetException ex = new NetException(320);
                    throw ex;
                }
            }
            if (matchCount != expectedMatches)
            {
                NetException ex = new NetException(321);
                throw ex;
            }
        }

        public override int a(SessionAtts sessionAtts)
        {
            base.a(sessionAtts);
            service = 4;
            serviceSubPackets = 3;
            rawData = g();
            matchCount = 0;
            expectedMatches = 2;
            availableDrivers = base.j("oracle.net.ano.", AnoServices.SERV_CLASSNAME);
            k(availableDrivers, AnoServices.SERV_CLASSNAME, level);

            int size = selectedDrivers.Length;

            if (size <= -1)
            {
                throw new NegativeArraySizeException();
            }
            sentDrivers = new int[size];
            for (int i = 0; i < sentDrivers.Length; i++)
            {
                sentDrivers[i] = 0;
                // The mask turns a signed byte into 0–255, so -1 becomes 255.
                sentDrivers[i] = (sentDrivers[i] | 255 & selectedDrivers[i]);
            }
            return 1;
        }
        /// <summary>
        /// Eight bytes, each 9.
        /// </summary>
        public virtual sbyte[] g()
        {
            sbyte[] array = new sbyte[8];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = 9;
            }
            return array;
        }
    }
}
