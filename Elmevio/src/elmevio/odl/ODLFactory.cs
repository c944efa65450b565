/*
 * Static factory that hides the concrete ODL implementation classes behind their interfaces, so
 * callers depend only on the intf types. Each method builds a new instance on every call and keeps
 * nothing, so two calls never share state. The environment utilities, trusted environment
 * utilities and query fixer are bound at construction to the schema passed in. The query fixer
 * also takes privileges, a hierarchy-support flag and a log, all passed straight to its
 * constructor.
 */
using elmevio.odl.impl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.odl {
    public class ODLFactory {

        public static ODLIntf create() {
            ODLIntf i = new ODLImpl();
            return i;
        }

        public static EnvUtilsIntf createEnvUtils(ERSchema er) {
            EnvUtilsIntf i = new EnvUtilsImpl(er);
            return i;
        }

        public static EnvHelpersIntf createEnvHelpers() {
            EnvHelpersIntf i = new EnvHelpersImpl();
            return i;
        }

        public static TrustedEnvUtilsIntf createTrustedEnvUtils(ERSchema er) {
            TrustedEnvUtilsIntf i = new TrustedEnvUtilsImpl(er);
            return i;
        }

        public static TypeEvalIntf createTypeEval() {
            TypeEvalIntf i = new TypeEvalImpl();
            return i;
        }

        public static EnvStackRefChangerIntf createEnvStackRefChanger() {
            EnvStackRefChangerIntf changer =
                new EnvStackRefChangerImpl();
            return changer;
        }

        public static ODLValidatorIntf createValidator() {
            ODLValidatorIntf v = new ODLValidatorImpl();
            return v;
        }

        /// <summary>
        /// Builds a query fixer over the schema with primary-key information; every argument goes
        /// unchanged to the QueryFixer constructor.
        /// </summary>
        public static QueryFixerIntf createQueryFixer(
                ERSchemaWithPKInfo er,
                SchemaPrivileges privilegesOrNull,
                bool hierarchySupport, QueryFixerLog log) {
            QueryFixerIntf f = new QueryFixer(er, privilegesOrNull,
                hierarchySupport, log);
            return f;
        }
    }
}
