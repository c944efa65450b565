/*
 * Holds one cached element layouter from ElemLayouterFactory.createCached(), returns it from
 * getLayouter and passes clearDirty calls on to it. create is the only code here that calls the
 * private constructor.
 */
using elmevio.sybelia.layout.@base;

namespace elmevio.sybelia.layout {
	public class LayoutCache {
		private readonly CachedElemLayouter cachedLayouter;

		private LayoutCache(CachedElemLayouter cachedLayouter) {
			this.cachedLayouter = cachedLayouter;
		}

		public virtual ElemLayouter getLayouter() {
			ElemLayouter res = cachedLayouter;
			return res;
		}

		public virtual void clearDirty() {
			cachedLayouter.clearDirty();
		}

		public static LayoutCache create() {
			LayoutCache res = new LayoutCache(ElemLayouterFactory.createCached());
			return res;
		}
	}
}
