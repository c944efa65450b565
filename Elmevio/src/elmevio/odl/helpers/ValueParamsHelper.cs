/*
 * Fills in query arguments for declared value parameters. Each parameter name with no argument of
 * that name gets an argument with an empty value, and arguments already given stay as they are.
 */
using elmevio.odl.intf.types.query;
using java.lang;

namespace elmevio.odl.helpers {

    public class ValueParamsHelper {

        /// <summary>
        /// Example: for parameters a and b and arguments [a=1], the result is [a=1, b=empty]; null
        /// entries in the parameter map are skipped.
        /// </summary>
        public static RSQueryArgs setDefaultArgs(
                RSQueryArgs args, RSQueryValueParams @params) {
            foreach (var e in @params.getAll()) {
                if (e != null) {
                    string key = e.key;
                    if (!existsVArg(args, key)) {
                        RSQueryArg arg =
                            RSQueryArgHelper.createArgWithEmptyValue(key);
                        // add returns the extended list, so args is reassigned; without this the
                        // new argument would be dropped.
                        args = args.add(arg);
                    }
                }
            }
            return args;
        }

        /// <summary>
        /// Linear scan matching argument names exactly with string.Equals, which is ordinal and
        /// case-sensitive.
        /// </summary>
        private static bool existsVArg(RSQueryArgs args, string key) {
            for (int i = 0; i < args.size(); i++) {
                RSQueryArg a = args.get(i);
                string can = RSQueryArgHelper.getArgName(a);
                if (string.Equals(can, key)) {
                    return true;
                }
            }
            return false;
        }
    }
}
