/*
 * Holds a user id, an ERSchema and a NewElemStyle as an immutable triple. Instances are made by
 * create or derived by a set method. Both check the incoming values with SchemaException.ensure
 * before the private constructor stores them. eq drives Equals through per-field helpers,
 * GetHashCode mixes field hashes once into hash, and ToString formats the fields between braces.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.intf.types;

namespace elmevio.logic.intf.types
{
    public class InsertPageBrCmd : ImmObject {

        /// <summary>
        /// Hash seed distinct from the sibling command classes, which share the same field offsets.
        /// Commands of different classes with equal fields therefore hash differently.
        /// </summary>
        private const int TYPE_HASH = -1075632446;
        /// <summary>
        /// Holds the hash after the first GetHashCode call. 0 means none yet, so a computed 0 is
        /// never kept.
        /// </summary>
        private int hash = 0;

        private readonly string                userId;
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        private readonly elmevio.manip.intf.types.NewElemStyle style;


        private InsertPageBrCmd(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style) {
            this.userId = userId;
            this.schema = schema;
            this.style = style;
        }

        /// <summary>
        /// Runs the null checks on userId, schema and style, then constructs the command.
        /// </summary>
        public static InsertPageBrCmd create(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(style != null);

            return new InsertPageBrCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual string getUserId() {
            return userId;
        }

        public virtual elmevio.odl.intf.types.erschema.ERSchema getSchema() {
            return this.schema;
        }

        public virtual elmevio.manip.intf.types.NewElemStyle getStyle() {
            return style;
        }


        /// <summary>
        /// Returns a fresh command whose userId is the argument and whose schema and style come
        /// from this one. This instance is unchanged, and the fresh one has no cached hash.
        /// </summary>
        public virtual InsertPageBrCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);

            return new InsertPageBrCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertPageBrCmd setSchema(elmevio.odl.intf.types.erschema.ERSchema schema) {
            SchemaException.ensure(schema != null);

            return new InsertPageBrCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertPageBrCmd setStyle(elmevio.manip.intf.types.NewElemStyle style) {
            SchemaException.ensure(style != null);

            return new InsertPageBrCmd(
                     userId,
                     schema,
                     style);
        }



        public override bool Equals(Object obj) {
            return (obj is InsertPageBrCmd) && eq((InsertPageBrCmd)obj);
        }

        /// <summary>
        /// Short-circuits on null (false) and on the same reference (true). It then requires
        /// userId, schema and style to match, in that order.
        /// </summary>
        public virtual bool eq(InsertPageBrCmd obj) {
            return obj != null &&
                   (this == obj ||
                      (eqUserId(this, obj) &&
                       eqSchema(this, obj) &&
                       eqStyle(this, obj)));
        }

        /// <summary>
        /// == on strings compares their characters. Two nulls are equal, and a single null is not.
        /// </summary>
        private static bool eqUserId(InsertPageBrCmd o1, InsertPageBrCmd o2) {
            string userId1 = o1.getUserId();
            string userId2 = o2.getUserId();
            return
                userId1 == null ?
                    userId2 == null
                    :
                    userId2 != null && userId1 == userId2;
        }

        private static bool eqSchema(InsertPageBrCmd o1, InsertPageBrCmd o2) {
            elmevio.odl.intf.types.erschema.ERSchema schema1 = o1.getSchema();
            elmevio.odl.intf.types.erschema.ERSchema schema2 = o2.getSchema();
            return
                schema1 == null ?
                    schema2 == null
                    :
                    schema2 != null && schema1.eq(schema2);
        }

        /// <summary>
        /// Style equality is decided by NewElemStyle.eq when neither side is null.
        /// </summary>
        private static bool eqStyle(InsertPageBrCmd o1, InsertPageBrCmd o2) {
            elmevio.manip.intf.types.NewElemStyle style1 = o1.getStyle();
            elmevio.manip.intf.types.NewElemStyle style2 = o2.getStyle();
            return
                style1 == null ?
                    style2 == null
                    :
                    style2 != null && style1.eq(style2);
        }

        /// <summary>
        /// Result looks like {userId=u1, schema=..., style=...}, built from each field's ToString.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("", 100);
            sb.Append( ("{"));
            sb.Append( ("userId=")); sb.Append(  getUserId());
            sb.Append( (", "));
            sb.Append( ("schema=")); sb.Append(  getSchema());
            sb.Append( (", "));
            sb.Append( ("style=")); sb.Append(  getStyle());
            sb.Append( ("}"));
            return sb.ToString();
        }

        public override int GetHashCode() {
            if (hash == 0) {
                int s = TYPE_HASH;
                s ^= com.ms.vjsharp.lang.StringImpl.hashCode(userId) + 2134472598;
                s ^= this.schema.GetHashCode() + 2062515953;
                s ^= style.GetHashCode() + -1595512223;
                // When the XORs leave 0, TYPE_HASH (-1075632446) is cached instead, so later calls
                // skip recomputation.
                hash = s == 0 ? TYPE_HASH : s;
            }
            return hash;
        }

        /// <summary>
        /// Makes MemberwiseClone public. base.MemberwiseClone returns a shallow copy sharing the
        /// fields and the cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
