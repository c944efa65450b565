/*
 * Represents one of nine grid positions as an immutable value: the four sides, the four corners
 * and the center. The position is a private int variant from 0 to 8. The constructor is private,
 * so the nine static instances are built once and the create methods return those shared objects.
 * The is methods, match, ToString, eq and GetHashCode all read only variant. Two objects with the
 * same variant, such as one obtained from MemberwiseClone, therefore compare equal and hash alike.
 */
namespace elmevio.ui.appLogic.layouts {
    using schema.runtime;
    using schema.runtime.err;
    using ocean.common;
    using com.ms.vjsharp.cor;
    using java.lang;
    using schema.runtime.datatypes;
    using com.ms.vjsharp.lang;
    
    
    /// <summary>
    /// Variants run from top (0) clockwise around the edge to topLeft (7), with center at 8. match
    /// and ToString test them in this same order.
    /// </summary>
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class GridLocation : ImmObject {
        
        /// <summary>
        /// Shared instance for variant 0. Because create methods return these fields, two results
        /// from the same create method are the same reference as well as equal under eq.
        /// </summary>
        private static readonly GridLocation CONST_TOP = new GridLocation(0);
        
        private static readonly GridLocation CONST_TOPRIGHT = new GridLocation(1);
        
        private static readonly GridLocation CONST_RIGHT = new GridLocation(2);
        
        private static readonly GridLocation CONST_BOTTOMRIGHT = new GridLocation(3);
        
        private static readonly GridLocation CONST_BOTTOM = new GridLocation(4);
        
        private static readonly GridLocation CONST_BOTTOMLEFT = new GridLocation(5);
        
        private static readonly GridLocation CONST_LEFT = new GridLocation(6);
        
        private static readonly GridLocation CONST_TOPLEFT = new GridLocation(7);
        
        private static readonly GridLocation CONST_CENTER = new GridLocation(8);
        
        /// <summary>
        /// XORed into the variant-based value in GetHashCode, and the same constant is used for
        /// every instance.
        /// </summary>
        private const int TYPE_HASH = 35732795;
        
        /// <summary>
        /// Index from 0 to 8 naming the position. It is the only state, so equality, hashing and
        /// the text form depend on nothing else.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Private, so new positions can only come from the nine static fields or from a memberwise
        /// copy of one.
        /// </summary>
        private GridLocation(int variant) {
            this.variant = variant;
        }
        
        /// <summary>
        /// No object is allocated here: createTop() == createTop() holds because both calls return
        /// CONST_TOP.
        /// </summary>
        public static GridLocation createTop() {
            GridLocation tmp0_return = GridLocation.CONST_TOP;
            return tmp0_return;
        }
        
        public static GridLocation createTopRight() {
            GridLocation tmp0_return = GridLocation.CONST_TOPRIGHT;
            return tmp0_return;
        }
        
        public static GridLocation createRight() {
            GridLocation tmp0_return = GridLocation.CONST_RIGHT;
            return tmp0_return;
        }
        
        public static GridLocation createBottomRight() {
            GridLocation tmp0_return = GridLocation.CONST_BOTTOMRIGHT;
            return tmp0_return;
        }
        
        public static GridLocation createBottom() {
            GridLocation tmp0_return = GridLocation.CONST_BOTTOM;
            return tmp0_return;
        }
        
        public static GridLocation createBottomLeft() {
            GridLocation tmp0_return = GridLocation.CONST_BOTTOMLEFT;
            return tmp0_return;
        }
        
        public static GridLocation createLeft() {
            GridLocation tmp0_return = GridLocation.CONST_LEFT;
            return tmp0_return;
        }
        
        public static GridLocation createTopLeft() {
            GridLocation tmp0_return = GridLocation.CONST_TOPLEFT;
            return tmp0_return;
        }
        
        public static GridLocation createCenter() {
            GridLocation tmp0_return = GridLocation.CONST_CENTER;
            return tmp0_return;
        }
        
        /// <summary>
        /// Walks the nine is tests in order, and the branches for variants 0 through 8 do nothing.
        /// A variant outside that range falls through to the final else, where the exception built
        /// by Err.errM(this) is thrown.
        /// </summary>
        public virtual void match() {
            if (this.isTop()) {
            }
            else if (this.isTopRight()) {
            }
            else if (this.isRight()) {
            }
            else if (this.isBottomRight()) {
            }
            else if (this.isBottom()) {
            }
            else if (this.isBottomLeft()) {
            }
            else if (this.isLeft()) {
            }
            else if (this.isTopLeft()) {
            }
            else if (this.isCenter()) {
            }
            else {
                throw Err.errM(this);
            }
        }
        
        /// <summary>
        /// Same result as variant == 0, reached through an int: the conditional yields 1 only when
        /// variant is 0, and the comparison turns that back into true.
        /// </summary>
        public virtual bool isTop() {
            int tmp0_cond = ((this.variant != 0)? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        public virtual bool isTopRight() {
            bool tmp0_return = (this.variant == 1);
            return tmp0_return;
        }
        
        public virtual bool isRight() {
            bool tmp0_return = (this.variant == 2);
            return tmp0_return;
        }
        
        public virtual bool isBottomRight() {
            bool tmp0_return = (this.variant == 3);
            return tmp0_return;
        }
        
        public virtual bool isBottom() {
            bool tmp0_return = (this.variant == 4);
            return tmp0_return;
        }
        
        public virtual bool isBottomLeft() {
            bool tmp0_return = (this.variant == 5);
            return tmp0_return;
        }
        
        public virtual bool isLeft() {
            bool tmp0_return = (this.variant == 6);
            return tmp0_return;
        }
        
        public virtual bool isTopLeft() {
            bool tmp0_return = (this.variant == 7);
            return tmp0_return;
        }
        
        public virtual bool isCenter() {
            bool tmp0_return = (this.variant == 8);
            return tmp0_return;
        }
        
        /// <summary>
        /// Maps variant to a fixed name by the same ordered tests as match, for example variant 3
        /// gives "bottomRight". A variant outside 0..8 reaches the else, which throws the exception
        /// from SchemaException.err() instead of returning text.
        /// </summary>
        public override string ToString() {
            string tmp0_return;
            if (this.isTop()) {
                tmp0_return = "top";
            }
            else if (this.isTopRight()) {
                tmp0_return = "topRight";
            }
            else if (this.isRight()) {
                tmp0_return = "right";
            }
            else if (this.isBottomRight()) {
                tmp0_return = "bottomRight";
            }
            else if (this.isBottom()) {
                tmp0_return = "bottom";
            }
            else if (this.isBottomLeft()) {
                tmp0_return = "bottomLeft";
            }
            else if (this.isLeft()) {
                tmp0_return = "left";
            }
            else if (this.isTopLeft()) {
                tmp0_return = "topLeft";
            }
            else if (this.isCenter()) {
                tmp0_return = "center";
            }
            else {
                throw SchemaException.err();
            }
            return tmp0_return;
        }
        
        /// <summary>
        /// Null is never equal, and otherwise only variant is compared, so a cloned instance still
        /// equals the shared one it was copied from.
        /// </summary>
        public virtual bool eq(GridLocation obj) {
            bool tmp0_return;
            if ((obj == null)) {
                tmp0_return = false;
            }
            else {
                tmp0_return = (this.variant == obj.variant);
            }
            return tmp0_return;
        }
        
        /// <summary>
        /// Any object that is not a GridLocation, null included, fails the is test, so eq is only
        /// reached with a non-null GridLocation.
        /// </summary>
        public override bool Equals(object obj) {
            int tmp0_cond = ((!(obj is GridLocation)
                        || !this.eq(((GridLocation)(obj))))? 0: 1);
            bool tmp1_return = (tmp0_cond != 0);
            return tmp1_return;
        }
        
        /// <summary>
        /// Before the XOR, variant v gives v*(v-79)+1601. For example, 0 gives 1601, 2 gives
        /// 2*(-77)+1601 = 1447, and 8 gives 1033. Over 0..8 this value strictly decreases, and XOR
        /// with one constant keeps distinct inputs distinct, so the nine positions get nine
        /// different hashes.
        /// </summary>
        public override int GetHashCode() {
            int tmp0_return = ((this.variant * (this.variant - 79) + 1601) ^ GridLocation.TYPE_HASH);
            return tmp0_return;
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
