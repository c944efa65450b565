/*
 * Generates ids of the form user:number that the given ImmCol does not yet contain, advancing a
 * per-factory counter under a lock.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.datatypes
{
    public class IDFactory
    {
        private readonly string user;
        private readonly Monitor @lock = new Monitor();
        public long id;

        private IDFactory()
        {
            this.id = 0;
            this.user = "";
        }

        public IDFactory(string user)
        {
            this.id = 0;
            this.user = user;
        }

        public virtual string create(ImmCol col)
        {
            string agentId = "";
            long noOfIdsTaken;
            lock (@lock)
            {
                noOfIdsTaken = 0;
                id++;

                for (; ; )
                {
                    agentId = "" + user + ":" + id;
                    if (!col.hasID(agentId)) return agentId;
                    noOfIdsTaken++;
                    // On collision the step grows by one each time: from id 5, if "u:5" is taken
                    // id becomes 6, then 8, then 11, until hasID reports a free id.
                    id += noOfIdsTaken;
                }
            }
        }
    }
}
