/*
 * Bundles a user id, an ERSchema, an RSImage and a NewElemStyle into one immutable value. New
 * values come from create or a set method, which check their arguments for null through
 * SchemaException.ensure and then call the private constructor, so the four fields of an existing
 * instance never change. Equality compares the fields one by one, GetHashCode caches a mixed hash
 * in hash, and ToString lists the fields inside braces.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.@base;
using elmevio.manip.intf.types;

namespace elmevio.logic.intf.types
{
    public class InsertImageCmd : ImmObject {

        /// <summary>
        /// Seed for GetHashCode. The sibling command classes use the same per-field offsets but
        /// different seeds, so commands of different classes with equal field values still get
        /// different hashes.
        /// </summary>
        private const int TYPE_HASH = -538490920;
        /// <summary>
        /// Hash cache filled by the first GetHashCode call. The value 0 marks it as not yet
        /// computed, which is why GetHashCode never stores 0.
        /// </summary>
        private int hash = 0;

        private readonly string                userId;
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        private readonly elmevio.reportschema.@base.RSImage image;
        private readonly elmevio.manip.intf.types.NewElemStyle style;


        private InsertImageCmd(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.reportschema.@base.RSImage image,
                 elmevio.manip.intf.types.NewElemStyle style) {
            this.userId = userId;
            this.schema = schema;
            this.image = image;
            this.style = style;
        }

        /// <summary>
        /// Checks userId, schema, image and style against null, in that order, before building the
        /// instance.
        /// </summary>
        public static InsertImageCmd create(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.reportschema.@base.RSImage image,
                 elmevio.manip.intf.types.NewElemStyle style)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(image != null);
            SchemaException.ensure(style != null);

            return new InsertImageCmd(
                     userId,
                     schema,
                     image,
                     style);
        }

        public virtual string getUserId() {
            return userId;
        }

        public virtual elmevio.odl.intf.types.erschema.ERSchema getSchema() {
            return this.schema;
        }

        public virtual elmevio.reportschema.@base.RSImage getImage() {
            return image;
        }

        public virtual elmevio.manip.intf.types.NewElemStyle getStyle() {
            return style;
        }


        /// <summary>
        /// Returns a new command with userId replaced and schema, image and style taken from this
        /// one. The receiver is left as it is, and the new object starts with hash 0, so its hash
        /// is worked out afresh.
        /// </summary>
        public virtual InsertImageCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);

            return new InsertImageCmd(
                     userId,
                     schema,
                     image,
                     style);
        }

        public virtual InsertImageCmd setSchema(elmevio.odl.intf.types.erschema.ERSchema schema) {
            SchemaException.ensure(schema != null);

            return new InsertImageCmd(
                     userId,
                     schema,
                     image,
                     style);
        }

        public virtual InsertImageCmd setImage(elmevio.reportschema.@base.RSImage image) {
            SchemaException.ensure(image != null);

            return new InsertImageCmd(
                     userId,
                     schema,
                     image,
                     style);
        }

        public virtual InsertImageCmd setStyle(elmevio.manip.intf.types.NewElemStyle style) {
            SchemaException.ensure(style != null);

            return new InsertImageCmd(
                     userId,
                     schema,
                     image,
                     style);
        }



        public override bool Equals(Object obj) {
            return (obj is InsertImageCmd) && eq((InsertImageCmd)obj);
        }

        /// <summary>
        /// Identical references match at once. Otherwise the fields are compared in the order
        /// userId, schema, image, style, and the &amp;&amp; chain stops at the first mismatch.
        /// </summary>
        public virtual bool eq(InsertImageCmd obj) {
            return obj != null &&
                   (this == obj ||
                      (eqUserId(this, obj) &&
                       eqSchema(this, obj) &&
                       eqImage(this, obj) &&
                       eqStyle(this, obj)));
        }

        /// <summary>
        /// C# string == compares characters, so two separately built ids "u1" and "u1" are equal.
        /// Two nulls count as equal and one null as unequal, the same rule the other helpers
        /// follow.
        /// </summary>
        private static bool eqUserId(InsertImageCmd o1, InsertImageCmd o2) {
            string userId1 = o1.getUserId();
            string userId2 = o2.getUserId();
            return
                userId1 == null ?
                    userId2 == null
                    :
                    userId2 != null && userId1 == userId2;
        }

        /// <summary>
        /// Uses ERSchema's own eq method rather than Equals, so schema equality follows that
        /// method.
        /// </summary>
        private static bool eqSchema(InsertImageCmd o1, InsertImageCmd o2) {
            elmevio.odl.intf.types.erschema.ERSchema schema1 = o1.getSchema();
            elmevio.odl.intf.types.erschema.ERSchema schema2 = o2.getSchema();
            return
                schema1 == null ?
                    schema2 == null
                    :
                    schema2 != null && schema1.eq(schema2);
        }

        private static bool eqImage(InsertImageCmd o1, InsertImageCmd o2) {
            elmevio.reportschema.@base.RSImage image1 = o1.getImage();
            elmevio.reportschema.@base.RSImage image2 = o2.getImage();
            return
                image1 == null ?
                    image2 == null
                    :
                    image2 != null && image1.eq(image2);
        }

        private static bool eqStyle(InsertImageCmd o1, InsertImageCmd o2) {
            elmevio.manip.intf.types.NewElemStyle style1 = o1.getStyle();
            elmevio.manip.intf.types.NewElemStyle style2 = o2.getStyle();
            return
                style1 == null ?
                    style2 == null
                    :
                    style2 != null && style1.eq(style2);
        }

        /// <summary>
        /// Produces text such as {userId=u1, schema=..., image=..., style=...}, writing each field
        /// through its ToString. The 100 is only the builder's starting capacity.
        /// </summary>
        public override String ToString() {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("", 100);
            sb.Append( ("{"));
            sb.Append( ("userId=")); sb.Append(  getUserId());
            sb.Append( (", "));
            sb.Append( ("schema=")); sb.Append(  getSchema());
            sb.Append( (", "));
            sb.Append( ("image=")); sb.Append(  getImage());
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
                s ^= image.GetHashCode() + -1604979189;
                s ^= style.GetHashCode() + -1595512223;
                // Each field hash gets its own offset before being XORed into the seed. If
                // everything cancels to 0, the seed -538490920 is stored instead, keeping 0 free
                // as the not-computed marker.
                hash = s == 0 ? TYPE_HASH : s;
            }
            return hash;
        }

        /// <summary>
        /// Public replacement for the protected Object.MemberwiseClone. base.MemberwiseClone gives
        /// a shallow copy that shares the field objects and carries over the cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
