/*
 * Converts between a nullable boxed boolean, a plain bool and the three-state BoolOption, where a
 * null boxed value maps to the none option.
 */
using elmevio.ui.framework.types;

namespace elmevio.ui.appLogic.helpers
{
    public class BoolOptionHelper
    {

        public static BoolOption getOption(java.lang.Boolean @bool)
        {
            if (@bool == null)
                return BoolOption.createNone();
            if (@bool.booleanValue())
                return BoolOption.createTrue();
            else
                return BoolOption.createFalse();
        }

        public static BoolOption getOption(bool @bool)
        {
            if (@bool)
                return BoolOption.createTrue();
            else
                return BoolOption.createFalse();
        }

        public static java.lang.Boolean negate(java.lang.Boolean @bool)
        {
            // A missing value is treated as false, so negating null gives TRUE, the same as
            // negating FALSE.
            if (@bool == null)
                return java.lang.Boolean.TRUE;
            if (@bool.booleanValue())
                return java.lang.Boolean.FALSE;
            else
                return java.lang.Boolean.TRUE;
        }

        public static java.lang.Boolean asBoolean(bool @bool)
        {
            // Returns the shared TRUE and FALSE constants rather than creating new boxed values.
            return @bool ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE;
        }

        public BoolOptionHelper()
        {
        }
    }
}
