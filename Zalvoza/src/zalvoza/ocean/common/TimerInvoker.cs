/*
 * Runs jobs at given absolute times, in milliseconds as returned by System.currentTimeMillis, by
 * handing each due job to ThreadPool.start. Posted items sit in a TreeSet ordered by time and then
 * by id. A single runner, started on the thread pool by doPost when none is running, repeatedly
 * takes the earliest item and either starts it if due or waits on setLock until it is. doPost and
 * doRemove notify the runner when the earliest item changes or the set empties, and the runner
 * clears procRunning when it finds the set empty.
 */
using java.lang;

namespace zalvoza.ocean.common
{
    public class TimerInvoker
    {
        public class Item
        {

            public Item(Runnable proc, long time, long id)
            {
                this.proc = proc;
                this.time = time;
                this.id = id;
            }

            public readonly Runnable proc;
            public readonly long time;
            public readonly long id;
        }

        private static readonly java.util.Comparator ITEM_COMPARATOR =
          new ItemComparator();

        public class ItemComparator : java.util.Comparator
        {
            public virtual int compare(object o1, object o2)
            {
                Item i1 = (Item)o1;
                Item i2 = (Item)o2;
                if (i1.time != i2.time)
                {
                    return ScmUtils.cmp(i1.time, i2.time);
                }
                else
                {
                    // Equal times fall back to id, so items due together start in posting order
                    // and the TreeSet never treats two posts as duplicates.
                    return ScmUtils.cmp(i1.id, i2.id);
                }
            }
        }

        private static readonly TimerInvoker INSTANCE = new TimerInvoker();

        private readonly Monitor @lock = new Monitor();
        private long lastId;

        /// <summary>
        /// Guards set and procRunning; separate from lock, which guards only lastId.
        /// </summary>
        private readonly Monitor setLock = new Monitor();
        private readonly java.util.TreeSet set =
          new java.util.TreeSet(ITEM_COMPARATOR);

        private bool procRunning;

        private TimerInvoker()
        {
            // empty
        }

        private long genId()
        {
            lock (@lock)
            {
                lastId += 1;
                return lastId;
            }
        }

        public virtual Item doPost(long time, Runnable proc)
        {
            Item item = new Item(proc, time, genId());
            lock (setLock)
            {
                set.add(item);
                // Keeps to one runner: procRunning is set here and cleared by the runner, both
                // under setLock.
                if (!procRunning)
                {
                    procRunning = true;
                    ThreadPool.start(new TimerInvokerRunnable(this));
                }
                else if (set.first() == (object)item)
                {
                    // The new item is now first, so the waiting runner is woken to shorten its
                    // wait.
                    com.ms.vjsharp.lang.ObjectImpl.notify(setLock);
                }
            }
            return item;
        }

        public virtual bool doRemove(Item item)
        {
            lock (setLock)
            {
                // TreeSet.remove locates the item through the comparator, that is, by time and id.
                bool success = set.remove(item);
                // Wakes the runner so it sees the empty set and exits instead of waiting out the
                // old delay.
                if (procRunning && set.isEmpty()) com.ms.vjsharp.lang.ObjectImpl.notify(setLock);
                return success;
            }
        }

        public class TimerInvokerRunnable : Runnable
        {
            private readonly TimerInvoker invoker;

            public TimerInvokerRunnable(TimerInvoker invoker)
            {
                this.invoker = invoker;
            }

            public virtual void run()
            {
                invoker.invokeProc();
            }
        }

        private void invokeProc()
        {
            lock (setLock)
            {
                try
                {
                    while (!set.isEmpty())
                    {
                        Item item = (Item)set.first();
                        // E.g. an item due at 10500 checked at 10000 gives diff 500, so the runner
                        // waits up to 500 ms and then loops to re-read the earliest item, which
                        // may have changed.
                        long diff = item.time - java.lang.System.currentTimeMillis();
                        if (diff <= 0)
                        {
                            // The job runs on its own pool thread, so a slow job does not delay
                            // later items.
                            ThreadPool.start(item.proc);
                            set.remove(item);
                        }
                        else
                        {
                            item = null;
                            setLock.waitFully(diff);
                        }
                    }
                }
                finally
                {
                    // Cleared even if the loop throws, so the next doPost starts a fresh runner.
                    procRunning = false;
                }
            }
        }

        public static Item post(long time, Runnable proc)
        {
            return INSTANCE.doPost(time, proc);
        }

        public static bool remove(Item item)
        {
            return INSTANCE.doRemove(item);
        }
    }
}
