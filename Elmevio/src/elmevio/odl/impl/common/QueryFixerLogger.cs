/*
 * Forwards fixer messages to a QueryFixerLog while keeping a stack of error locations. It also
 * remembers the first ordinary message and the first core message, each with the location that was
 * on top when it was added. Callers must push a location before adding any message, because adding
 * reads the top of the stack.
 */
namespace elmevio.odl.impl.common {
    public class QueryFixerLogger {
        private readonly elmevio.odl.intf.QueryFixerLog log;
        private elmevio.odl.intf.types.fixer.FixerErrorInfo lastOrNull;
        private elmevio.odl.intf.types.fixer.FixerErrorInfo coreOrNull;
        private elmevio.odl.intf.types.fixer.FixerErrorLocations locs;
        public QueryFixerLogger(elmevio.odl.intf.QueryFixerLog log) {
            this.log = log;
            locs = elmevio.odl.intf.types.fixer.FixerErrorLocations.EMPTY;
        }
        public virtual void addMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
            this.log.addMsg(msg);
            elmevio.odl.intf.types.fixer.FixerErrorLocation location = peekLocation();
            // Only the first message since the last tryGetLastMsg is kept here; later ones reach
            // only the log.
            lastOrNull = lastOrNull != null ? lastOrNull : elmevio.odl.intf.types.fixer.FixerErrorInfo.create(msg, location);
        }
        public virtual void addCoreMsg(elmevio.odl.intf.types.fixer.QueryFixerMsg msg) {
            this.log.addMsg(msg);
            elmevio.odl.intf.types.fixer.FixerErrorLocation location = peekLocation();
            // Nothing clears coreOrNull, so once it is set it wins every later tryGetLastMsg.
            coreOrNull = coreOrNull != null ? coreOrNull : elmevio.odl.intf.types.fixer.FixerErrorInfo.create(msg, location);
        }
        public virtual elmevio.odl.intf.types.fixer.FixerErrorInfo tryGetLastMsg() {
            elmevio.odl.intf.types.fixer.FixerErrorInfo last = lastOrNull;
            elmevio.odl.intf.types.fixer.FixerErrorInfo core = coreOrNull;
            lastOrNull = null;
            // Only the ordinary message is reset, so the next ordinary message can be captured
            // again.
            elmevio.odl.intf.types.fixer.FixerErrorInfo result = core != null ? core : last;
            return result;
        }
        public virtual void pushLocation(elmevio.odl.intf.types.fixer.FixerErrorLocation loc) {
            // Index 0 is the top of the stack: push inserts at the front and pop removes from the
            // front.
            locs = locs.insert(0, loc);
        }
        public virtual void popLocation() {
            ocean.common.Err.ensure(locs.size() > 0);
            locs = locs.remove(0);
        }
        private elmevio.odl.intf.types.fixer.FixerErrorLocation peekLocation() {
            ocean.common.Err.ensure(locs.size() > 0);
            elmevio.odl.intf.types.fixer.FixerErrorLocation location = locs.get(0);
            return location;
        }
    }
}
