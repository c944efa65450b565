#region

using com.ms.vjsharp.cor;

using ocean.common;

using elmevio.sybelia.common;
using elmevio.sybelia.fontms;
using elmevio.sybelia.layout;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;

#endregion

namespace elmevio.sybelia.impl
{

[JavaInterfaces("1;elmevio/sybelia/intf/SybeliaDocCache;")]
public class SybeliaDocCacheImpl : SybeliaDocCache
{

	private ReportSchema lastRSOrNull;
	private SybeliaDocCacheUnits cache;
	private DataMode lastDataOrNull;
	private bool lastEditHeaders;
	private const int MAX_CACHE_SIZE = 50;

	private LayoutCacheFactory layCacheF;
	private readonly TextMetrics tm;
	private readonly Monitor @lock;

	public SybeliaDocCacheImpl(FontMS fms)
	{
		@lock = new Monitor();
		this.lastRSOrNull = null;
		this.lastDataOrNull = null;
		this.lastEditHeaders = false;
		this.cache = SybeliaDocCacheUnits.EMPTY;
		this.layCacheF = new LayoutCacheFactory(0);
		this.tm = new TextMetrics(fms);
	}

	public virtual PageWithNextBreak getPage(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, PageBreaks pbreaks, bool editHeaderFooter)
	{
	// All store state is read and replaced under this lock, so concurrent previews see one
	// consistent store.
	lock (this.@lock){
		synchronizeCache(rd, pagesCount, editHeaderFooter);

		//search page in cache and create if necessary.
		int searchedat = this.findPage(pageNo, ptr, pagesCount, pbreaks.getFirstDirty());
		PageWithNextBreak p;

		if (searchedat == -1){
			p = layoutAndSave(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter);
		} else {
			SybeliaDocCacheUnit contrib = cache.get(searchedat);
			p = contrib.getPage();
			if (limitsDiffer(p, pageNo, pbreaks)){
				//if page in cache has different headers limits than the analysed saved page,
				//recompute page.
				p = layoutAndSave(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter);
			}
		}

		return p;
	}
	}

	private bool limitsDiffer(PageWithNextBreak page, int pageNo, PageBreaks pbreaks)
	{
		PageLimit pl = tryGetPageLimit(pageNo, pbreaks);
		FirstDirtyPageNr firstDirty = pbreaks.getFirstDirty();

		bool b;
		// When some page is dirty a stored page is never redone here; staleness is left to
		// findPage and the dirty handling.
		if (firstDirty.isNumber()) {
			b = false;
		} else if (firstDirty.isNone()) {
			// A null limit means nothing to compare against, so the stored page is kept.
			b = !((pl == null) || (pl.eq(page.getLimit())));
		} else {
			throw Err.errM(firstDirty);
		}
		return b;
	}

	private PageWithNextBreak layoutAndSave(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, PageBreaks pbreaks, bool editHeaderFooter)
	{
		PageLimit limits = tryGetPageLimit(pageNo, pbreaks);
		// The layout cache array is 0-based, so page 1 uses slot 0; pageNo must not exceed the
		// page count the factory was built with.
		PageWithNextBreak np = Layouter.layoutPageWithCache(tm, rd, ptr, pageNo, pagesCount, limits, layCacheF.getLayCache(pageNo - 1), editHeaderFooter);
		this.cache = this.cache.add(SybeliaDocCacheUnit.create(ptr, pageNo, np, pagesCount));
		// Only one entry is added per call, so removing the oldest entry (index 0) keeps the store
		// at fifty at most.
		if (this.cache.size() > MAX_CACHE_SIZE) {this.cache = this.cache.remove(0);}
		return np;
	}

	private void synchronizeCache(ReportWithData rd, int pagesCount, bool editHeaderFooter)
	{
		//if report,editheaders or data changed - clear our cache
		ReportSchema lastReport = this.lastRSOrNull;
		// A null last report means nothing was stored yet, so the store is cleared on the first
		// call.
		if ((lastReport == null) || (!(rd.getReport()).eq(lastReport))) {
			this.cache = SybeliaDocCacheUnits.EMPTY;
		}
		if (editHeaderFooter != this.lastEditHeaders) {
			this.cache = SybeliaDocCacheUnits.EMPTY;
			this.lastEditHeaders = editHeaderFooter;
		}
		DataMode lastData = this.lastDataOrNull;
		if ((lastData == null) || (!(rd.getData()).eq(lastData))) {
			this.cache = SybeliaDocCacheUnits.EMPTY;
			// New data invalidates the per-page layout caches as well as the stored pages.
			this.layCacheF = new LayoutCacheFactory(pagesCount);
		}

		//just save variables
		this.lastDataOrNull = rd.getData();
		this.lastRSOrNull = rd.getReport();

		//if pages count changed, then we must clear layoutcache.
		if (layCacheF.numPages != pagesCount) {
			this.layCacheF = new LayoutCacheFactory(pagesCount);
		}
	}

	private PageLimit tryGetPageLimit(int pageNo, PageBreaks pbreaks)
	{
		PageLimit res;
		if (this.isPageClean(pageNo, pbreaks)) {
			RSLinePtrs pbreakRslinePtrs = pbreaks.getPtrs();
			LBreak pLineBreak;
			// One page more than there are break pointers is the last page, which ends at the
			// report end instead of at a break.
			if (pageNo == (pbreakRslinePtrs.size() + 1)) {
				pLineBreak = LBreak.createEnd();
			} else {
				// pageNo is 1-based; pointer and headers-limit lists are 0-based.
				pLineBreak = LBreak.createBreak(pbreakRslinePtrs.get(pageNo - 1));
			}
			HeadersLimit pHeadersLimit = pbreaks.getHeadersLimits().get(pageNo - 1);
			res = PageLimit.create(pLineBreak, pHeadersLimit);
		} else {
			res = null;
		}

		return res;
	}
	/// <summary>
	///Gets if the page describe by pageno parameter is clean (will be layouted equal)
	///or not (will be raidically different). Clean page means that pbreaks fields
	///will be the same, and cache value must be used.
	/// </summary>
	private bool isPageClean(int pageNo, PageBreaks pbreaks)
	{
		FirstDirtyPageNr fdirty = pbreaks.getFirstDirty();
		bool res;
		if (fdirty.isNone()) {
			res = true;
		} else if (fdirty.isNumber()) {
			int fdirpage = fdirty.asNumber();
			// Pages up to and including the first dirty page count as clean; e.g. first dirty 3
			// makes pages 1 to 3 clean and 4 onward dirty.
			res = (pageNo < (fdirpage + 1));
		} else {
			throw Err.err();
		}

		return res;
	}

	/// <summary>
	///returns position in cache, -1 if page not found.
	/// </summary>
	private int findPage(int pageNo, RSLinePtr ptr, int pagesCount, FirstDirtyPageNr firstDirty)
	{
		for (int j = 0; j < cache.size(); j++) {
			if (ptr.eq(cache.get(j).getKey())) {
				if ((pageNo == cache.get(j).getPageNo()) && (pagesCount == cache.get(j).getPagesCount())) {
					//found in cache
					return j;
				} else {
					// The key matches but the page number or page count differs. While a page is
					// dirty the stale entry is still returned as a hit; limitsDiffer then reports
					// no difference, so it is reused as is.
					if (firstDirty.isNumber()) {
						//if first dirty is not none, keep page in cache.
						return j;
					} else if (firstDirty.isNone()) {
						//if firstdirty is none, then we must remove entry;
						cache = cache.remove(j);
						return -1;
					} else {
						throw Err.errM(firstDirty);
					}
				}
			}
		}
		//not found in cache
		return -1;
	}

	/// <summary>
	///Internal class, not public, to be used. Simple helper factory.
	/// </summary>
	[JavaFlags(0x2A)]
	private class LayoutCacheFactory
	{
		public readonly int numPages;
		private readonly LayoutCache[] pageCache;

		public LayoutCacheFactory(int pageCount)
		{
			this.numPages = pageCount;
			if (pageCount < 0) {
				throw new java.lang.NegativeArraySizeException();
			}
			this.pageCache = new LayoutCache[pageCount];
		}

		public virtual LayoutCache getLayCache(int pageNo)
		{
			LayoutCache contrib = this.pageCache[pageNo];
			if (contrib == null) {
				contrib = LayoutCache.create();
				this.pageCache[pageNo] = contrib;
			} else {
				// A reused layout cache has its dirty state cleared before it is handed out again.
				contrib.clearDirty();
			}
			return contrib;
		}
	}
}

}
