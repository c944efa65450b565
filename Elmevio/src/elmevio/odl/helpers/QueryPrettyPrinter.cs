/*
 * Turns a query or a for-expression into text by building a new ODL instance through ODLFactory
 * for each call and using its printer.
 */
using elmevio.odl.intf;
using elmevio.odl.intf.types.query;

namespace elmevio.odl.helpers {

    public class QueryPrettyPrinter {

        public static string print(RSQuery query) {
            string s = ODLFactory.create().print(query);
            return s;
        }

        public static string print(ForExpr fexpr) {
            string s = ODLFactory.create().print(fexpr);
            return s;
        }
    }
}
