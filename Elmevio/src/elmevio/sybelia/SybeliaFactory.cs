/*
 * Static methods that hide the implementation classes behind the geometry, caret and
 * document-cache types, returning a newly built object on every call.
 */
using elmevio.sybelia.intf;

using elmevio.sybelia.impl;


using zalvoza.ocean.util;

using elmevio.sybelia.ldom.intf;

using elmevio.sybelia.fontms;

using elmevio.sybelia.intf.types;
using com.ms.vjsharp.util;

namespace elmevio.sybelia {
	/// <summary>
	/// Central creation point for geometry services, hiding the implementation classes.
	/// </summary>
	public class SybeliaFactory {
		
		public static Sybelia create(FontMS fm, SybeliaDocCache cache) {
			// The font source and the cache are passed through as given; a cache created by
			// createSybeliaDocCache can be supplied here.
			return new SybeliaImpl(fm, cache);
		}
		
		public static CaretUtils createCaretUtils() {
			return new CaretUtilsImpl();
		}
		
		public static SybeliaDocCache createSybeliaDocCache(FontMS fm) {
			return new SybeliaDocCacheImpl(fm);
		}
	}
}
