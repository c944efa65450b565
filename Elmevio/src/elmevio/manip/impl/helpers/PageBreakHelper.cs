/*
 * Reads or shifts the character offset held by a paragraph-line element pointer for its text and
 * other kinds, keeping the kind, while an unknown kind throws inconsistentSchema.
 */
using elmevio.manip.impl.err;
using elmevio.reportschema;

namespace elmevio.manip.impl.helpers {
    public class PageBreakHelper {
        /// <summary>
        /// add may be negative, and the result is not range-checked.
        /// </summary>
        public static ParLineElemPtr addToCharPos(ParLineElemPtr elemPos, int add) {
            if (elemPos.isOther()) {
                return ParLineElemPtr.createOther(elemPos.asOther() + add);
            }
            else if (elemPos.isText()) {
                return ParLineElemPtr.createText(elemPos.asText() + add);
            }
            else { throw ManipErrors.inconsistentSchema(); }
        }
        public static int getCharPos(ParLineElemPtr elemPos) {
            if (elemPos.isOther()) {
                return elemPos.asOther();
            }
            else if (elemPos.isText()) {
                return elemPos.asText();
            }
            else { throw ManipErrors.inconsistentSchema(); }
        }
    }
}
