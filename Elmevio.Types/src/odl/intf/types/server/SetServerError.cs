/*
 * SetServerError is an immutable tagged union of the ways setting a server can fail, and an
 * integer variant from 0 to 4 selects the case. invalidServer, invalidXml and invalidResultSet
 * carry no data and are shared singletons. connErr wraps a ConnectionError and other wraps a
 * string, and both are built fresh with a non-null value. Callers test the case with the isX
 * methods and read a payload only through the matching asX method, which re-checks the variant
 * first. Equality and hashing use the variant plus the payload, and SetServerResult wraps this
 * type as its error case.
 */
#pragma warning disable 108,162,279
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.server;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.odl.intf.types.server
{
    /// <summary>
    /// <p>SetServerError description:
    /// <pre>
    /// type setServerError (
    ///   invalidServer                 | // invalid server
    ///   connErr         (value: connectionError) | // error registering database
    ///   invalidXml | // xml format incorrect or unsupported
    ///   invalidResultSet                | // invalid ResultSet object
    ///   other           (value: string) // other error
    /// );
    /// </pre>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class SetServerError : ImmObject
    {
        /// <summary>
        /// Fixed constant for GetHashCode. It is mixed into the hash of every variant without a
        /// payload and also replaces a computed result of zero.
        /// </summary>
        private const int TYPE_HASH = 98323171;

        /// <summary>
        /// Lazily cached hash, where 0 means not yet computed. Because the shared singletons live
        /// for the whole program, each of them computes its hash only once.
        /// </summary>
        private int hash = 0;
        /// <summary>
        /// The variants without data are created once, so every createInvalidServer,
        /// createInvalidXml or createInvalidResultSet call returns the same reference. Their
        /// numbers 0, 2 and 3 leave gaps for the two variants that carry data.
        /// </summary>
        private static readonly SetServerError CONST_INVALIDSERVER = new SetServerError(0);
        private static readonly SetServerError CONST_INVALIDXML = new SetServerError(2);
        private static readonly SetServerError CONST_INVALIDRESULTSET = new SetServerError(3);
        private readonly int variant;
        private readonly object value;

        /// <summary>
        /// Used only for the payload-free singletons, so value stays null for variants 0, 2 and 3.
        /// </summary>
        private SetServerError(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// The payload constructor refuses null, so variants 1 and 4 always hold a value and the
        /// null branches in eq and GetHashCode only arise for the singletons.
        /// </summary>
        private SetServerError(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns><c>invalidServer</c> variant of <c>setServerError</c></returns>
        public static SetServerError createInvalidServer()
        {
            return CONST_INVALIDSERVER;
        }

        /// <returns>New <c>connErr</c> variant of <c>setServerError</c></returns>
        public static SetServerError createConnErr(ConnectionError value)
        {
            // Unlike the singleton factories, each call allocates a new instance. Two connErr
            // errors are therefore equal by value through eq, not by reference.
            return new SetServerError(1, value);
        }

        /// <returns><c>invalidXml</c> variant of <c>setServerError</c></returns>
        public static SetServerError createInvalidXml()
        {
            return CONST_INVALIDXML;
        }

        /// <returns><c>invalidResultSet</c> variant of <c>setServerError</c></returns>
        public static SetServerError createInvalidResultSet()
        {
            return CONST_INVALIDRESULTSET;
        }

        /// <returns>New <c>other</c> variant of <c>setServerError</c></returns>
        public static SetServerError createOther(string value)
        {
            // Variant 4 stores the message string directly as value. For this reason GetHashCode
            // has a string-specific path and asOther can cast back to string.
            return new SetServerError(4, value);
        }

        public virtual bool isInvalidServer()
        {
            return variant == 0;
        }

        public virtual bool isConnErr()
        {
            return variant == 1;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isConnErr()</code> is false</exception>
        public virtual ConnectionError asConnErr()
        {
            // The variant is checked before the cast, so calling this method on any other case
            // fails the check instead of giving a bad cast or a null.
            SchemaException.ensure(isConnErr());
            return (ConnectionError) value;
        }

        public virtual bool isInvalidXml()
        {
            return variant == 2;
        }

        public virtual bool isInvalidResultSet()
        {
            return variant == 3;
        }

        public virtual bool isOther()
        {
            return variant == 4;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isOther()</code> is false</exception>
        public virtual string asOther()
        {
            SchemaException.ensure(isOther());
            return (string) value;
        }

        /// <summary>Runs callback procedure corresponding to current variant of this value</summary>
        public virtual void match()
        {
            // The branches cover variants 0 to 4 in the same order as the isX methods, and their
            // bodies are empty. For a valid instance the call only confirms that the variant is
            // one of the five.
            if (isInvalidServer()) {
            }
            else if (isConnErr()) {
            }
            else if (isInvalidXml()) {
            }
            else if (isInvalidResultSet()) {
            }
            else if (isOther()) {
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        /// <summary>Like <code>match()</code> but also unpacks variant value and passes it as callback argument to specific callback procedure</summary>
        public virtual void matchUnpack()
        {
            if (isInvalidServer()) {

            }
            else if (isConnErr()) {
                // asConnErr re-checks the variant and returns the payload, which is not kept here.
                // Only variants 1 and 4 have anything to unpack.
                asConnErr();
            }
            else if (isInvalidXml()) {

            }
            else if (isInvalidResultSet()) {

            }
            else if (isOther()) {
                asOther();
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        public override string ToString()
        {
            // Gives the bare variant name for payload-free cases and name(payload) otherwise, for
            // example connErr(...) using the ConnectionError's own ToString, or other(message).
            return isInvalidServer() ? "invalidServer" :
                isConnErr() ? "connErr(" + asConnErr() + ")" :
                    isInvalidXml() ? "invalidXml" :
                        isInvalidResultSet() ? "invalidResultSet" :
                            isOther() ? "other(" + asOther() + ")" : throw SchemaException.err();
        }

        public virtual bool eq(SetServerError obj)
        {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // Requires the same variant number, and then either both payloads null or Equals on
            // them. For example, two createOther("x") results are equal although they are separate
            // instances.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is SetServerError && eq((SetServerError) obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                // Seeds from the variant number: 0 gives 1601, 1 gives 1523, 2 gives 1447, 3 gives
                // 1373 and 4 gives 1301, so each case starts from a different value.
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object obj = value;
                    // A string payload (variant 4) is hashed with StringImpl.hashCode. A
                    // ConnectionError payload uses its own GetHashCode.
                    h ^= (!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string) obj);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 would be recomputed on every call, so TYPE_HASH is stored instead.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] [com.ms.vjsharp.cor.JavaFlags(4227076)] public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called before base.MemberwiseClone makes a shallow copy. The
            // copy shares the payload and keeps the variant and the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
