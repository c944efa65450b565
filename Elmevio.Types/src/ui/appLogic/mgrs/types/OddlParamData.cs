/*
 * Holds an immutable triple of a name, an OddlParamType and an OddlParam value. The triple is
 * built through create and changed only through the set methods, each of which returns a new
 * instance with one field replaced. create and each setter pass a non-null test for their fields
 * to SchemaException.ensure before the private constructor runs. Equality runs from Equals to eq
 * and then to one static helper per field, each deferring to that field type's own eq. GetHashCode
 * computes a value from the three fields once and caches it in hash.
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
    public class OddlParamData : ImmObject
    {
        const int TYPE_HASH = -1073302246;

        /// <summary>
        /// Cached hash code, where zero means not yet computed. Every new instance, including each
        /// one returned by a setter, starts uncached.
        /// </summary>
        int hash;
        readonly elmevio.ui.appLogic.dialog.types.StringInput name;
        readonly OddlParamType type;
        readonly OddlParam value;

        OddlParamData(elmevio.ui.appLogic.dialog.types.StringInput name, OddlParamType type, OddlParam value)
        {
            this.hash = 0;
            this.name = name;
            this.type = type;
            this.value = value;
        }

        public static OddlParamData create(elmevio.ui.appLogic.dialog.types.StringInput name, OddlParamType type, OddlParam value)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(type != null);
            SchemaException.ensure(value != null);
            return new OddlParamData(name, type, value);
        }

        public virtual elmevio.ui.appLogic.dialog.types.StringInput getName()
        {
            return name;
        }

        public virtual OddlParamType getType()
        {
            return type;
        }

        public virtual OddlParam getValue()
        {
            return value;
        }

        /// <summary>
        /// Returns a copy with only the name replaced and leaves this instance unchanged, so
        /// callers must keep the return value.
        /// </summary>
        public virtual OddlParamData setName(elmevio.ui.appLogic.dialog.types.StringInput name)
        {
            SchemaException.ensure(name != null);
            return new OddlParamData(name, type, value);
        }

        public virtual OddlParamData setType(OddlParamType type)
        {
            SchemaException.ensure(type != null);
            return new OddlParamData(name, type, value);
        }

        public virtual OddlParamData setValue(OddlParam value)
        {
            SchemaException.ensure(value != null);
            return new OddlParamData(name, type, value);
        }

        public override bool Equals(Object obj)
        {
            return (obj is OddlParamData) && eq((OddlParamData)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true without any field checks. Otherwise
        /// all three helpers must agree, and evaluation stops at the first mismatch.
        /// </summary>
        public virtual bool eq(OddlParamData obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqName(this, obj) && eqType(this, obj) && eqValue(this, obj);
        }

        /// <summary>
        /// Two null names count as equal and one null name as unequal. Otherwise the result comes
        /// from StringInput's own eq. The type and value helpers below follow the same pattern.
        /// </summary>
        static bool eqName(OddlParamData o1, OddlParamData o2)
        {
            elmevio.ui.appLogic.dialog.types.StringInput a = o1.getName();
            elmevio.ui.appLogic.dialog.types.StringInput b = o2.getName();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqType(OddlParamData o1, OddlParamData o2)
        {
            OddlParamType a = o1.getType();
            OddlParamType b = o2.getType();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqValue(OddlParamData o1, OddlParamData o2)
        {
            OddlParam a = o1.getValue();
            OddlParam b = o2.getValue();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        /// <summary>
        /// Produces text of the form {name=..., type=..., value=...}, with each part taken from
        /// that field's own string form.
        /// </summary>
        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("name=");
            buffer.append((Object)getName());
            buffer.append(", ");
            buffer.append("type=");
            buffer.append((Object)getType());
            buffer.append(", ");
            buffer.append("value=");
            buffer.append((Object)getValue());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            // A computed result of zero is replaced by TYPE_HASH. This way the stored value never
            // equals the uncached marker, and the hash is not recomputed on every call.
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                // Each field is dereferenced directly, which relies on the non-null checks made by
                // create and the setters. A distinct constant is added per field before the XOR.
                h ^= this.name.GetHashCode() + -605825061;
                h ^= this.type.GetHashCode() + -605623158;
                h ^= this.value.GetHashCode() + -1593319903;
                this.hash = (h != 0) ? h : TYPE_HASH;
            }
            return this.hash;
        }

        /// <summary>
        /// Returns the shallow copy from base.MemberwiseClone. The copy shares the three field
        /// references and carries over the cached hash, which stays valid because the fields are
        /// the same.
        /// </summary>
        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
