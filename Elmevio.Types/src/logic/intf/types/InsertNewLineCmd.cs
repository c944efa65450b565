/*
 * Holds a user id, an ERSchema and a NewElemStyle in one value whose readonly fields never change
 * once set. The static create and the set methods guard each argument with SchemaException.ensure
 * and then construct a new object. Equality walks the three fields in order, the hash is an XOR
 * mix computed once and cached, and ToString writes the fields between braces.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.intf.types;

namespace elmevio.logic.intf.types
{
    public class InsertNewLineCmd : ImmObject {

        /// <summary>
        /// Per-class seed for GetHashCode. Since the field offsets match the sibling command
        /// classes, this seed is what keeps equal-valued commands of different classes apart in
        /// hashing.
        /// </summary>
        private const int TYPE_HASH = 989530751;
        /// <summary>
        /// Cached hash. 0 stands for not yet computed, so a real hash of 0 is replaced before
        /// storing.
        /// </summary>
        private int hash = 0;

        private readonly string                userId;
        private readonly elmevio.odl.intf.types.erschema.ERSchema schema;
        private readonly elmevio.manip.intf.types.NewElemStyle style;


        private InsertNewLineCmd(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style) {
            this.userId = userId;
            this.schema = schema;
            this.style = style;
        }

        /// <summary>
        /// Rejects a null userId, schema or style through SchemaException.ensure before
        /// construction.
        /// </summary>
        public static InsertNewLineCmd create(
                 string userId,
                 elmevio.odl.intf.types.erschema.ERSchema schema,
                 elmevio.manip.intf.types.NewElemStyle style)
        {
            SchemaException.ensure(userId != null);
            SchemaException.ensure(schema != null);
            SchemaException.ensure(style != null);

            return new InsertNewLineCmd(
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
        /// Builds a new command with this userId and the current schema and style. The original
        /// keeps its values, and the new one recomputes its hash on first use.
        /// </summary>
        public virtual InsertNewLineCmd setUserId(string userId) {
            SchemaException.ensure(userId != null);

            return new InsertNewLineCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertNewLineCmd setSchema(elmevio.odl.intf.types.erschema.ERSchema schema) {
            SchemaException.ensure(schema != null);

            return new InsertNewLineCmd(
                     userId,
                     schema,
                     style);
        }

        public virtual InsertNewLineCmd setStyle(elmevio.manip.intf.types.NewElemStyle style) {
            SchemaException.ensure(style != null);

            return new InsertNewLineCmd(
                     userId,
                     schema,
                     style);
        }



        public override bool Equals(Object obj) {
            return (obj is InsertNewLineCmd) && eq((InsertNewLineCmd)obj);
        }

        /// <summary>
        /// Returns false for null and true for the same reference. Otherwise it checks userId,
        /// schema and style in that order and stops at the first difference.
        /// </summary>
        public virtual bool eq(InsertNewLineCmd obj) {
            return obj != null &&
                   (this == obj ||
                      (eqUserId(this, obj) &&
                       eqSchema(this, obj) &&
                       eqStyle(this, obj)));
        }

        /// <summary>
        /// C# string == is value equality, so equal text matches even across different string
        /// objects. Null matches only null.
        /// </summary>
        private static bool eqUserId(InsertNewLineCmd o1, InsertNewLineCmd o2) {
            string userId1 = o1.getUserId();
            string userId2 = o2.getUserId();
            return
                userId1 == null ?
                    userId2 == null
                    :
                    userId2 != null && userId1 == userId2;
        }

        /// <summary>
        /// Compares schemas through ERSchema.eq once both are known to be non-null.
        /// </summary>
        private static bool eqSchema(InsertNewLineCmd o1, InsertNewLineCmd o2) {
            elmevio.odl.intf.types.erschema.ERSchema schema1 = o1.getSchema();
            elmevio.odl.intf.types.erschema.ERSchema schema2 = o2.getSchema();
            return
                schema1 == null ?
                    schema2 == null
                    :
                    schema2 != null && schema1.eq(schema2);
        }

        private static bool eqStyle(InsertNewLineCmd o1, InsertNewLineCmd o2) {
            elmevio.manip.intf.types.NewElemStyle style1 = o1.getStyle();
            elmevio.manip.intf.types.NewElemStyle style2 = o2.getStyle();
            return
                style1 == null ?
                    style2 == null
                    :
                    style2 != null && style1.eq(style2);
        }

        /// <summary>
        /// Writes {userId=..., schema=..., style=...}. The initial capacity of 100 grows as needed.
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
                // A combined value of 0 is stored as TYPE_HASH (989530751), so 0 keeps meaning
                // that nothing is cached.
                hash = s == 0 ? TYPE_HASH : s;
            }
            return hash;
        }

        /// <summary>
        /// Public shallow copy hiding Object.MemberwiseClone. The clone keeps the same field
        /// references and cached hash.
        /// </summary>
        public new virtual Object MemberwiseClone() {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
