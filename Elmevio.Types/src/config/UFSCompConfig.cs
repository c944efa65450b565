/*
 * Pairs a user-mode flag with a required UFSCompOptions reference in one immutable value. create
 * and both set methods return new instances and check the options reference with ensure(compOpts
 * != null). eq compares the flag directly and hands the options comparison to UFSCompOptions.eq,
 * while GetHashCode and ToString call into the options object, so this class relies on
 * UFSCompOptions keeping its own equality and hash in step.
 */
using System;

namespace elmevio.config
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFSCompConfig : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// The first ensure has the constant condition true, so any userMode is accepted; the
        /// second checks compOpts for null before the private constructor runs.
        /// </summary>
        public static UFSCompConfig create(bool userMode, elmevio.config.UFSCompOptions compOpts)
        {
            schema.runtime.err.SchemaException.ensure(true);
            schema.runtime.err.SchemaException.ensure(compOpts != null);
            elmevio.config.UFSCompConfig _ = new elmevio.config.UFSCompConfig(userMode, compOpts);
            return _;
        }

        public virtual bool getUserMode()
        {
            bool _ = userMode;
            return _;
        }

        public virtual elmevio.config.UFSCompOptions getCompOpts()
        {
            elmevio.config.UFSCompOptions _ = compOpts;
            return _;
        }

        private UFSCompConfig(bool userMode, elmevio.config.UFSCompOptions compOpts)
        {
            hash = 0;
            this.userMode = userMode;
            this.compOpts = compOpts;
        }

        /// <summary>
        /// Returns a new instance that keeps this compOpts reference and takes the given flag; the
        /// receiver keeps its old value.
        /// </summary>
        public virtual elmevio.config.UFSCompConfig setUserMode(bool userMode)
        {
            schema.runtime.err.SchemaException.ensure(true);
            elmevio.config.UFSCompConfig _ = new elmevio.config.UFSCompConfig(userMode, compOpts);
            return _;
        }

        /// <summary>
        /// Runs the same null check as create, so setCompOpts cannot bring in a null that create
        /// would refuse.
        /// </summary>
        public virtual elmevio.config.UFSCompConfig setCompOpts(elmevio.config.UFSCompOptions compOpts)
        {
            schema.runtime.err.SchemaException.ensure(compOpts != null);
            elmevio.config.UFSCompConfig _ = new elmevio.config.UFSCompConfig(userMode, compOpts);
            return _;
        }

        public override bool Equals(object obj)
        {
            return obj is elmevio.config.UFSCompConfig && eq((elmevio.config.UFSCompConfig)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true; otherwise the flag is compared
        /// first, so the options comparison runs only when the flags match.
        /// </summary>
        public virtual bool eq(elmevio.config.UFSCompConfig obj)
        {
            bool _;
            if (obj == null)
            {
                _ = false;
            }
            else if ((System.Object)this == (System.Object)obj)
            {
                _ = true;
            }
            else
            {
                if (!elmevio.config.UFSCompConfig.eqUserMode(this, obj) || !elmevio.config.UFSCompConfig.eqCompOpts(this, obj))
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }

            return _;
        }

        private static bool eqUserMode(elmevio.config.UFSCompConfig o1, elmevio.config.UFSCompConfig o2)
        {
            bool userMode1 = o1.getUserMode();
            bool userMode2 = o2.getUserMode();
            bool _ = (userMode1 == userMode2 ? 1 : 0) != 0;
            return _;
        }

        /// <summary>
        /// Two null references count as equal, and a null on one side only counts as unequal; when
        /// both are non-null, the result comes from UFSCompOptions.eq.
        /// </summary>
        private static bool eqCompOpts(elmevio.config.UFSCompConfig o1, elmevio.config.UFSCompConfig o2)
        {
            elmevio.config.UFSCompOptions compOpts1 = o1.getCompOpts();
            elmevio.config.UFSCompOptions compOpts2 = o2.getCompOpts();
            bool _;
            if (compOpts1 == null)
            {
                if (compOpts2 != null)
                {
                    _ = false;
                }
                else
                {
                    _ = true;
                }
            }
            else if (compOpts2 == null || !compOpts1.eq(compOpts2))
            {
                _ = false;
            }
            else
            {
                _ = true;
            }

            return _;
        }

        /// <summary>
        /// Nests the options text; for example, userMode true with a read-only mode prints
        /// {userMode=true, compOpts={ufsWorkingMode=readOnly}}.
        /// </summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("{");
            builder.Append("userMode=");
            builder.Append(getUserMode() ? "true" : "false");
            builder.Append(", ");
            builder.Append("compOpts=");
            builder.Append((System.Object)getCompOpts());
            builder.Append("}");
            System.String _ = builder.ToString();
            return _;
        }

        public override int GetHashCode()
        {
            int hash = this.hash;
            if (hash == 0)
            {
                hash = TYPE_HASH;
                hash ^= !userMode ? 1766067873 : -1766067874;
                // Calls compOpts.GetHashCode with no null test, which depends on the ensure checks
                // in create and setCompOpts; the options hash plus a fixed offset is XORed in
                // after the flag term.
                hash ^= compOpts.GetHashCode() + -2099683041;
                // A computed 0 becomes TYPE_HASH so that the cache, where 0 means not yet
                // computed, is filled only once.
                hash = ((hash == 0) ? TYPE_HASH : hash);
                this.hash = hash;
            }

            return hash;
        }

        /// <summary>
        /// Returns a shallow copy from base.MemberwiseClone after calling ObjectImpl.clone, so the
        /// copy shares the same compOpts object.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone((System.Object)this);
            return base.MemberwiseClone();
        }

        // ---------------- Fields  ----------------
        private const int TYPE_HASH = -1554151245;
        private int hash;
        private readonly bool userMode;
        private readonly elmevio.config.UFSCompOptions compOpts;
    }
}
