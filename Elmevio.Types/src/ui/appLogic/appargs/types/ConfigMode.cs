/*
 * Represents a two-valued configuration mode as one of two shared immutable instances, obtained
 * through the two factory methods. The constructor is private, so no other instance can be built.
 * Callers test the value with the is-methods or with match. Equality, hashing and the text form
 * all read the single variant field, where 0 means readOnly and 1 means readWrite.
 */
namespace elmevio.ui.appLogic.appargs.types {
    using System;

    using schema.runtime.datatypes;
    using schema.runtime.err;

    /// <summary>
    /// ConfigMode = readOnly | readWrite
    /// *gui config mode*
    /// readOnly = *readOnly*
    /// readWrite = *readWrite*
    /// </summary>
    public class ConfigMode : ImmObject {
        private const int TYPE_HASH = -1470194651;
        /// <summary>
        /// Both constants are created once during type initialisation, so every createReadOnly or
        /// createReadWrite call returns the same object.
        /// </summary>
        private static readonly ConfigMode CONST_READONLY = new ConfigMode(0);
        private static readonly ConfigMode CONST_READWRITE = new ConfigMode(1);

        private readonly int variant;

        private ConfigMode(int variant) {
            this.variant = variant;
        }

        public static ConfigMode createReadOnly() {
            return ConfigMode.CONST_READONLY;
        }

        public static ConfigMode createReadWrite() {
            return ConfigMode.CONST_READWRITE;
        }

        public virtual void match() {
            if (this.isReadOnly()) {
                return;
            }
            if (this.isReadWrite()) {
                return;
            }
            // Reached only for a variant other than 0 or 1, which neither factory produces.
            throw ocean.common.Err.errM(this);
        }

        public virtual bool isReadOnly() {
            return (variant == 0 ?
            true
            : false);
        }

        public virtual bool isReadWrite() {
            return (variant == 1 ?
            true
            : false);
        }

        public override String ToString() {
            if (this.isReadOnly()) {
                return "readOnly";
            }
            if (this.isReadWrite()) {
                return "readWrite";
            }
            throw SchemaException.err();
        }

        public virtual bool eq(ConfigMode obj) {
            if (obj == null) {
                return false;
            }
            return (variant == obj.variant ?
            true
            : false);
        }

        public override bool Equals(Object obj) {
            return (obj is ConfigMode && eq((ConfigMode) obj) ?
            true
            : false);
        }

        public override int GetHashCode() {
            // Because + binds tighter than ^, readOnly hashes as 1601 ^ TYPE_HASH and readWrite as
            // (1*(1-79)+1601) = 1523 ^ TYPE_HASH.
            int hashCode = variant * (variant - 79) + 1601 ^ TYPE_HASH;
            return hashCode;
        }

        public new virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
