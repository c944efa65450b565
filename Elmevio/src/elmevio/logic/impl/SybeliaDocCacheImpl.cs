/*
 * Wraps a Sybelia document cache behind the logic layer's cache interface. The font metrics are
 * converted to Sybelia's form once, when the cache is built, and getPage passes every argument
 * straight to that cache and returns its page.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.sybelia.intf.types;
using elmevio.logic.intf;
using elmevio.logic.common;
using elmevio.reportschema;

namespace elmevio.logic.impl
{

[JavaInterfaces("1;elmevio/logic/intf/SybeliaDocCache;")]
public class SybeliaDocCacheImpl : SybeliaDocCache
{
	/// <summary>
	/// Built once in the constructor and reused for every page request.
	/// </summary>
	private readonly elmevio.sybelia.intf.SybeliaDocCache/*!*/ sybeliaCache;

	public SybeliaDocCacheImpl(FontMS/*!*/ fontms)
	{
		sybeliaCache = elmevio.sybelia.SybeliaFactory.createSybeliaDocCache(FontMSConverter.createSybeliaFontMS(fontms));
	}

	public virtual PageWithNextBreak/*!*/ getPage(ReportWithData rd, RSLinePtr/*!*/ ptr, int pageNo, int pagesCount, PageBreaks pbreaks, bool editHeaderFooter)
	{
		// No caching or checks are added here; null arguments reach the Sybelia cache as given.
		PageWithNextBreak/*!*/ result = sybeliaCache.getPage(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter);
		return result;
	}

	/*synthetic*/ [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(0x408004)]
	public virtual /*synthetic*/ object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

	/*synthetic*/ [JavaFlags(0x408001)]
	public override /*synthetic*/ string/*!*/ ToString()
	{
		return ObjectImpl.jloToString(this);
	}
}
}
