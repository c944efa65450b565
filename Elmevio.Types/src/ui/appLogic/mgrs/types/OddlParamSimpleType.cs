/*
 * Represents one of five simple parameter kinds as an integer variant from 0 to 4. Each kind has a
 * single shared instance, returned by its create method. The is methods test the variant, match
 * checks that the variant is one of the five, and ToString maps it to a lowercase word. Equality
 * and hashing depend on the variant alone, so a clone compares equal to the shared instance it
 * came from.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using ocean.common;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.mgrs.types
{
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class OddlParamSimpleType : ImmObject
    {
        const int TYPE_HASH = 1033239932;
        /// <summary>
        /// Variant numbers are 0 text, 1 number, 2 date, 3 bool and 4 entity. The is methods and
        /// ToString test these same numbers, so all of them must change together.
        /// </summary>
        static readonly OddlParamSimpleType CONST_TEXT = new OddlParamSimpleType(0);
        static readonly OddlParamSimpleType CONST_NUMBER = new OddlParamSimpleType(1);
        static readonly OddlParamSimpleType CONST_DATE = new OddlParamSimpleType(2);
        static readonly OddlParamSimpleType CONST_BOOL = new OddlParamSimpleType(3);
        static readonly OddlParamSimpleType CONST_ENTITY = new OddlParamSimpleType(4);

        readonly int variant;

        OddlParamSimpleType(int variant)
        {
            this.variant = variant;
        }

        public static OddlParamSimpleType createText()
        {
            return CONST_TEXT;
        }

        public static OddlParamSimpleType createNumber()
        {
            return CONST_NUMBER;
        }

        public static OddlParamSimpleType createDate()
        {
            return CONST_DATE;
        }

        public static OddlParamSimpleType createBool()
        {
            return CONST_BOOL;
        }

        public static OddlParamSimpleType createEntity()
        {
            return CONST_ENTITY;
        }

        /// <summary>
        /// Returns normally for any of the five variants and throws the error built by Err.errM
        /// otherwise. It produces no value and serves only as a check.
        /// </summary>
        public virtual void match()
        {
            if (isText() || isNumber() || isDate() || isBool() || isEntity())
            {
                return;
            }
            throw Err.errM(this);
        }

        public virtual bool isText()
        {
            return variant == 0;
        }

        public virtual bool isNumber()
        {
            return variant == 1;
        }

        public virtual bool isDate()
        {
            return variant == 2;
        }

        public virtual bool isBool()
        {
            return variant == 3;
        }

        public virtual bool isEntity()
        {
            return variant == 4;
        }

        public override String ToString()
        {
            if (isText())
            {
                return "text";
            }
            else if (isNumber())
            {
                return "number";
            }
            else if (isDate())
            {
                return "date";
            }
            else if (isBool())
            {
                return "bool";
            }
            else if (isEntity())
            {
                return "entity";
            }
            // Reached only when the variant lies outside 0 to 4.
            throw SchemaException.err();
        }

        public virtual bool eq(OddlParamSimpleType obj)
        {
            // Compares variant numbers rather than references, so a copy made by MemberwiseClone
            // equals its source constant. A null argument gives false.
            return (obj != null) && (variant == obj.variant);
        }

        public override bool Equals(Object obj)
        {
            return (obj is OddlParamSimpleType) && eq((OddlParamSimpleType)obj);
        }

        public override int GetHashCode()
        {
            // The quadratic gives 1601, 1523, 1447, 1373 and 1301 for variants 0 to 4. For
            // example, variant 2 gives 2 * (2 - 79) + 1601 = 1447. Because the five results
            // differ, the five kinds get distinct hashes after the XOR with TYPE_HASH.
            return (this.variant * (this.variant - 79) + 1601) ^ TYPE_HASH;
        }

        [JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
