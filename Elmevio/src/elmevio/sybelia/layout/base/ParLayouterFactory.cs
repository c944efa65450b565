/*
 * Hands out ParLayouter instances: the basic kind forwards each request straight to
 * ParTypesetter.tryLayout and keeps no state between calls, while the cached kind's behavior lives
 * entirely in CachedParLayouter.
 */
namespace elmevio.sybelia.layout.@base {
    using elmevio.sybelia.data.formating;
    using elmevio.sybelia.layout.typeset;
    using elmevio.sybelia.layout.types;
    using elmevio.sybelia.rdom.intf;
    using elmevio.reportschema;
    /// <summary>
    /// Creates paragraph layouters: a plain one that typesets on every call, or a cached one.
    /// </summary>
    public class ParLayouterFactory {
        /// <summary>
        /// Returns a new instance on every call.
        /// </summary>
        public static ParLayouter createSimple() {
            ParLayouter ret = new BasicParLayouter();
            return ret;
        }
        public class BasicParLayouter : ParLayouter {
            public virtual SingleParRgn tryLayout(RDOM.ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, LParLinePtr nextBreakOrNull, bool showHidden) {
                // All arguments pass through unchanged, so the result, including a null one, is
                // exactly what the typesetter returns.
                var res = typeset.ParTypesetter.tryLayout(node, dim, sel, ptr, nextBreakOrNull, showHidden);
                return res;
            }
        }
        /// <summary>
        /// Each call builds a separate instance.
        /// </summary>
        public static CachedParLayouter createCachedParLayouter() {
            CachedParLayouter ret = new CachedParLayouter();
            return ret;
        }
    }
}
