/*
 * Holds an immutable pair of a ValueArrayOption and an integer currentValue. create and setValues
 * check values for null, while currentValue is accepted as any int, with no range check against
 * values in this class. The setters return new instances and leave the original unchanged. eq
 * compares values by ValueArrayOption's eq and currentValue numerically, and GetHashCode caches a
 * mix of both in hash.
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
    public class OddlValueParam : ImmObject
    {
        const int TYPE_HASH = -1606388039;

        /// <summary>
        /// Zero means the hash has not been computed yet, and each new instance starts there.
        /// </summary>
        int hash;
        readonly ValueArrayOption values;
        readonly int currentValue;

        OddlValueParam(ValueArrayOption values, int currentValue)
        {
            this.hash = 0;
            this.values = values;
            this.currentValue = currentValue;
        }

        public static OddlValueParam create(ValueArrayOption values, int currentValue)
        {
            SchemaException.ensure(values != null);
            SchemaException.ensure(true);
            return new OddlValueParam(values, currentValue);
        }

        public virtual ValueArrayOption getValues()
        {
            return values;
        }

        public virtual int getCurrentValue()
        {
            return currentValue;
        }

        public virtual OddlValueParam setValues(ValueArrayOption values)
        {
            SchemaException.ensure(values != null);
            return new OddlValueParam(values, currentValue);
        }

        /// <summary>
        /// Any integer is stored as given, including negatives or numbers past the end of values.
        /// values is carried over unchanged.
        /// </summary>
        public virtual OddlValueParam setCurrentValue(int currentValue)
        {
            SchemaException.ensure(true);
            return new OddlValueParam(values, currentValue);
        }

        public override bool Equals(Object obj)
        {
            return (obj is OddlValueParam) && eq((OddlValueParam)obj);
        }

        /// <summary>
        /// Null gives false and the same reference gives true. Otherwise values must match before
        /// currentValue is compared.
        /// </summary>
        public virtual bool eq(OddlValueParam obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (this == obj)
            {
                return true;
            }
            return eqValues(this, obj) && eqCurrentValue(this, obj);
        }

        static bool eqValues(OddlValueParam o1, OddlValueParam o2)
        {
            ValueArrayOption a = o1.getValues();
            ValueArrayOption b = o2.getValues();
            return (a == null) ? (b == null) : (b != null && a.eq(b));
        }

        static bool eqCurrentValue(OddlValueParam o1, OddlValueParam o2)
        {
            int a = o1.getCurrentValue();
            int b = o2.getCurrentValue();
            return a == b;
        }

        public override String ToString()
        {
            StringBuffer buffer = new StringBuffer();
            buffer.append("{");
            buffer.append("values=");
            buffer.append((Object)getValues());
            buffer.append(", ");
            buffer.append("currentValue=");
            // Appended as a number, giving text such as {values=..., currentValue=2}.
            buffer.append(getCurrentValue());
            buffer.append("}");
            return buffer.ToString();
        }

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                int h = TYPE_HASH;
                h ^= this.values.GetHashCode() + 2146690674;
                // The sum runs in C#'s default unchecked context and wraps instead of throwing.
                // For example, a currentValue of int.MinValue plus the constant wraps to
                // 879523016.
                h ^= this.currentValue + -1267960632;
                // A zero result is replaced by TYPE_HASH, so the stored value never looks
                // uncached.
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
