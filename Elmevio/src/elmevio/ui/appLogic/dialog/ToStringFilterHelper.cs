/*
 * Provides ToStringFilter implementations that turn objects into display strings: one for any
 * object, one that changes decimal points to commas, and one that adapts an existing Filter. In
 * each class, filter returns the same value as makeString, so both entry points give one result.
 */
using ocean.common;
using ocean.models;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using System;




namespace elmevio.ui.appLogic.dialog
{

    public class ToStringFilterHelper
    {
        /// <summary>
        /// Converts through ObjectImpl.toString and passes the string to Err.errN before returning
        /// it.
        /// </summary>
        private static String getString(Object o)
        {
            String r = ObjectImpl.toString(o);
            Err.errN(r);
            return r;
        }

        public static ToStringFilter getFromAny()
        {
            ToStringFilter r = new ToStringFilterHelper.AnyFilter();
            return r;
        }

        public static ToStringFilter getFromDouble() {
			ToStringFilter r = new ToStringFilterHelper.DoubleFilter();
			return r;
		}

        public static ToStringFilter getFilter(Filter filter) {
		    ToStringFilter r = new ToStringFilterHelper.WrappedFilter(filter);
			return r;
		}


        public class AnyFilter : ToStringFilter
        {
            public virtual String makeString(Object oOrNull)
            {
                // A null input becomes an empty string and never reaches getString.
                if (oOrNull == null)
                    return "";
                return ToStringFilterHelper.getString(oOrNull);
            }

            public virtual Object filter(Object o)
            {
                return makeString(o);
            }
        }


        public class DoubleFilter : ToStringFilter
        {
            public virtual String makeString(Object oOrNull)
            {
                if (oOrNull == null)
                    return "";
                // Replaces every '.' in the string, so "1234.5" becomes "1234,5"; a null input
                // gives an empty string.
                return ToStringFilterHelper.getString(oOrNull).Replace('.', ',');
            }

            public virtual Object filter(Object o)
            {
                return makeString(o);
            }
        }


        public class WrappedFilter : ToStringFilter
        {
            public readonly Filter wrapped;

            public WrappedFilter(Filter wrapped)
            {
                this.wrapped = wrapped;
            }

            /// <summary>
            /// The cast requires the wrapped filter to return a string or null; any other type
            /// throws InvalidCastException here, while filter passes the value on uncast.
            /// </summary>
            public virtual String makeString(Object o)
            {
                return (String)wrapped.filter(o);
            }

            public virtual Object filter(Object o)
            {
                return wrapped.filter(o);
            }
        }
	}

}
