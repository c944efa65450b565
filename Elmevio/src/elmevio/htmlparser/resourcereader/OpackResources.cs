/*
 * Holds the growing collection of downloaded resources and replaces it on each put; it has no
 * locking of its own, so concurrent callers must lock around put.
 */
namespace elmevio.htmlparser.resourcereader
{

    public class OpackResources
    {
        private DownloadedResources res;

        public OpackResources()
        {
            res = DownloadedResources.EMPTY;
        }

        public virtual void put(DownloadedResource r)
        {
            res = res.put(r);
        }

        public virtual DownloadedResources getAll()
        {
            return res;
        }
    }
}
