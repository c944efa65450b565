/*
 * Holds one aggregation extension of a planner Core as an immutable value of six required fields,
 * which create and the setters check for null before building. A change never edits an instance;
 * each setter copies the other fields into a fresh object with an empty hash cache. eq compares
 * the fields in order through each field type's own eq, and GetHashCode folds the fields' hashes
 * into one cached int. Because the nested Core takes part in both, equality and hashing here also
 * cover every part of that Core. CoreAggrExts keeps these objects in its list and returns them
 * from get.
 */
namespace elmevio.odl_sql.engine.planner.types
{
    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;

    /// <summary>
    /// <para>NOT-NULL CoreAggrExt</para>
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class CoreAggrExt : ImmObject
    {
        /// <summary>
        /// Seed for the cached hash. It is also the value stored when the mixed hash comes out as
        /// zero.
        /// </summary>
        private const int TYPE_HASH = 169575441;
        /// <summary>
        /// Zero means the hash has not been computed yet. It is the only field that is not
        /// readonly.
        /// </summary>
        private int hash;
        /// <summary>
        /// Compared through ForExpr.eq and hashed through its GetHashCode, so two extensions built
        /// from equal but distinct ForExpr objects still count as equal.
        /// </summary>
        private readonly elmevio.odl.intf.types.query.ForExpr baseForExpr;
        private readonly CEnv aggrEnv;
        private readonly CoreSig sig;
        /// <summary>
        /// The nested Core keeps its own cached hash, so hashing this field after the Core's first
        /// use does not walk its tables, values and extensions again.
        /// </summary>
        private readonly Core core;
        private readonly CAggrExprs aggrExpr;
        /// <summary>
        /// Held as a plain string; only the null check guards it, and content comparison and
        /// hashing go through StringImpl.
        /// </summary>
        private readonly string tableAlias;

        /// <summary>
        /// Private, so every instance comes from create or a setter, and all six fields are always
        /// non-null.
        /// </summary>
        private CoreAggrExt(elmevio.odl.intf.types.query.ForExpr baseForExpr, CEnv aggrEnv, CoreSig sig, Core core, CAggrExprs aggrExpr, string tableAlias)
        {
            // Set explicitly to the "not yet computed" marker, so a copy built by a setter never
            // inherits the old object's hash.
            this.hash = 0;
            this.baseForExpr = baseForExpr;
            this.aggrEnv = aggrEnv;
            this.sig = sig;
            this.core = core;
            this.aggrExpr = aggrExpr;
            this.tableAlias = tableAlias;
        }

        /// <summary>
        /// All six arguments are required, tableAlias included. Only null is checked, so an empty
        /// alias string passes. The checks run in parameter order.
        /// </summary>
        public static CoreAggrExt create(elmevio.odl.intf.types.query.ForExpr baseForExpr, CEnv aggrEnv, CoreSig sig, Core core, CAggrExprs aggrExpr, string tableAlias)
        {
            // Each check turns the null test into 0 or 1 and hands t != 0 to ensure, so a null
            // baseForExpr gives ensure false before any later argument is examined.
            int t;
            if (baseForExpr == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            int t6;
            if (aggrEnv == null)
            {
                t6 = 0;
            }
            else
            {
                t6 = 1;
            }

            // Second in line: with a valid baseForExpr and a null aggrEnv, this is the call that
            // gets false.
            schema.runtime.err.SchemaException.ensure(t6 != 0);
            int t2;
            if (sig == null)
            {
                t2 = 0;
            }
            else
            {
                t2 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t2 != 0);
            int t4;
            if (core == null)
            {
                t4 = 0;
            }
            else
            {
                t4 = 1;
            }

            // The Core is checked only for null here; its own create already enforced its inner
            // fields when it was built.
            schema.runtime.err.SchemaException.ensure(t4 != 0);
            int t3;
            if (aggrExpr == null)
            {
                t3 = 0;
            }
            else
            {
                t3 = 1;
            }

            schema.runtime.err.SchemaException.ensure(t3 != 0);
            int t5;
            if (tableAlias == null)
            {
                t5 = 0;
            }
            else
            {
                t5 = 1;
            }

            // An empty tableAlias gives t5 = 1 and passes; only a null reference gives false.
            schema.runtime.err.SchemaException.ensure(t5 != 0);
            // The object is built only after all six ensure calls, and the constructor starts it
            // with hash 0.
            CoreAggrExt v = new CoreAggrExt(baseForExpr, aggrEnv, sig, core, aggrExpr, tableAlias);
            return v;
        }

        public virtual elmevio.odl.intf.types.query.ForExpr getBaseForExpr()
        {
            // Returns the stored reference, which is non-null because create and every setter
            // check it before a constructor call.
            elmevio.odl.intf.types.query.ForExpr v = this.baseForExpr;
            return v;
        }

        public virtual CEnv getAggrEnv()
        {
            CEnv v = this.aggrEnv;
            return v;
        }

        public virtual CoreSig getSig()
        {
            CoreSig v = this.sig;
            return v;
        }

        public virtual Core getCore()
        {
            // Returns the same Core instance that eqCore and GetHashCode read, not a new one.
            Core v = this.core;
            return v;
        }

        public virtual CAggrExprs getAggrExpr()
        {
            CAggrExprs v = this.aggrExpr;
            return v;
        }

        public virtual string getTableAlias()
        {
            // May return an empty string, since create and setTableAlias test only for null.
            string v = this.tableAlias;
            return v;
        }

        /// <summary>
        /// Each setter copies the other five fields into a new instance, which starts with a fresh
        /// hash cache.
        /// </summary>
        public virtual CoreAggrExt setBaseForExpr(elmevio.odl.intf.types.query.ForExpr baseForExpr)
        {
            int t;
            if (baseForExpr == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            // Only baseForExpr is replaced; the other five references are passed along as they
            // are, so both objects share them.
            CoreAggrExt v = new CoreAggrExt(baseForExpr, this.aggrEnv, this.sig, this.core, this.aggrExpr, this.tableAlias);
            return v;
        }

        public virtual CoreAggrExt setAggrEnv(CEnv aggrEnv)
        {
            int t;
            if (aggrEnv == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExt v = new CoreAggrExt(this.baseForExpr, aggrEnv, this.sig, this.core, this.aggrExpr, this.tableAlias);
            return v;
        }

        public virtual CoreAggrExt setSig(CoreSig sig)
        {
            int t;
            if (sig == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExt v = new CoreAggrExt(this.baseForExpr, this.aggrEnv, sig, this.core, this.aggrExpr, this.tableAlias);
            return v;
        }

        /// <summary>
        /// The nested Core feeds into this object's equality and hash, so eq and GetHashCode here
        /// also walk the whole Core.
        /// </summary>
        public virtual CoreAggrExt setCore(Core core)
        {
            int t;
            if (core == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            // Passing the Core this object already holds still yields a new CoreAggrExt, equal to
            // this one by eq, with its own hash cache.
            CoreAggrExt v = new CoreAggrExt(this.baseForExpr, this.aggrEnv, this.sig, core, this.aggrExpr, this.tableAlias);
            return v;
        }

        public virtual CoreAggrExt setAggrExpr(CAggrExprs aggrExpr)
        {
            int t;
            if (aggrExpr == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            CoreAggrExt v = new CoreAggrExt(this.baseForExpr, this.aggrEnv, this.sig, this.core, aggrExpr, this.tableAlias);
            return v;
        }

        public virtual CoreAggrExt setTableAlias(string tableAlias)
        {
            int t;
            if (tableAlias == null)
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            schema.runtime.err.SchemaException.ensure(t != 0);
            // The same null-only rule as create holds, so setTableAlias("") succeeds.
            CoreAggrExt v = new CoreAggrExt(this.baseForExpr, this.aggrEnv, this.sig, this.core, this.aggrExpr, tableAlias);
            return v;
        }

        /// <summary>
        /// The is test makes null and objects of other types unequal before any field is read.
        /// </summary>
        public override bool Equals(object obj)
        {
            int t;
            // The cast is reached only after the is test succeeds, so it cannot fail for a
            // different runtime type.
            if (!(obj is CoreAggrExt) || !this.eq((CoreAggrExt)obj))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// The reference check skips the field walk when an object is compared with itself. Fields
        /// are compared in declaration order, and the chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(CoreAggrExt obj)
        {
            bool t;
            if (obj == null)
            {
                // Guards direct callers of eq, which can pass null without going through Equals.
                t = false;
            }
            else if (this == (object)obj)
            {
                t = true;
            }
            else
            {
                int t2;
                // The alias comparison comes last, so it runs only when the five object fields,
                // the nested Core included, already match.
                if (!eqBaseForExpr(this, obj) || !eqAggrEnv(this, obj) || !eqSig(this, obj) || !eqCore(this, obj) || !eqAggrExpr(this, obj) || !eqTableAlias(this, obj))
                {
                    t2 = 0;
                }
                else
                {
                    t2 = 1;
                }

                t = t2 != 0;
            }

            bool @bool = t;
            return @bool;
        }

        private static bool eqBaseForExpr(CoreAggrExt o1, CoreAggrExt o2)
        {
            elmevio.odl.intf.types.query.ForExpr v = o1.getBaseForExpr();
            elmevio.odl.intf.types.query.ForExpr v2 = o2.getBaseForExpr();
            int t;
            // Both null counts as equal and one null as unequal; otherwise the result is
            // ForExpr.eq(v, v2).
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                // Reached when v2 is null or ForExpr.eq reports a difference; either way the
                // fields differ.
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqAggrEnv(CoreAggrExt o1, CoreAggrExt o2)
        {
            CEnv v = o1.getAggrEnv();
            CEnv v2 = o2.getAggrEnv();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqSig(CoreAggrExt o1, CoreAggrExt o2)
        {
            CoreSig v = o1.getSig();
            CoreSig v2 = o2.getSig();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqCore(CoreAggrExt o1, CoreAggrExt o2)
        {
            // Core.eq returns true at once for the same reference, so two extensions that share
            // one Core skip the deep walk of its eight fields.
            Core v = o1.getCore();
            Core v2 = o2.getCore();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                // A difference anywhere inside the Core, for example in its filters or isGroupped
                // flag, lands here and makes the two extensions unequal.
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        private static bool eqAggrExpr(CoreAggrExt o1, CoreAggrExt o2)
        {
            CAggrExprs v = o1.getAggrExpr();
            CAggrExprs v2 = o2.getAggrExpr();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !v.eq(v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// The alias is compared by character content with StringImpl.equals, not by reference.
        /// Case counts, so "T1" and "t1" differ.
        /// </summary>
        private static bool eqTableAlias(CoreAggrExt o1, CoreAggrExt o2)
        {
            string v = o1.getTableAlias();
            string v2 = o2.getTableAlias();
            int t;
            if (v == null)
            {
                if (v2 != null)
                {
                    t = 0;
                }
                else
                {
                    t = 1;
                }
            }
            else if (v2 == null || !com.ms.vjsharp.lang.StringImpl.equals(v, v2))
            {
                t = 0;
            }
            else
            {
                t = 1;
            }

            bool @bool = t != 0;
            return @bool;
        }

        /// <summary>
        /// Fields print inside braces in declaration order, e.g. "{baseForExpr=..., ...,
        /// tableAlias=t1}".
        /// </summary>
        public override string ToString()
        {
            var v = new java.lang.StringBuffer();
            v.append("{");
            v.append("baseForExpr=");
            // StringBuffer.append takes each object's ToString, so the nested Core prints in its
            // own braces, e.g. "{..., core={tables=..., ...}, aggrExpr=..., ...}".
            v.append(this.getBaseForExpr());
            v.append(", ");
            v.append("aggrEnv=");
            v.append(this.getAggrEnv());
            v.append(", ");
            v.append("sig=");
            v.append(this.getSig());
            v.append(", ");
            v.append("core=");
            v.append(this.getCore());
            v.append(", ");
            v.append("aggrExpr=");
            v.append(this.getAggrExpr());
            v.append(", ");
            v.append("tableAlias=");
            // The alias is appended as raw text without quotes, so an empty alias prints as
            // "tableAlias=}".
            v.append(this.getTableAlias());
            v.append("}");
            string s = v.ToString();
            return s;
        }

        /// <summary>
        /// Cached like the hash in Core. The alias hash comes from StringImpl.hashCode, which
        /// matches the equality used in eqTableAlias, so equal aliases give equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int t;
            if (this.hash == 0)
            {
                t = TYPE_HASH;
                // Additions run in C#'s default unchecked context, so a field hash near
                // int.MaxValue plus its constant wraps to a negative value instead of throwing.
                t ^= this.baseForExpr.GetHashCode() + 1119202045;
                t ^= this.aggrEnv.GetHashCode() + 832230476;
                t ^= this.sig.GetHashCode() + 1227388289;
                // core.GetHashCode is cached inside Core, so only its first call mixes that Core's
                // eight fields.
                t ^= this.core.GetHashCode() + ~606139152;
                t ^= this.aggrExpr.GetHashCode() + 29350518;
                // StringImpl.hashCode depends only on the characters, so two aliases equal under
                // StringImpl.equals contribute the same value here.
                t ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.tableAlias) + 668122226;
                // A zero mix would look uncomputed and be redone on every call, so it is stored as
                // 169575441 instead.
                this.hash = t != 0 ? t : TYPE_HASH;
            }

            // After the first call this returns the stored value without reading any field.
            return this.hash;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // base.MemberwiseClone makes a shallow copy, so the copy shares all six field
            // references and carries the cached hash over, and that hash stays right because the
            // fields are the same.
            return base.MemberwiseClone();
        }
    }
}
