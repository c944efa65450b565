/*
 * Represents one drawing command as an immutable tagged value holding one of three payloads: a
 * background rectangle (tag 0), a text draw (tag 1) or a line (tag 2). The create methods wrap a
 * ready payload under its tag. The mk methods first build the payload from raw coordinates,
 * colors, fonts or styles and then hand it to the matching create method. Callers test the tag
 * with an is method before calling the matching as method, which casts the stored object back to
 * its payload type. Equality, hashing and the string form all combine the tag with the payload's
 * own methods.
 */
namespace elmevio.ui.compLib.types {
    using System;
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class SSDrawCmd : ImmObject {
        private const int TYPE_HASH = -1787836714;
        /// <summary>
        /// Cached hash code, where 0 means not computed yet. GetHashCode never stores 0 here, so
        /// later calls reuse the cached value.
        /// </summary>
        private int hash;
        /// <summary>
        /// Tag that picks the payload type: 0 is bgRect, 1 is text and 2 is line. Every is, as,
        /// match and ToString method branches on it.
        /// </summary>
        private readonly int variant;
        private readonly object value;
        /// <summary>
        /// Private, so instances are built through the create methods, each of which pairs a fixed
        /// tag with its payload type. The payload is checked against null with
        /// SchemaException.ensure.
        /// </summary>
        private SSDrawCmd(int variant, object value) {
            hash = 0;
            SchemaException.ensure(value != null);
            this.variant = variant;
            this.value = value;
        }
        public static SSDrawCmd createBgRect(DrawBgRect value) {
            SSDrawCmd retVal = new SSDrawCmd(0, value);
            return retVal;
        }
        public static SSDrawCmd createText(DrawText value) {
            SSDrawCmd retVal = new SSDrawCmd(1, value);
            return retVal;
        }
        public static SSDrawCmd createLine(DrawLine value) {
            SSDrawCmd retVal = new SSDrawCmd(2, value);
            return retVal;
        }
        public static SSDrawCmd mkBgRect(Rect rect, DrawColor bgColor) {
            SSDrawCmd retVal = createBgRect(DrawBgRect.create(rect, bgColor));
            return retVal;
        }
        public static SSDrawCmd mkText(int x, int y, string text, SSFont font) {
            SSDrawCmd retVal = createText(DrawText.create(x, y, text, font));
            return retVal;
        }
        public static SSDrawCmd mkLine(int x1, int y1, int x2, int y2, LineStyle lineStyle, int thickness, DrawColor color) {
            SSDrawCmd retVal = createLine(DrawLine.create(x1, y1, x2, y2, lineStyle, thickness, color));
            return retVal;
        }
        public virtual bool isBgRect() {
            bool retVal = (variant == 0 ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// The tag is checked with ensure before the cast. Asking a text command for asBgRect
        /// therefore fails that check instead of silently reading the wrong payload.
        /// </summary>
        public virtual DrawBgRect asBgRect() {
            SchemaException.ensure(isBgRect());
            DrawBgRect retVal = (DrawBgRect)value;
            return retVal;
        }
        public virtual bool isText() {
            bool retVal = (variant == 1 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual DrawText asText() {
            SchemaException.ensure(isText());
            DrawText retVal = (DrawText)value;
            return retVal;
        }
        public virtual bool isLine() {
            bool retVal = (variant == 2 ? 1 : 0) != 0;
            return retVal;
        }
        public virtual DrawLine asLine() {
            SchemaException.ensure(isLine());
            DrawLine retVal = (DrawLine)value;
            return retVal;
        }
        /// <summary>
        /// Only confirms that the tag is one of the three known variants, since the branches are
        /// empty. Any other tag throws what Err.errM builds for this command.
        /// </summary>
        public virtual void match() {
            if (isBgRect()) {
            } else if (isText()) {
            } else if (isLine()) {
            } else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Works like match, but each branch also calls the matching as method, which re-checks the
        /// tag and casts the payload. The unpacked values are not kept.
        /// </summary>
        public virtual void matchUnpack() {
            if (isBgRect()) {
                asBgRect();
            }
            else if (isText()) {
                asText();
            }
            else if (isLine()) {
                asLine();
            }
            else {
                throw Err.errM(this);
            }
        }
        /// <summary>
        /// Wraps the payload's own string in its variant name. A line command, for example, prints
        /// as line(...) with the DrawLine text inside. An unknown tag throws SchemaException.err().
        /// </summary>
        public override string ToString() {
            string retVal;
            if (isBgRect()) {
                {
                    retVal = "bgRect(" + asBgRect() + ")";
                }
            }
            else if (isText()) {
                {
                    retVal = "text(" + asText() + ")";
                }
            }
            else if (isLine()) {
                {
                    retVal = "line(" + asLine() + ")";
                }
            }
            else {
                throw SchemaException.err();
            }
            return retVal;
        }
        /// <summary>
        /// Two commands are equal when their tags match and their payloads are equal by Equals. A
        /// command is always equal to itself and never equal to null.
        /// </summary>
        public virtual bool eq(SSDrawCmd obj) {
            bool retVal;
            if (obj == null) {
                retVal = false;
            }
            else {
                if (this == obj) {
                    retVal = true;
                }
                else {
                    retVal = (variant == obj.variant && ((value == null ? obj.value == null : (obj.value != null && value.Equals(obj.value)))) ? 1 : 0) != 0;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Any object that is not an SSDrawCmd, null included, compares unequal; otherwise the
        /// check goes to eq.
        /// </summary>
        public override bool Equals(object obj) {
            bool retVal = (obj is SSDrawCmd && eq((SSDrawCmd)obj) ? 1 : 0) != 0;
            return retVal;
        }
        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                // Per-variant seed. Variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives
                // 1*(1-79)+1601 = 1523, and variant 2 gives 2*(2-79)+1601 = 1447.
                h = variant * (variant - 79) + 1601;
                if (value != null) {
                    // String payloads are hashed with the vjsharp StringImpl.hashCode, and other
                    // payloads with their own GetHashCode. The result is XORed into the seed.
                    h = h ^ (value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value) : value.GetHashCode());
                }
                else {
                    h = h ^ TYPE_HASH;
                }
                // A computed 0 is swapped for TYPE_HASH, so 0 keeps meaning not computed.
                hash = (h != 0 ? h : TYPE_HASH);
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual object MemberwiseClone() {
            // Returns the shallow copy made by Object.MemberwiseClone, after first passing this
            // object to ObjectImpl.clone. The copy shares the same payload reference and cached
            // hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
