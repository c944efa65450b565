/*
 * Wraps a logic-layer page cache so it can be passed to code that expects the sybelia-layer cache
 * interface. The factory builds a new adapter on each call. The adapter sends every getPage
 * request straight to the wrapped cache and returns its result unchanged.
 */
namespace elmevio.logic.common;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using elmevio.reportschema;

/// <summary>
/// Static factory that exposes a logic-layer page cache through the sybelia-layer SybeliaDocCache
/// interface.
/// </summary>
public class SybeliaDocCacheConverter
{
	public static SybeliaDocCache createSybeliaDocCache(elmevio.logic.intf.SybeliaDocCache logicCache)
	{
		SybeliaDocCache sybeliaDocCache = new SybeliaDocCacheAdapter(logicCache);
		return sybeliaDocCache;
	}

	[JavaFlags(4227073)]
	public override System.String ToString()
	{
		System.String result =ObjectImpl.
		jloToString(this);
		return result;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.
		clone(this);
		System.Object result =base.
		MemberwiseClone();
		return result;
	}

	[InnerAttribute]
	[JavaFlags(32)]
	[JavaInterfaces("1;elmevio/sybelia/intf/SybeliaDocCache;")]
	public class SybeliaDocCacheAdapter : SybeliaDocCache
	{
		/// <summary>
		/// Holds the same reference as logicCache; getPage reads through this field.
		/// </summary>
		private readonly elmevio.logic.intf.SybeliaDocCache cache;

		[JavaFlags(16)]
		public readonly elmevio.logic.intf.SybeliaDocCache logicCache;

		/// <summary>
		/// Adds no caching or checks: all six arguments go to the logic cache exactly as given.
		/// </summary>
		public virtual PageWithNextBreak getPage(ReportWithData rd, RSLinePtr ptr, int pageNo, int pagesCount, PageBreaks pbreaks, bool editHeaderFooter)
		{
			PageWithNextBreak pageWithData = cache.getPage(rd, ptr, pageNo, pagesCount, pbreaks, editHeaderFooter);
			return pageWithData;
		}

		/// <summary>
		/// The source is not checked for null; a null source only fails later, when getPage calls
		/// through it.
		/// </summary>
		public SybeliaDocCacheAdapter(elmevio.logic.intf.SybeliaDocCache source)
		{
			logicCache = source;
			cache = logicCache;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.
			clone(this);
			System.Object result =base.
			MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String result =ObjectImpl.
			jloToString(this);
			return result;
		}
	}
}
