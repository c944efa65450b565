/*
 * Optional LinkItem, encoded as a variant tag, none or value, plus an untyped payload. createNone
 * hands out one shared none instance, while createValue and mkValue wrap an item. asValue, match
 * and matchUnpack read the option back, and the tag together with the payload drives ToString, eq
 * and GetHashCode.
 */
namespace elmevio.ui.appLogic.portal.common.types {
    using System;
    using schema.runtime.err;
    using ocean.common;

    /// <summary> Optional link reference.  </summary>
    public class LinkItemOption : schema.runtime.datatypes.ImmObject {

        private const int TYPE_HASH = 1384267042;

        private int hash;

        private const int vNone = 0;

        private const int vValue = 1;

        /// <summary>
        /// Holds vNone or vValue; the constructors are private and used only with these two tags.
        /// </summary>
        private readonly int variant;

        private readonly Object value;

        private LinkItemOption(int variant) {
            this.variant = variant;
            this.value = null;
        }

        /// <summary>
        /// A value variant must carry a payload, so the payload is null only for none.
        /// </summary>
        private LinkItemOption(int variant, Object value) {
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }

        public static LinkItemOption createNone() {
            return CONST_NONE;
        }
        private static readonly LinkItemOption CONST_NONE = new LinkItemOption(vNone);

        public static LinkItemOption createValue(LinkItem value) {
            return new LinkItemOption(vValue, value);
        }

        public static LinkItemOption mkValue(int linkIndexInList, int linkIndexInContent, int contentIndex, String title) {
            return createValue(LinkItem.create(linkIndexInList, linkIndexInContent, contentIndex, title));
        }

        public virtual bool isNone() {
            return (variant == vNone);
        }

        public virtual bool isValue() {
            return (variant == vValue);
        }

        /// <summary>
        /// Callers should test isValue first, because on none the ensure check fails before the
        /// cast.
        /// </summary>
        public virtual LinkItem asValue() {
            SchemaException.ensure(isValue());
            return (LinkItem)value;
        }

        public virtual void match() {
            if (isNone()) {
            } else if (isValue()) {
            } else {
                // Reached only for a tag other than the two known ones.
                throw Err.errM(this);
            }
        }

        public virtual void matchUnpack() {
            if (isNone()) {
            } else if (isValue()) {
                asValue();
            } else {
                throw Err.errM(this);
            }
        }

        public override String ToString() {
            String r;
            if (isNone()) {
                r = "none";
            } else if (isValue()) {
                // Nests the item's own text, for example value({linkIndexInList=0,
                // linkIndexInContent=2, contentIndex=1, title=Home}).
                r = "value(" + asValue() + ")";
            } else {
                throw SchemaException.err();
            }
            return r;
        }

        public virtual bool eq(LinkItemOption obj) {
            if (obj == null) return false;
            if (obj == this) return true;
            return (variant == obj.variant) && ((value == null) ? (obj.value == null) : (obj.value != null && value.Equals(obj.value)));
        }

        public override bool Equals(object obj) {
            return (obj is LinkItemOption) && eq((LinkItemOption)obj);
        }

        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                // Tag term: none gives 0*(0-79)+1601 = 1601, and value gives 1*(1-79)+1601 = 1523.
                // The payload hash is then XORed in, with TYPE_HASH used when there is no payload.
                h = variant * (variant - 79) + 1601;
                Object v = value;
                h ^= ((v == null) ? TYPE_HASH : (!(v is String) ? v.GetHashCode() : ((String)v).GetHashCode()));
                hash = h != 0 ? h : TYPE_HASH;
            }
            return hash;
        }

        new public virtual Object MemberwiseClone() {
            return base.MemberwiseClone();
        }
    }
}
