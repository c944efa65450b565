/*
 * Implements the LnxLib interface as an instance class with no fields, whose operations take
 * signed byte arrays, strings, numbers and flags and return byte arrays, strings, a double or a
 * long. None of those operations computes anything. Each body ignores its arguments and throws
 * UnsatisfiedLinkError, so a caller holding an LnxLibServer through LnxLib gets that error from
 * every lnx call, whatever the input. Only ToString and MemberwiseClone complete normally, and
 * both route through the ObjectImpl helper. Because nothing is stored, instances share no state
 * and calls need no particular order.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.lang;

namespace oracle.sql
{
    /// <summary>
    /// The JavaInterfaces attribute records the interface in Java form alongside the C# base list,
    /// and both name LnxLib, so a change to one should be matched in the other.
    /// </summary>
    [JavaFlags(32), JavaInterfaces("1;oracle/sql/LnxLib;")]
    public class LnxLibServer : LnxLib
    {
        /// <summary>
        /// The constructor sets nothing, since the class has no fields, so any instance behaves
        /// exactly like any other.
        /// </summary>
        [JavaFlags(0)]
        public LnxLibServer()
        {
        }

        [JavaFlags(0x408000)]
        public override string ToString()
        {
            // Delegates to ObjectImpl.jloToString instead of object.ToString, so the text comes
            // from that helper rather than from the .NET default.
            return ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408004)]
        public virtual object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded. Because it runs first, any exception it
            // throws, such as the CloneNotSupportedException the attribute declares, propagates
            // before a copy is made.
            ObjectImpl.clone(this);
            // object.MemberwiseClone makes a shallow copy, and with no fields here the copy is
            // simply a new LnxLibServer instance.
            return base.MemberwiseClone();
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxabs(sbyte[] param0)
        {
            // The parameter is never read, so a null, empty or well-formed array all end the same
            // way: UnsatisfiedLinkError is thrown, not the SQLException the attribute declares.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxacos(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxadd(sbyte[] param0, sbyte[] param1)
        {
            // Neither array is inspected, so differing lengths or a null in either position never
            // changes the outcome.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxasin(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxatan(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxatan2(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxbex(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxceil(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxcos(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxcpn(string param0, bool param1, int param2, bool param3, int param4, string param5)
        {
            // The strings, flags and integers passed here are all ignored, and no validation
            // happens before the throw, so a null string is not reported separately.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxcsh(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxdec(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxdiv(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxexp(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxfcn(string param0, string param1, string param2)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxflo(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxfpr(sbyte[] param0, int param1)
        {
            // The int argument is not range-checked, so negative, zero and very large values all
            // reach the same throw.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxinc(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxln(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxlog(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257)]
        public virtual sbyte[] lnxmin(long param0)
        {
            // This method, lnxnur and the float overload of lnxren are the only ones here without
            // a JavaThrownExceptions attribute, yet at runtime they throw the same error as the
            // rest.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxmod(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxmul(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxneg(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual string lnxnfn(sbyte[] param0, string param1, string param2)
        {
            // The throw happens before any value could be produced, so callers never receive a
            // string, not even null, from this method.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual string lnxnuc(sbyte[] param0, int param1, string param2)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257)]
        public virtual double lnxnur(sbyte[] param0)
        {
            // Callers cannot receive a double such as 0 or NaN from this method, because control
            // leaves only through the exception.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxpow(sbyte[] param0, int param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxren(double param0)
        {
            // The overload is chosen by argument type: lnxren(2.5) binds here, while lnxren(2.5f)
            // or lnxren(5) binds to the float version below, because C# prefers the int-to-float
            // conversion over int-to-double. Both overloads throw.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257)]
        public virtual sbyte[] lnxren(float param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxrou(sbyte[] param0, int param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxsca(sbyte[] param0, int param1, int param2, bool[] param3)
        {
            // Because the method throws before touching anything, the bool array the caller passes
            // is never written, and its elements keep their prior values after the exception.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxshift(sbyte[] param0, int param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxsin(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxsnh(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual long lnxsni(sbyte[] param0)
        {
            // The long result is never produced, so code that reads it has to handle the thrown
            // error instead.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxsqr(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxsub(sbyte[] param0, sbyte[] param1)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaFlags(257), JavaThrownExceptions("1;java/sql/SQLException;")]
        public virtual sbyte[] lnxtan(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxtnh(sbyte[] param0)
        {
            throw new UnsatisfiedLinkError(" native method should be Static");
        }

        [JavaThrownExceptions("1;java/sql/SQLException;"), JavaFlags(257)]
        public virtual sbyte[] lnxtru(sbyte[] param0, int param1)
        {
            // As in every operation above, the int is ignored, and nothing in this class catches
            // the error, so it reaches the caller unchanged.
            throw new UnsatisfiedLinkError(" native method should be Static");
        }
    }
}
