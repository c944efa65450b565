/*
 * Holds the user id, schema, character string and new-element style of an insert command as a
 * value object with readonly fields set in a private constructor. create and the four set methods
 * null-check their argument through SchemaException.ensure and return a new instance instead of
 * changing the receiver. eq compares userId, schema, character and style in that order and stops
 * at the first difference. ToString lists the fields in braces, and GetHashCode computes a
 * combined hash once and caches it.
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
    public class InsertCharCmd : ImmObject
    {
        /// <summary>
        /// Hash seed, and the value kept when the combined hash is zero.
        /// </summary>
        private const int TYPE_HASH = 1026482411;

        /// <summary>
        /// Lazily filled hash; 0 means not yet computed.
        /// </summary>
        private int hash;

        private readonly string userId;

        private readonly ERSchema schema;

        /// <summary>
        /// Only checked for null in create and setCharacter; nothing here limits its length, so it
        /// is not held to a single character, and an empty string passes.
        /// </summary>
        private readonly string character;

        private readonly NewElemStyle style;

        private InsertCharCmd(string userId, ERSchema schema, string character, NewElemStyle
             style)
        {
            hash = 0;
            this.userId = userId;
            this.schema = schema;
            this.character = character;
            this.style = style;
        }

        /// <summary>
        /// All four arguments are null-checked before the private constructor runs.
        /// </summary>
        public static InsertCharCmd create(string userId, ERSchema schema, string character,
             NewElemStyle style)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            global::schema.runtime.err.SchemaException.ensure(character != null);
            global::schema.runtime.err.SchemaException.ensure(style != null);
            InsertCharCmd a_insertcharcmd = new InsertCharCmd(userId, schema, character,
                style);

            return a_insertcharcmd;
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

        public virtual string getCharacter()
        {
            string a_str = character;

            return a_str;
        }

        public virtual NewElemStyle getStyle()
        {
            NewElemStyle a_newelemstyle = style;

            return a_newelemstyle;
        }

        public virtual InsertCharCmd setUserId(string userId)
        {
            global::schema.runtime.err.SchemaException.ensure(userId != null);
            InsertCharCmd a_insertcharcmd = new InsertCharCmd(userId, this.schema, character,
                style);

            return a_insertcharcmd;
        }

        public virtual InsertCharCmd setSchema(ERSchema schema)
        {
            global::schema.runtime.err.SchemaException.ensure(schema != null);
            InsertCharCmd a_insertcharcmd = new InsertCharCmd(userId, schema, character,
                style);

            return a_insertcharcmd;
        }

        /// <summary>
        /// Builds a new command differing only in character; the receiver and its cached hash are
        /// left untouched.
        /// </summary>
        public virtual InsertCharCmd setCharacter(string character)
        {
            global::schema.runtime.err.SchemaException.ensure(character != null);
            InsertCharCmd a_insertcharcmd = new InsertCharCmd(userId, this.schema, character,
                style);

            return a_insertcharcmd;
        }

        public virtual InsertCharCmd setStyle(NewElemStyle style)
        {
            global::schema.runtime.err.SchemaException.ensure(style != null);
            InsertCharCmd a_insertcharcmd = new InsertCharCmd(userId, this.schema, character,
                style);

            return a_insertcharcmd;
        }

        /// <summary>
        /// Non-InsertCharCmd arguments, null among them, give false without calling eq.
        /// </summary>
        public override bool Equals(object obj)
        {
            bool result = ((obj is InsertCharCmd) && eq((InsertCharCmd)obj));

            return result;
        }

        /// <summary>
        /// Identity gives true at once; otherwise the comparison runs userId, schema, character,
        /// style and short-circuits on the first mismatch.
        /// </summary>
        public virtual bool eq(InsertCharCmd obj)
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
                result = (eqUserId(this, obj) && eqSchema(this, obj) && eqCharacter(
                    this, obj) && eqStyle(this, obj));
            }

            return result;
        }

        private static bool eqUserId(InsertCharCmd o1, InsertCharCmd o2)
        {
            string a_str = o1.getUserId();
            string a_str2 = o2.getUserId();
            bool result = ((a_str == null) ? ((a_str2 == null)) : ((a_str2 != null) && a_str.
                Equals(a_str2)));

            return result;
        }

        private static bool eqSchema(InsertCharCmd o1, InsertCharCmd o2)
        {
            ERSchema a_erschema = o1.getSchema();
            ERSchema a_erschema2 = o2.getSchema();
            bool result = ((a_erschema == null) ? ((a_erschema2 == null)) : ((a_erschema2
                != null) && a_erschema.eq(a_erschema2)));

            return result;
        }

        private static bool eqCharacter(InsertCharCmd o1, InsertCharCmd o2)
        {
            string a_str = o1.getCharacter();
            string a_str2 = o2.getCharacter();
            // Strings compare with string.Equals, which is ordinal, so "a" and "A" differ; two
            // nulls count as equal.
            bool result = ((a_str == null) ? ((a_str2 == null)) : ((a_str2 != null) && a_str.
                Equals(a_str2)));

            return result;
        }

        private static bool eqStyle(InsertCharCmd o1, InsertCharCmd o2)
        {
            NewElemStyle a_newelemstyle = o1.getStyle();
            NewElemStyle a_newelemstyle2 = o2.getStyle();
            // Style equality is decided by NewElemStyle's own eq method.
            bool result = ((a_newelemstyle == null) ? ((a_newelemstyle2 == null)) :
                ((a_newelemstyle2 != null) && a_newelemstyle.eq(a_newelemstyle2)));

            return result;
        }

        public override string ToString()
        {
            // Produces {userId=..., schema=..., character=..., style=...}; the character is
            // appended as a string and the schema and style as objects.
            java.lang.StringBuffer a_stringbuffer = new java.lang.StringBuffer();

            (a_stringbuffer.append("{")).append("userId=");
            (a_stringbuffer.append(getUserId())).append(", ");
            (a_stringbuffer.append("schema=")).append((object)getSchema());
            (a_stringbuffer.append(", ")).append("character=");
            (a_stringbuffer.append(getCharacter())).append(", ");
            (a_stringbuffer.append("style=")).append((object)getStyle());
            a_stringbuffer.append("}");
            string result = a_stringbuffer.ToString();

            return result;
        }

        public override int GetHashCode()
        {
            // The hash is computed only while the cache is 0, so this runs once per instance.
            if (hash == 0)
            {
                int n = TYPE_HASH;

                n ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                n ^= this.schema.GetHashCode() + 2062515953;
                // The character goes through the same vjsharp string helper as userId but with its
                // own added constant, so the two string terms are offset differently.
                n ^= com.ms.vjsharp.lang.StringImpl.hashCode(character) + -1967050791;
                n ^= style.GetHashCode() + -1595512223;
                // Zero would look like an empty cache, so a zero result stores 1026482411 and
                // later calls skip the computation.
                hash = ((n != 0) ? n : TYPE_HASH);
            }

            int result = hash;

            return result;
        }
    }
}
