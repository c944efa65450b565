/*
 * Holds an immutable pair of two ReportCmd values, both of which must be non-null. Instances come
 * only from create. setFirst and setSecond return a new pair with one side replaced and leave the
 * current one unchanged. Equality compares both sides through ReportCmd.eq. The hash combines both
 * sides' hash codes and is cached after the first call.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common; 
namespace elmevio.logic.intf.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class ReportCmdCombine : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash, and also the value stored when the mixed hash comes out as zero, so
        /// the cache never holds zero once computed.
        /// </summary>
        private const System.Int32 TYPE_HASH = 352953113;
        /// <summary>
        /// Cached hash code, where zero means not yet computed; only GetHashCode writes it after
        /// construction.
        /// </summary>
        private System.Int32 hash;
        private readonly elmevio.logic.intf.types.ReportCmd first;
        private readonly elmevio.logic.intf.types.ReportCmd second;

        /// <summary>
        /// Private, so every instance passes through create or a setter, and each of those checks
        /// its arguments for null before calling here.
        /// </summary>
        private ReportCmdCombine(elmevio.logic.intf.types.ReportCmd first, elmevio.logic.intf.types.ReportCmd second)
        {
            hash = 0;
            this.first = first;
            this.second = second;
        }

        public static elmevio.logic.intf.types.ReportCmdCombine create(elmevio.logic.intf.types.ReportCmd first, elmevio.logic.intf.types.ReportCmd second)
        {
            // Both sides are checked before construction, so GetHashCode can call GetHashCode on
            // first and second without its own null checks.
            schema.runtime.err.SchemaException.ensure(first != null);
            schema.runtime.err.SchemaException.ensure(second != null);
            elmevio.logic.intf.types.ReportCmdCombine o = new elmevio.logic.intf.types.ReportCmdCombine(first, second);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportCmd getFirst()
        {
            elmevio.logic.intf.types.ReportCmd v = this.first;
            return v;
        }

        public virtual elmevio.logic.intf.types.ReportCmd getSecond()
        {
            elmevio.logic.intf.types.ReportCmd v = this.second;
            return v;
        }

        /// <summary>
        /// Builds a fresh pair that keeps the current second, so this instance and its cached hash
        /// stay as they were; setSecond mirrors this for the other side.
        /// </summary>
        public virtual elmevio.logic.intf.types.ReportCmdCombine setFirst(elmevio.logic.intf.types.ReportCmd first)
        {
            schema.runtime.err.SchemaException.ensure(first != null);
            elmevio.logic.intf.types.ReportCmdCombine o = new elmevio.logic.intf.types.ReportCmdCombine(first, this.second);
            return o;
        }

        public virtual elmevio.logic.intf.types.ReportCmdCombine setSecond(elmevio.logic.intf.types.ReportCmd second)
        {
            schema.runtime.err.SchemaException.ensure(second != null);
            elmevio.logic.intf.types.ReportCmdCombine o = new elmevio.logic.intf.types.ReportCmdCombine(this.first, second);
            return o;
        }

        public override System.Boolean Equals(System.Object obj)
        {
            // An argument that is not a ReportCmdCombine, including null, gives false before eq is
            // reached.
            System.Boolean b = obj is elmevio.logic.intf.types.ReportCmdCombine && this.eq((elmevio.logic.intf.types.ReportCmdCombine)obj);
            return b;
        }

        public virtual System.Boolean eq(elmevio.logic.intf.types.ReportCmdCombine obj)
        {
            if (obj == null) { return false; }
            // The same reference short-circuits to true without comparing either side.
            if (this == obj) { return true; }
            System.Boolean b = elmevio.logic.intf.types.ReportCmdCombine.eqFirst(this, obj) && elmevio.logic.intf.types.ReportCmdCombine.eqSecond(this, obj);
            return b;
        }

        private static System.Boolean eqFirst(elmevio.logic.intf.types.ReportCmdCombine o1, elmevio.logic.intf.types.ReportCmdCombine o2)
        {
            elmevio.logic.intf.types.ReportCmd t1 = o1.getFirst();
            elmevio.logic.intf.types.ReportCmd t2 = o2.getFirst();
            // Two nulls match and a single null does not; otherwise ReportCmd.eq decides. Because
            // create and the setters reject null, pairs built here always reach the ReportCmd.eq
            // branch.
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        private static System.Boolean eqSecond(elmevio.logic.intf.types.ReportCmdCombine o1, elmevio.logic.intf.types.ReportCmdCombine o2)
        {
            elmevio.logic.intf.types.ReportCmd t1 = o1.getSecond();
            elmevio.logic.intf.types.ReportCmd t2 = o2.getSecond();
            System.Boolean b = t1 == null ? t2 == null : t2 != null && t1.eq(t2);
            return b;
        }

        public override System.String ToString()
        {
            // Produces text of the form {first=A, second=B}, where A and B are whatever the two
            // commands' string forms give.
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("first=");
            sb.append(this.getFirst());
            sb.append(", ");
            sb.append("second=");
            sb.append(this.getSecond());
            sb.append("}");
            System.String x = sb.ToString();
            return x;
        }

        public override System.Int32 GetHashCode()
        {
            // Computed lazily: each side's hash gets its own constant offset before being XORed
            // into the seed, so first and second do not enter the mix in the same way.
            if (hash == 0)
            {
                System.Int32 h = TYPE_HASH;
                h = h ^ (first.GetHashCode() + -1607852192);
                h = h ^ (second.GetHashCode() + 2064223684);
                // A zero result would read as "not computed" on the next call, so it is stored as
                // TYPE_HASH instead. Recomputing from the same readonly fields would give the same
                // value anyway.
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The returned copy comes from base.MemberwiseClone; it is shallow, so it shares the
            // same first and second references and carries the cached hash along.
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }
    }
}
