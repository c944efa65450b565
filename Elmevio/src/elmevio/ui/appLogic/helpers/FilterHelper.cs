/*
 * Supplies ocean.models.Filter objects that turn model values into strings, with null always
 * becoming the empty string.
 */
using ocean.models;
using java.lang;
using System;

namespace elmevio.ui.appLogic.helpers
{
    public class FilterHelper
    {
        public static ocean.models.Filter getToStringFilter()
        {
            return new ToStringFilter();
        }

        public static ocean.models.Filter getToDoubleStringFilter()
        {
            return new ToDoubleStringFilter();
        }

        public class ToStringFilter : ocean.models.Filter
        {
            public virtual object filter(object o)
            {
                if (o == null)
                {
                    return "";
                }
                return com.ms.vjsharp.lang.ObjectImpl.toString(o);
            }
        }

        public class ToDoubleStringFilter : ocean.models.Filter
        {
            public virtual object filter(object o)
            {
                if (o == null)
                {
                    return "";
                }
                // Every dot is replaced by a comma, so a value printing as 3.25 becomes 3,25; the
                // value is not parsed as a number first.
                return com.ms.vjsharp.lang.ObjectImpl.toString(o).Replace('.', ',');
            }
        }
    }
}
