/*
 * Pairs an OddlParamSimpleType with a flag that says whether the parameter holds a list, as an
 * immutable value. create and setType check the simple type for null, and setType and setIsList
 * return new instances instead of changing this one. eq compares the simple types by their own eq
 * and the flags directly. GetHashCode mixes both into a value that it caches in hash.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using StringBuffer = java.lang.StringBuffer;

namespace elmevio.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OddlParamType : ImmObject
    {
        const int TYPE_HASH = -1072802646;

        /// <summary>
        /// Zero marks the hash as not yet computed, and every new instance starts at zero.
        /// </summary>
        int hash;
        readonly OddlParamSimpleType type;
        readonly bool isList;

        OddlParamType(OddlParamSimpleType type, bool isList)
        {
            this.hash = 0;
            this.type = type;
            this.isList = isList;
        }

        public static OddlParamType create(OddlParamSimpleType type, bool isList)
        {
            SchemaException.ensure(type != null);
            SchemaException.ensure(true);
            return new OddlParamType(type, isList);
        }

        public virtual OddlParamSimpleType getType()
        {
            return type;
        }

        public virtual bool getIsList()
        {
            return isList;
        }

        public virtual OddlParamType setType(OddlParamSimpleType type)
        {
            SchemaException.ensure(type != null);
            return new OddlParamType(type, isList);
        }

        public virtual OddlParamType setIsList(bool isList)
        {
            SchemaException.ensure(true);
            return new OddlParamType(type, isList);
        }

        public override bool Equals(Object obj)
        {
            return (obj is OddlParamType) && eq((OddlParamType)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise both the simple type and
        /// the list flag must match.
        /// </summary>
        public virtual bool eq(OddlParamType obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqType(this, obj) && eqIsList(this, obj);
        }

        static bool eqType(OddlParamType o1, OddlParamType o2)
        {
            OddlParamSimpleType a = o1.getType();
            OddlParamSimpleType b = o2.getType();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqIsList(OddlParamType o1, OddlParamType o2)
        {
            bool a = o1.getIsList();
            bool b = o2.getIsList();
            return a == b;
        }

        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("type=");
            buffer.append((Object)getType());
            buffer.append(", ");
            buffer.append("isList=");
            // The flag is appended as a boolean, giving text such as {type=..., isList=true}.
            buffer.append(getIsList());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.type.GetHashCode() + -605623158;
                // The two constants are bitwise complements of each other. So a list type and a
                // non-list type with the same simple type differ in every bit of this term.
                h ^= this.isList ? 1790170680 : -1790170681;
                // A zero result is replaced by TYPE_HASH, so the uncached marker is never stored.
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
