/*
 * Holds the four inputs of an anchor insertion (user id, anchor data, new-element style and
 * schema) as a value object whose fields are set once in a private constructor. Instances come
 * only from create or from the set methods. Each of these checks its argument for null through
 * SchemaException.ensure and then builds a fresh object, leaving the receiver unchanged. Equals
 * and eq compare the fields one by one, ToString prints them in braces, and GetHashCode folds them
 * into a lazily cached int.
 */
using System;
using System.Runtime.Remoting;
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.document;
using elmevio.manip.intf.types;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
    using elmevio;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertAnchorCmd : ImmObject
    {
        /// <summary>
        /// Seed for GetHashCode, and also the value stored when the combined hash comes out as
        /// zero, because zero in the hash field means not yet computed.
        /// </summary>
        private const int TYPE_HASH = 1323459436;

        /// <summary>
        /// Lazy cache for GetHashCode and the only field written after construction; 0 marks it as
        /// unset.
        /// </summary>
        private int hash;

        private readonly string userId;

        private readonly RSAnchorData anchor;

        private readonly NewElemStyle style;

        private readonly ERSchema schema;

        /// <summary>
        /// Stores its arguments without any checks, so callers go through create or a set method,
        /// which do the null checks first.
        /// </summary>
        private InsertAnchorCmd(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema)
        {
            hash = 0;
            this.userId = userId;
            this.anchor = anchor;
            this.style = style;
            this.schema = schema;
        }

        /// <summary>
        /// Checks all four arguments in parameter order before constructing, so every instance
        /// built here has passed the null checks.
        /// </summary>
        public static InsertAnchorCmd create(string userId, RSAnchorData anchor, NewElemStyle style, ERSchema schema)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            global::schema.runtime.err.SchemaException.ensure(anchor != null);
            global::schema.runtime.err.SchemaException.ensure(style != null);
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            InsertAnchorCmd a_insertanchorcmd = new InsertAnchorCmd(userId, anchor, style,
                schema);

            return a_insertanchorcmd;
        }

        public virtual string getUserId()
        {
            string a_str = userId;

            return a_str;
        }

        public virtual RSAnchorData getAnchor()
        {
            RSAnchorData a_rsanchordata = anchor;

            return a_rsanchordata;
        }

        public virtual NewElemStyle getStyle()
        {
            NewElemStyle a_newelemstyle = style;

            return a_newelemstyle;
        }

        public virtual ERSchema getSchema()
        {
            ERSchema a_erschema = this.schema;

            return a_erschema;
        }

        /// <summary>
        /// Despite the name, returns a new command with userId replaced and the other three fields
        /// shared with this one; the receiver is not modified, and the copy starts with an empty
        /// hash cache.
        /// </summary>
        public virtual InsertAnchorCmd setUserId(string userId)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            InsertAnchorCmd a_insertanchorcmd = new InsertAnchorCmd(userId, anchor, style,
                this.schema);

            return a_insertanchorcmd;
        }

        /// <summary>
        /// Same copy-on-set pattern as setUserId, replacing only the anchor.
        /// </summary>
        public virtual InsertAnchorCmd setAnchor(RSAnchorData anchor)
        {
            global::schema.runtime.err.SchemaException.ensure(anchor != null);
            InsertAnchorCmd a_insertanchorcmd = new InsertAnchorCmd(userId, anchor, style,
                this.schema);

            return a_insertanchorcmd;
        }

        public virtual InsertAnchorCmd setStyle(NewElemStyle style)
        {
            global::schema.runtime.err.SchemaException.ensure(style != null);
            InsertAnchorCmd a_insertanchorcmd = new InsertAnchorCmd(userId, anchor, style,
                this.schema);

            return a_insertanchorcmd;
        }

        /// <summary>
        /// Replaces only the schema; here the parameter, not the field, is passed to the
        /// constructor.
        /// </summary>
        public virtual InsertAnchorCmd setSchema(ERSchema schema)
        {
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            InsertAnchorCmd a_insertanchorcmd = new InsertAnchorCmd(userId, anchor, style,
                schema);

            return a_insertanchorcmd;
        }

        /// <summary>
        /// Null or any object that fails the InsertAnchorCmd type test gives false before eq is
        /// reached; subclasses pass the test.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = ((obj is InsertAnchorCmd) && eq((InsertAnchorCmd)obj));

            return result;
        }

        /// <summary>
        /// Null gives false and the same reference gives true without reading fields; otherwise
        /// userId, anchor, style and schema are compared in that order, stopping at the first
        /// mismatch.
        /// </summary>
        public virtual bool eq(InsertAnchorCmd obj)
        {
            bool result;

            if (obj == null)
            {
                result = false;
            }
            else if (this == obj)
            {
                result = true;
            }
            else
            {
                result = (eqUserId(this, obj) && eqAnchor(this, obj) && eqStyle(
                    this, obj) && eqSchema(this, obj));
            }

            return result;
        }

        private static bool eqUserId(InsertAnchorCmd o1, InsertAnchorCmd o2)
        {
            string a_str = o1.getUserId();
            string a_str2 = o2.getUserId();
            // Two nulls count as equal and a null on one side only as unequal; the strings
            // otherwise compare with string.Equals, which is ordinal and case-sensitive.
            bool result = ((a_str == null) ? ((a_str2 == null)) : ((a_str2 != null) && a_str.
                Equals(a_str2)));

            return result;
        }

        private static bool eqAnchor(InsertAnchorCmd o1, InsertAnchorCmd o2)
        {
            RSAnchorData a_rsanchordata = o1.getAnchor();
            RSAnchorData a_rsanchordata2 = o2.getAnchor();
            // The anchor's own eq decides equality here, not Equals.
            bool result = ((a_rsanchordata == null) ? ((a_rsanchordata2 == null)) : ((
                a_rsanchordata2 != null) && a_rsanchordata.eq(a_rsanchordata2)));

            return result;
        }

        private static bool eqStyle(InsertAnchorCmd o1, InsertAnchorCmd o2)
        {
            NewElemStyle a_newelemstyle = o1.getStyle();
            NewElemStyle a_newelemstyle2 = o2.getStyle();
            bool result = ((a_newelemstyle == null) ? ((a_newelemstyle2 == null)) :
                ((a_newelemstyle2 != null) && a_newelemstyle.eq(a_newelemstyle2)));

            return result;
        }

        private static bool eqSchema(InsertAnchorCmd o1, InsertAnchorCmd o2)
        {
            ERSchema a_erschema = o1.getSchema();
            ERSchema a_erschema2 = o2.getSchema();
            bool result = ((a_erschema == null) ? ((a_erschema2 == null)) : ((a_erschema2
                != null) && a_erschema.eq(a_erschema2)));

            return result;
        }

        public override string ToString()
        {
            // Produces text of the form {userId=..., anchor=..., style=..., schema=...}, with the
            // non-string fields appended as objects.
            java.lang.StringBuffer a_stringbuffer = new java.lang.StringBuffer();

            (a_stringbuffer.append("{")).append("userId=");
            (a_stringbuffer.append(getUserId())).append(", ");
            (a_stringbuffer.append("anchor=")).append((object)getAnchor());
            (a_stringbuffer.append(", ")).append("style=");
            (a_stringbuffer.append((object)getStyle())).append(", ");
            (a_stringbuffer.append("schema=")).append((object)getSchema());
            a_stringbuffer.append("}");
            string result = a_stringbuffer.ToString();

            return result;
        }

        public override int GetHashCode()
        {
            // Computed on the first call and reused afterwards, which holds because every field
            // that feeds the hash is readonly.
            if (hash == 0)
            {
                int n = TYPE_HASH;

                // Each field's hash plus its own constant is XORed into n; the userId term uses
                // the vjsharp string helper instead of string.GetHashCode.
                n ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                n ^= anchor.GetHashCode() + 1557203973;
                n ^= style.GetHashCode() + -1595512223;
                n ^= this.schema.GetHashCode() + 2062515953;
                // A zero result would leave the cache looking unset and force recomputation on
                // every call, so TYPE_HASH is stored instead: if the XOR of all terms came to 0,
                // hash becomes 1323459436.
                hash = ((n != 0) ? n : TYPE_HASH);
            }

            int result = hash;

            return result;
        }
    }
}
