/*
 * Represents an immutable width and height pair. The set methods return a new Size with one field
 * replaced, so an existing instance never changes. Equality compares both fields, and the string
 * form lists them. The hash is computed on first use and cached.
 */
namespace elmevio.ui.compLib.types {
    using ocean.common;
    using schema.runtime;
    using schema.runtime.err;
    using schema.runtime.datatypes;
    using schema.runtime.@internal.datatypes;

    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class Size : ImmObject {
        private const int TYPE_HASH = 2577441;
        /// <summary>
        /// Cached hash code, where 0 means not computed yet.
        /// </summary>
        private int hash;
        private readonly int w;
        private readonly int h;
        private Size(int w, int h) {
            hash = 0;
            this.w = w;
            this.h = h;
        }
        /// <summary>
        /// No range is enforced, so zero and negative dimensions are accepted.
        /// </summary>
        public static Size create(int w, int h) {
            SchemaException.ensure(true);
            SchemaException.ensure(true);
            Size obj = new Size(w, h);
            return obj;
        }
        public virtual int getW() {
            int retVal = w;
            return retVal;
        }
        public virtual int getH() {
            int retVal = h;
            return retVal;
        }
        /// <summary>
        /// Returns a new Size with the given width and the current height. For example, create(3,
        /// 4).setW(5) gives {w=5, h=4} and leaves the original as {w=3, h=4}.
        /// </summary>
        public virtual Size setW(int w) {
            SchemaException.ensure(true);
            Size retVal = new Size(w, h);
            return retVal;
        }
        /// <summary>
        /// Returns a new Size with the given height and the current width, and the receiver is
        /// unchanged.
        /// </summary>
        public virtual Size setH(int h) {
            SchemaException.ensure(true);
            Size retVal = new Size(w, h);
            return retVal;
        }
        public override bool Equals(object obj) {
            bool retVal = (obj is Size && eq((Size)obj) ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// Equal when both w and h match, compared through eqW and eqH. A Size is always equal to
        /// itself and never equal to null.
        /// </summary>
        public virtual bool eq(Size obj) {
            bool retVal;
            if (obj == null) {
                retVal = false;
            }
            else {
                if (this == obj) {
                    retVal = true;
                }
                else {
                    retVal = (eqW(this, obj) && eqH(this, obj) ? 1 : 0) != 0;
                }
            }
            return retVal;
        }
        private static bool eqW(Size o1, Size o2) {
            int i1 = o1.getW();
            int i2 = o2.getW();
            bool retVal = (i1 == i2 ? 1 : 0) != 0;
            return retVal;
        }
        private static bool eqH(Size o1, Size o2) {
            int i1 = o1.getH();
            int i2 = o2.getH();
            bool retVal = (i1 == i2 ? 1 : 0) != 0;
            return retVal;
        }
        /// <summary>
        /// Produces text like {w=3, h=4} for create(3, 4).
        /// </summary>
        public override string ToString() {
            java.lang.StringBuffer sb = new java.lang.StringBuffer();
            sb.append("{");
            sb.append("w=");
            sb.append(getW());
            sb.append(", ");
            sb.append("h=");
            sb.append(getH());
            sb.append("}");
            string retVal = sb.ToString();
            return retVal;
        }
        public override int GetHashCode() {
            int h;
            if (hash == 0) {
                h = TYPE_HASH;
                {
                    // Each field is offset by its own constant before it is XORed into the running
                    // value that starts at TYPE_HASH.
                    h = h ^ (w - 874699481);
                    h = h ^ (this.h - 874699496);
                    // A computed 0 is swapped for TYPE_HASH, so the zero check on the next call
                    // finds a cached value.
                    hash = (h != 0 ? h : TYPE_HASH);
                }
            }
            return hash;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // Returns the shallow copy made by Object.MemberwiseClone after passing this object to
            // ObjectImpl.clone. The copy carries the same w, h and cached hash.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
