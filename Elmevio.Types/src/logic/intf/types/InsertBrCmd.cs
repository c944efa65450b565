/*
 * Bundles a user id, an ERSchema and a NewElemStyle into a value object built like the other
 * insert commands in this namespace, with a private constructor, a create factory and three set
 * methods. Each of these null-checks its argument through SchemaException.ensure and returns a new
 * instance. eq compares userId, schema and style in that order, ToString prints them in braces,
 * and GetHashCode caches a combined hash in the one field that is not readonly.
 */
using System;
using System.Runtime.Remoting;
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.intf.types;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
    using elmevio;

    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class InsertBrCmd : ImmObject
    {
        /// <summary>
        /// Starting value of the hash, and the fallback stored when the combination is zero.
        /// </summary>
        private const int TYPE_HASH = -130026607;

        /// <summary>
        /// Cached hash; it stays 0 until GetHashCode first runs.
        /// </summary>
        private int hash;

        private readonly string userId;

        private readonly ERSchema schema;

        private readonly NewElemStyle style;

        private InsertBrCmd(string userId, ERSchema schema, NewElemStyle style)
        {
            hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.style = style;
        }

        /// <summary>
        /// Null-checks userId, schema and style in that order, which is also the constructor's
        /// parameter order.
        /// </summary>
        public static InsertBrCmd create(string userId, ERSchema schema, NewElemStyle style)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            global::schema.runtime.err.SchemaException.ensure(style != null);
            InsertBrCmd a_insertbrcmd = new InsertBrCmd(userId, schema, style);

            return a_insertbrcmd;
        }

        public virtual string getUserId()
        {
            string a_str = userId;

            return a_str;
        }

        public virtual ERSchema getSchema()
        {
            ERSchema a_erschema = this.schema;

            return a_erschema;
        }

        public virtual NewElemStyle getStyle()
        {
            NewElemStyle a_newelemstyle = style;

            return a_newelemstyle;
        }

        /// <summary>
        /// Returns a copy with only userId replaced; the receiver stays as it was, and the copy
        /// computes its own hash on demand.
        /// </summary>
        public virtual InsertBrCmd setUserId(string userId)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            InsertBrCmd a_insertbrcmd = new InsertBrCmd(userId, this.schema, style);

            return a_insertbrcmd;
        }

        public virtual InsertBrCmd setSchema(ERSchema schema)
        {
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            InsertBrCmd a_insertbrcmd = new InsertBrCmd(userId, schema, style);

            return a_insertbrcmd;
        }

        public virtual InsertBrCmd setStyle(NewElemStyle style)
        {
            global::schema.runtime.err.SchemaException.ensure(style != null);
            InsertBrCmd a_insertbrcmd = new InsertBrCmd(userId, this.schema, style);

            return a_insertbrcmd;
        }

        /// <summary>
        /// Any object that is not an InsertBrCmd, including null, gives false before eq is reached.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = ((obj is InsertBrCmd) && eq((InsertBrCmd)obj));

            return result;
        }

        /// <summary>
        /// The same reference short-circuits to true; otherwise each field must match, checked
        /// userId first, then schema, then style.
        /// </summary>
        public virtual bool eq(InsertBrCmd obj)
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
                result = (eqUserId(this, obj) && eqSchema(this, obj) && eqStyle(
                    this, obj));
            }

            return result;
        }

        private static bool eqUserId(InsertBrCmd o1, InsertBrCmd o2)
        {
            string a_str = o1.getUserId();
            string a_str2 = o2.getUserId();
            // A null on one side only means unequal, and two nulls mean equal.
            bool result = ((a_str == null) ? ((a_str2 == null)) : ((a_str2 != null) && a_str.
                Equals(a_str2)));

            return result;
        }

        private static bool eqSchema(InsertBrCmd o1, InsertBrCmd o2)
        {
            ERSchema a_erschema = o1.getSchema();
            ERSchema a_erschema2 = o2.getSchema();
            bool result = ((a_erschema == null) ? ((a_erschema2 == null)) : ((a_erschema2
                != null) && a_erschema.eq(a_erschema2)));

            return result;
        }

        private static bool eqStyle(InsertBrCmd o1, InsertBrCmd o2)
        {
            NewElemStyle a_newelemstyle = o1.getStyle();
            NewElemStyle a_newelemstyle2 = o2.getStyle();
            bool result = ((a_newelemstyle == null) ? ((a_newelemstyle2 == null)) :
                ((a_newelemstyle2 != null) && a_newelemstyle.eq(a_newelemstyle2)));

            return result;
        }

        public override string ToString()
        {
            // Output has the form {userId=..., schema=..., style=...}, and the closing brace is
            // appended together with the style.
            java.lang.StringBuffer a_stringbuffer = new java.lang.StringBuffer();

            (a_stringbuffer.append("{")).append("userId=");
            (a_stringbuffer.append(getUserId())).append(", ");
            (a_stringbuffer.append("schema=")).append((object)getSchema());
            (a_stringbuffer.append(", ")).append("style=");
            (a_stringbuffer.append((object)getStyle())).append("}");
            string result = a_stringbuffer.ToString();

            return result;
        }

        public override int GetHashCode()
        {
            // The first call computes and stores the hash, and later calls return the stored
            // value.
            if (hash == 0)
            {
                int n = TYPE_HASH;

                // The constants added to the userId, schema and style terms match those used for
                // the same fields in InsertAnchorCmd.
                n ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                n ^= this.schema.GetHashCode() + 2062515953;
                n ^= style.GetHashCode() + -1595512223;
                // Guarding against 0 keeps the cache from reading as unset; a zero XOR result
                // stores -130026607 instead.
                hash = ((n != 0) ? n : TYPE_HASH);
            }

            int result = hash;

            return result;
        }
    }
}
