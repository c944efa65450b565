/*
 * Holds two strings, name and field, as an immutable pair. create and both setters require
 * non-null strings and always build a new instance, so an existing FieldSpec never changes. eq
 * compares the strings by content through StringImpl.equals. GetHashCode combines
 * StringImpl.hashCode of both strings into a value cached in hash, so specs that are equal by
 * content hash alike.
 */
namespace elmevio.ui.appLogic.ctrls.exprcreator.types
{
    using com.ms.vjsharp.cor;
    using java.lang;
    using com.ms.vjsharp.lang;
    using ocean.common;
    using schema.runtime.datatypes;
    using schema.runtime.err;
    using java.util;
    using schema.runtime.@internal.datatypes;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class FieldSpec : ImmObject
    {
        private const int TYPE_HASH = -1025826891;
        /// <summary>
        /// Cached hash, where 0 marks it as not yet computed.
        /// </summary>
        private int hash;
        private readonly string name;
        private readonly string field;

        private FieldSpec(string name, string field)
        {
            this.hash = 0;
            this.name = name;
            this.field = field;
        }

        /// <summary>
        /// Neither string may be null, because GetHashCode hashes both without a null check.
        /// </summary>
        public static FieldSpec create(string name, string field)
        {
            SchemaException.ensure(name != null);
            SchemaException.ensure(field != null);
            FieldSpec result = new FieldSpec(name, field);
            return result;
        }
        
        public virtual string getName()
        {
            string result = this.name;
            return result;
        }
        
        public virtual string getField()
        {
            string result = this.field;
            return result;
        }

        /// <summary>
        /// Returns a new FieldSpec with the given name and the current field, and the new instance
        /// computes its own hash. setField mirrors this for field.
        /// </summary>
        public virtual FieldSpec setName(string name)
        {
            SchemaException.ensure(name != null);
            FieldSpec result = new FieldSpec(name, this.field);
            return result;
        }

        public virtual FieldSpec setField(string field)
        {
            SchemaException.ensure(field != null);
            FieldSpec result = new FieldSpec(this.name, field);
            return result;
        }
        public override bool Equals(object obj)
        {
            int val_;
            // True only for another FieldSpec with equal name and field; anything else, including
            // null, gives false.
            if (obj is FieldSpec && this.eq((FieldSpec)obj))
            {
                val_ = 1;
            }
            else
            {
                val_ = 0;
            }
            bool result = val_ != 0;
            return result;
        }
        
        public virtual bool eq(FieldSpec obj)
        {
            bool result;
            // Null is unequal, and the same instance is equal without comparing strings.
            if (obj == null)
            {
                result = false;
            }
            else if ((object)this == (object)obj)
            {
                result = true;
            }
            else
            {
                int val_;
                // field is compared only if the names already match.
                if (!FieldSpec.eqName(this, obj) || !FieldSpec.eqField(this, obj))
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
                result = (val_ != 0);
            }
            return result;
        }
        
        private static bool eqName(FieldSpec o1, FieldSpec o2)
        {
            string a = o1.getName();
            string b = o2.getName();
            int val_;
            // Compares by string content, not by reference: two null names match, one null does
            // not, and otherwise StringImpl.equals decides. eqField applies the same rules to
            // field.
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !StringImpl.equals(a, (object)b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        private static bool eqField(FieldSpec o1, FieldSpec o2)
        {
            string a = o1.getField();
            string b = o2.getField();
            int val_;
            if (a == null)
            {
                if (b != null)
                {
                    val_ = 0;
                }
                else
                {
                    val_ = 1;
                }
            }
            else if (b == null || !StringImpl.equals(a, (object)b))
            {
                val_ = 0;
            }
            else
            {
                val_ = 1;
            }
            bool result = val_ != 0;
            return result;
        }
        
        /// <summary>
        /// Gives {name=..., field=...}, with the strings as they are.
        /// </summary>
        public override string ToString()
        {
            StringBuffer sb = new StringBuffer();
            sb.append("{");
            sb.append("name=");
            sb.append(this.getName());
            sb.append(", ");
            sb.append("field=");
            sb.append(this.getField());
            sb.append("}");
            string result = sb.ToString();
            return result;
        }
        
        public override int GetHashCode()
        {
            int val_;
            // XORs each string's hash, offset by its own constant, into TYPE_HASH and caches the
            // result. Because the offsets differ, name and field do not contribute identically
            // even when they hold the same text.
            if (this.hash == 0)
            {
                val_ = TYPE_HASH;
                val_ = val_ ^ (StringImpl.hashCode(this.name) + -605825061);
                val_ = val_ ^ (StringImpl.hashCode(this.field) + -1607864918);
                // Zero is replaced by TYPE_HASH so the result is never mistaken for the uncomputed
                // state.
                val_ = ((val_ != 0) ? val_ : TYPE_HASH);
                this.hash = val_;
            }
            int result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Shallow copy that shares both strings and the cached hash.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            object result = base.MemberwiseClone();
            return result;
        }
    }
}
