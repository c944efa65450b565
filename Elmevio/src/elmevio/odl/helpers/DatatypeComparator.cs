/*
 * Static entry point for data-type matching that forwards both checks to one type evaluator,
 * created through ODLFactory when the class is initialised and then shared by all calls.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.helpers {

    public class DatatypeComparator {

        /// <summary>
        /// Created once and reused, so each comparison goes through the same evaluator instead of
        /// building one per call.
        /// </summary>
        private static readonly TypeEvalIntf typeEval =
            ODLFactory.createTypeEval();

        public static bool isMatchingType(DataType type1, DataType type2) {
            bool b = typeEval.isMatchingType(type1, type2);
            return b;
        }

        public static bool isMatchingParamType(
                ParamDataType type1, ParamDataType type2) {
            bool b = typeEval.isMatchingParamType(type1, type2);
            return b;
        }
    }
}
