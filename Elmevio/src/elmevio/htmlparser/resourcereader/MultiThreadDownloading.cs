/*
 * Downloads a set of resources with ten workers started on a thread pool, all sharing one work
 * queue made of the resource array and the free index of the next resource to take. Each worker
 * claims an index under the lock, downloads outside it, and stores successes under the lock again;
 * failed downloads are left out of the result. The calling thread waits on every worker's
 * semaphore before reading the collected results.
 */
using ocean.common;
using schema.runtime.datatypes;

namespace elmevio.htmlparser.resourcereader
{
    public class MultiThreadDownloading
    {
        /// <summary>
        /// The sem array is sized ten separately, so the two have to change together.
        /// </summary>
        private readonly int THREAD_COUNT = 10;
        private readonly OpackResources res = new OpackResources();
        private readonly ClosableSem[] sem = new ClosableSem[10];
        private readonly Monitor @lock = new Monitor();
        private readonly Downloader d;
        /// <summary>
        /// Index of the next unclaimed resource, read and advanced only while the lock is held.
        /// </summary>
        private int free;

        /// <summary>
        /// Each call builds a fresh instance, so the counter and results are never shared between
        /// calls.
        /// </summary>
        public static DownloadedResources download(Downloader d, Resources @in)
        {
            MultiThreadDownloading o = new MultiThreadDownloading(d);
            DownloadedResources result = o.download(@in);
            return result;
        }

        private MultiThreadDownloading(Downloader d)
        {
            this.free = 0;
            this.d = d;
            for (int i = 0; i < THREAD_COUNT; i++)
            {
                sem[i] = new ClosableSem();
            }
        }

        private DownloadedResources download(Resources @in)
        {
            Resource[] rs = @in.getAll();
            for (int i = 0; i < THREAD_COUNT; i++)
            {
                int index = i;
                ClosableSem closableSem = sem[index];
                Err.errN(closableSem);
                ThreadPool.start(new DownloadWorker(this, rs, closableSem));
            }

            for (int i = 0; i < THREAD_COUNT; i++)
            {
                ClosableSem closableSem = sem[i];
                Err.errN(closableSem);
                closableSem.waitSem();
            }

            DownloadedResources result = res.getAll();
            return result;
        }

        public class DownloadWorker : java.lang.Runnable
        {
            private MultiThreadDownloading owner;
            public readonly Resource[] resources;
            public readonly ClosableSem doneSem;

            public DownloadWorker(MultiThreadDownloading owner, Resource[] resources, ClosableSem doneSem)
            {
                this.owner = owner;
                this.resources = resources;
                this.doneSem = doneSem;
            }

            public virtual void run()
            {
                while (true)
                {
                    Resource r;
                    // Claiming under the lock hands each resource to exactly one worker; once free
                    // reaches the end, the worker leaves its loop and releases its semaphore.
                    lock (owner.@lock)
                    {
                        if (owner.free >= resources.Length)
                        {
                            break;
                        }

                        r = resources[owner.free];
                        owner.free = owner.free + 1;
                    }

                    Err.errN(r);
                    SchemaBinary bytes = owner.d.tryDownload(r.getKey());
                    if (bytes != null)
                    {
                        // put swaps the held collection for a new one, a read-then-write that
                        // concurrent workers could interleave without the lock.
                        lock (owner.@lock)
                        {
                            owner.res.put(DownloadedResource.create(r.getKey(), bytes));
                        }
                    }
                }

                doneSem.release();
            }
        }
    }
}
