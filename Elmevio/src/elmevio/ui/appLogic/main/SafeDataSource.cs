/*
 * Wraps another ODDLDataSource and forwards each call to it, turning a failure of the wrapped
 * source into that member's usual "no result" answer instead of an exception. The try members and
 * tryFetchData give null, setServer gives an error result carrying the exception's message, the
 * four argument-value members give an error option, reloadData gives false, and close swallows the
 * failure. getServer and hierarchySupport are not wrapped, so their exceptions reach the caller.
 * Which exceptions count as source failures is decided in one place, isSourceFailure, used as the
 * filter of every catch clause.
 */
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.misc;
using elmevio.odl.intf.types.server;
using elmevio.odl.intf.types.parameters;

namespace elmevio.ui.appLogic.main {
    [com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/odl/intf/ODDLDataSource;")]
    public class SafeDataSource : elmevio.odl.intf.ODDLDataSource {
        /// <summary>
        /// The wrapped source, set once in the constructor; every member delegates to it and adds
        /// only the failure handling.
        /// </summary>
        private readonly elmevio.odl.intf.ODDLDataSource @base;

        public SafeDataSource(elmevio.odl.intf.ODDLDataSource @base) {
            this.@base = @base;
        }

        /// <summary>
        /// The result and any exception come directly from the wrapped source.
        /// </summary>
        public virtual Server getServer() {
            Server server = this.@base.getServer();
            return server;
        }

        /// <summary>
        /// A failure of the wrapped source (a lost connection, an unreadable file) is no fault of
        /// this program: it is turned into the "no result" answer of each member. Faults of the
        /// program itself (OceanError) still pass.
        /// </summary>
        private static bool isSourceFailure(System.Exception e) {
            // Used in a catch filter: when this returns false, because the exception is not a
            // java.lang.Exception or is an OceanError, the catch clause does not run and the
            // exception leaves the member unchanged.
            bool r = e is java.lang.Exception && !(e is ocean.common.OceanError);
            return r;
        }

        /// <summary>
        /// Null here means either that the wrapped source gave null or that it failed; the caller
        /// cannot tell the two apart.
        /// </summary>
        public virtual ODDLSchema tryRetrieveODDL() {
            ODDLSchema r;
            try {
                r = this.@base.tryRetrieveODDL();
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = null;
            }
            return r;
        }

        public virtual SetServerResult setServer(Server server) {
            SetServerResult r;
            try {
                r = this.@base.setServer(server);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                // A null Message falls back to the simple type name, so the error always carries
                // some text. For example, an exception of a class named IOException with no
                // message gives "IOException".
                string msg = e.Message == null ? e.GetType().Name : e.Message;
                // Failure is reported inside the result as an "other" error, so the caller sees
                // the same result type as for an error the source reports itself.
                r = SetServerResult.createError(SetServerError.createOther(msg));
            }
            return r;
        }

        public virtual LimitedTreeData tryFetchData(ODDLSchema schema, RSQuery query, RSQueryArgs args, DataLimit limit) {
            LimitedTreeData r;
            try {
                r = this.@base.tryFetchData(schema, query, args, limit);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                // As with the schema, null stands both for no data and for a failed fetch.
                r = null;
            }
            return r;
        }

        public virtual OddlParameterArrayOption getFirstArgValue(string entity, ODDLSchema oddl) {
            OddlParameterArrayOption r;
            try {
                r = this.@base.getFirstArgValue(entity, oddl);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                // Each of the four argument-value members maps a failure to an error option rather
                // than null, so callers always get an option object to inspect.
                r = OddlParameterArrayOption.createError();
            }
            return r;
        }

        public virtual OddlParameterArrayOption getPreviousArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl) {
            OddlParameterArrayOption r;
            try {
                r = this.@base.getPreviousArgValue(currVal, entity, oddl);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = OddlParameterArrayOption.createError();
            }
            return r;
        }

        public virtual OddlParameterArrayOption getNextArgValue(OddlParameterArray currVal, string entity, ODDLSchema oddl) {
            OddlParameterArrayOption r;
            try {
                r = this.@base.getNextArgValue(currVal, entity, oddl);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = OddlParameterArrayOption.createError();
            }
            return r;
        }

        public virtual OddlParameterArrayOption getLastArgValue(string entity, ODDLSchema oddl) {
            OddlParameterArrayOption r;
            try {
                r = this.@base.getLastArgValue(entity, oddl);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = OddlParameterArrayOption.createError();
            }
            return r;
        }

        public virtual SPResultDef tryRetrieveProcRetType(ODDLSchema schema, UserProcCall proc) {
            SPResultDef r;
            try {
                r = this.@base.tryRetrieveProcRetType(schema, proc);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = null;
            }
            return r;
        }

        public virtual QueryMetaRes tryRetrieveQueryMetadata(ODDLSchema schema, string query) {
            QueryMetaRes r;
            try {
                r = this.@base.tryRetrieveQueryMetadata(schema, query);
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                r = null;
            }
            return r;
        }

        /// <summary>
        /// Not wrapped: an exception here reaches the caller, as in getServer.
        /// </summary>
        public virtual bool hierarchySupport() {
            bool r = this.@base.hierarchySupport();
            return r;
        }

        public virtual bool reloadData() {
            bool r;
            try {
                r = this.@base.reloadData();
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
                // A failure reads the same as the wrapped source answering false.
                r = false;
            }
            return r;
        }

        public virtual void close() {
            try {
                // A failure while closing is dropped without being reported, so closing never
                // throws a source failure.
                this.@base.close();
            }
            catch (System.Exception e) when (isSourceFailure(e)) {
            }
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(
                this);
            object
                x1 =
                    base.MemberwiseClone();
            return x1;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227073)]
        public override string ToString() {
            string
                jloToString =
                    com.ms.vjsharp.lang.ObjectImpl.jloToString(
                        this);
            return jloToString;
        }
    }
}
