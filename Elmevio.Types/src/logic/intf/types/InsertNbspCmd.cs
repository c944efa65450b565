/*
 * Holds a user id, an ERSchema and a NewElemStyle as one immutable value. create and the three set
 * methods reject nulls through SchemaException.ensure and then build a fresh object, so no
 * readonly field is changed after construction. eq compares the fields in order, GetHashCode
 * computes an XOR mix once and keeps it in hash, and ToString prints the fields in braces.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.intf.types;

namespace elmevio.logic.intf.types
{
    public class InsertNbspCmd : ImmObject {

        /// <summary>
        /// Seed for GetHashCode. The userId, schema and style offsets are the same as in the
        /// sibling command classes, so this seed alone separates the hashes of commands built from
        /// equal values.
        /// </summary>
        private const int TYPE_HASH = 1244915568;
        /// <summary>
        /// Lazily filled hash. Zero means not computed yet, and GetHashCode never leaves a computed
        /// 0 here.
        /// </summary>
        private int hash = 0;

        private readonly string                userId;
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        private readonly elmevio.manip.intf.types.NewElemStyle style;


        private InsertNbspCmd(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style) {
            this.userId = userId;
            this.schema = schema;
            this.style = style;
        }

        /// <summary>
        /// Checks userId, schema and style against null before the private constructor runs.
        /// </summary>
        public static InsertNbspCmd create(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(style != null);

            return new InsertNbspCmd(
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
        /// Copy-with-change: the result differs from this command only in userId. The receiver
        /// stays untouched, and the new object's hash starts at 0.
        /// </summary>
        public virtual InsertNbspCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);

            return new InsertNbspCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertNbspCmd setSchema(elmevio.odl.intf.types.erschema.ERSchema schema) {
            SchemaException.ensure(schema != null);

            return new InsertNbspCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertNbspCmd setStyle(elmevio.manip.intf.types.NewElemStyle style) {
            SchemaException.ensure(style != null);

            return new InsertNbspCmd(
                     userId,
                     schema,
                     style);
        }



        public override bool Equals(Object obj) {
            return (obj is InsertNbspCmd) && eq((InsertNbspCmd)obj);
        }

        /// <summary>
        /// A null argument gives false. The same reference gives true without checking fields.
        /// Otherwise userId, schema and style must all match, checked in that order.
        /// </summary>
        public virtual bool eq(InsertNbspCmd obj) {
            return obj != null &&
                   (this == obj ||
                      (eqUserId(this, obj) &&
                       eqSchema(this, obj) &&
                       eqStyle(this, obj)));
        }

        /// <summary>
        /// String == compares contents, not references. Both null is equal, and exactly one null is
        /// unequal.
        /// </summary>
        private static bool eqUserId(InsertNbspCmd o1, InsertNbspCmd o2) {
            string userId1 = o1.getUserId();
            string userId2 = o2.getUserId();
            return
                userId1 == null ?
                    userId2 == null
                    :
                    userId2 != null && userId1 == userId2;
        }

        private static bool eqSchema(InsertNbspCmd o1, InsertNbspCmd o2) {
            elmevio.odl.intf.types.erschema.ERSchema schema1 = o1.getSchema();
            elmevio.odl.intf.types.erschema.ERSchema schema2 = o2.getSchema();
            return
                schema1 == null ?
                    schema2 == null
                    :
                    schema2 != null && schema1.eq(schema2);
        }

        /// <summary>
        /// Delegates to NewElemStyle.eq when both styles are present.
        /// </summary>
        private static bool eqStyle(InsertNbspCmd o1, InsertNbspCmd o2) {
            elmevio.manip.intf.types.NewElemStyle style1 = o1.getStyle();
            elmevio.manip.intf.types.NewElemStyle style2 = o2.getStyle();
            return
                style1 == null ?
                    style2 == null
                    :
                    style2 != null && style1.eq(style2);
        }

        /// <summary>
        /// Example output: {userId=u1, schema=..., style=...}. Each part comes from the field's
        /// ToString.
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
                // If the XOR cancels to 0, TYPE_HASH (1244915568) is stored instead, so the cache
                // still counts as filled.
                hash = s == 0 ? TYPE_HASH : s;
            }
            return hash;
        }

        /// <summary>
        /// Exposes a public shallow copy in place of the protected Object.MemberwiseClone. The copy
        /// shares the field objects and the cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
