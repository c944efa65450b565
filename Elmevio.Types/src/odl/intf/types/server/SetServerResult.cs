/*
 * SetServerResult is an immutable two-case result of a set-server operation. ok carries nothing
 * and is a single shared instance, and error wraps a non-null SetServerError built fresh on each
 * call. Callers branch with isOk and isError and get the failure through asError, which re-checks
 * the variant. Equality and hashing use the variant number plus the wrapped error, so they depend
 * on SetServerError's own Equals and GetHashCode.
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
    /// <p>SetServerResult description:
    /// <pre>
    /// type setServerResult (
    ///   ok                 | // server set
    ///   error (value: setServerError) // error setting server
    /// );
    /// </pre>
    /// </summary>
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")] public class SetServerResult : ImmObject
    {
        /// <summary>
        /// Fixed constant that is mixed into the hash of ok and replaces a computed hash of zero.
        /// </summary>
        private const int TYPE_HASH = -886740318;

        private int hash = 0;
        /// <summary>
        /// Every createOk call returns this one reference, so two ok results are equal both by
        /// reference and by eq.
        /// </summary>
        private static readonly SetServerResult CONST_OK = new SetServerResult(0);
        private readonly int variant;
        private readonly object value;

        private SetServerResult(int variant)
        {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// Only createError calls this constructor, and the null check means an error result always
        /// has a SetServerError to return.
        /// </summary>
        private SetServerResult(int variant, object value)
        {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        /// <returns><c>ok</c> variant of <c>setServerResult</c></returns>
        public static SetServerResult createOk()
        {
            return CONST_OK;
        }

        /// <returns>New <c>error</c> variant of <c>setServerResult</c></returns>
        public static SetServerResult createError(SetServerError value)
        {
            // Allocates a new result each time. Two results wrapping equal SetServerError values
            // compare equal through eq even when they are different references.
            return new SetServerResult(1, value);
        }

        public virtual bool isOk()
        {
            return variant == 0;
        }

        public virtual bool isError()
        {
            return variant == 1;
        }

        /// <returns>Value of field <code>value</code></returns>
        /// <exception cref="SchemaException"><code>isError()</code> is false</exception>
        public virtual SetServerError asError()
        {
            // Calling this on ok fails the variant check instead of returning the null stored for
            // that case.
            SchemaException.ensure(isError());
            return (SetServerError) value;
        }

        /// <summary>Runs callback procedure corresponding to current variant of this value</summary>
        public virtual void match()
        {
            // Both branch bodies are empty, so for either valid variant the call returns after
            // confirming the variant is 0 or 1.
            if (isOk()) {
            }
            else if (isError()) {
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        /// <summary>Like <code>match()</code> but also unpacks variant value and passes it as callback argument to specific callback procedure</summary>
        public virtual void matchUnpack()
        {
            if (isOk()) {

            }
            else if (isError()) {
                // The unpacked SetServerError is discarded here. The ok case has no payload to
                // unpack.
                asError();
            }
            else {
                throw Err.errM(this);
            } // never happens; for internal use only
        }

        public override string ToString()
        {
            // Gives "ok", or error(...) with the wrapped error's ToString, for example
            // error(invalidXml) or error(other(message)).
            return isOk() ? "ok" :
                isError() ? "error(" + asError() + ")" : throw SchemaException.err();
        }

        public virtual bool eq(SetServerResult obj)
        {
            if (obj == null) {
                return false;
            }
            if (this == obj) {
                return true;
            }
            // For error results this calls SetServerError.Equals on the payloads, which compares
            // their variant and payload in turn. For ok both payloads are null, so matching
            // variants are enough.
            if (variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value))) {
                return true;
            }
            return false;
        }

        public override bool Equals(object obj)
        {
            return obj is SetServerResult && eq((SetServerResult) obj);
        }

        public override int GetHashCode()
        {
            if (hash == 0) {
                // Seeds from the variant number, so ok starts at 1601 and error at 1523 (1 × (1 −
                // 79) + 1601).
                int h = variant * (variant - 79) + 1601;
                if (value != null) {
                    object obj = value;
                    // An error's payload is never a string, so it always takes
                    // SetServerError.GetHashCode. The ok case instead XORs TYPE_HASH in the branch
                    // below.
                    h ^= (!(obj is string)) ? obj.GetHashCode() : StringImpl.hashCode((string) obj);
                }
                else {
                    h ^= TYPE_HASH;
                }
                // A result of 0 is replaced by TYPE_HASH so that the cache check works on later
                // calls.
                hash = (h != 0) ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")] [com.ms.vjsharp.cor.JavaFlags(4227076)] public virtual object MemberwiseClone()
        {
            // ObjectImpl.clone is called before base.MemberwiseClone makes a shallow copy. The
            // copy shares the wrapped error and carries the cached hash.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
