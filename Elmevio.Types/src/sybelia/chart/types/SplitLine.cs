/*
 * Pairs an optional top Line with an optional bottom Line in an immutable object. Neither create
 * nor the setters test for null, so either or both may be absent, and the tryGet accessors can
 * return null. Equality, ToString and the cached hash each handle a null line as a value of its
 * own.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitLine : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Accepts null for either argument. create(null, null) yields an instance with no lines,
		/// and create(L, null) one with only a top line.
		/// </summary>
		public static SplitLine create(Line lineTopOrNull, Line lineBottomOrNull)
		{
            SplitLine result = new SplitLine(lineTopOrNull, lineBottomOrNull);
            return result;
		}
		public virtual Line tryGetLineTop()
		{
			Line result = lineTop;
            return result;
		}
		public virtual Line tryGetLineBottom()
		{
			Line result = lineBottom;
            return result;
		}
		/// <summary>
		/// Passing null clears the top line in the returned copy. The bottom reference is carried
		/// over unchanged.
		/// </summary>
		public virtual SplitLine setLineTop(Line lineTopOrNull)
		{
            SplitLine result = new SplitLine(lineTopOrNull, this.lineBottom);
            return result;
		}
		public virtual SplitLine setLineBottom(Line lineBottomOrNull)
		{
            SplitLine result = new SplitLine(this.lineTop, lineBottomOrNull);
            return result;
		}
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is SplitLine) && eq((SplitLine) obj);
            return result;
        }
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the top lines are compared
		/// first, then the bottom lines.
		/// </summary>
		public virtual bool eq(SplitLine obj)
		{
            bool result;
            if (obj == null)
            {
                result = false;
            }
            else
            {
                if (((System.Object) (this)) == ((System.Object) (obj)))
                {
                    result = true;
                }
                else
                {
                    result = (SplitLine.eqLineTop(this, obj)) && (SplitLine.eqLineBottom(this, obj));
                }
            }
            return result;
		}
		/// <summary>
		/// Null-aware: two absent lines are equal, an absent and a present line are not, and two
		/// present lines are compared with Line.eq.
		/// </summary>
		private static bool eqLineTop(SplitLine o1, SplitLine o2)
		{
			Line v1 = o1.tryGetLineTop();
			Line v2 = o2.tryGetLineTop();
            bool equal;
            if (v1 == null)
            {
                equal = v2 == null;
            }
            else
            {
                equal = (v2 != null) && (v1.eq(v2));
            }
            bool result = equal;
            return result;
		}
		private static bool eqLineBottom(SplitLine o1, SplitLine o2)
		{
			Line v1 = o1.tryGetLineBottom();
			Line v2 = o2.tryGetLineBottom();
            bool equal;
            if (v1 == null)
            {
                equal = v2 == null;
            }
            else
            {
                equal = (v2 != null) && (v1.eq(v2));
            }
            bool result = equal;
            return result;
		}
		
		
        /// <summary>
        /// An absent line is printed as the text null, since StringBuffer.append of a null object
        /// writes null, as in {lineTop=null, lineBottom=...}.
        /// </summary>
        public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("lineTop=");
			buf.append(this.tryGetLineTop());
			buf.append(", ");
			buf.append("lineBottom=");
			buf.append(this.tryGetLineBottom());
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = - 1886895602;
		private int hash;
		private readonly Line lineTop;
		private readonly Line lineBottom;
		private SplitLine(Line lineTop, Line lineBottom)
		{
			this.hash = 0;
			this.lineTop = lineTop;
			this.lineBottom = lineBottom;
		}
        /// <summary>
        /// Computed once and cached in hash, where 0 marks not yet computed. A null line
        /// contributes only its position's offset constant, and each position has its own offset,
        /// so {null, L} and {L, null} usually hash differently. A zero result is replaced by
        /// TYPE_HASH so the marker is never stored.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int boole;
                boole = TYPE_HASH;
                boole ^= (lineTop != null)?(lineTop.GetHashCode() + 2068186481):2068186481;
                boole ^= (lineBottom != null)?(lineBottom.GetHashCode() + 1522503823):1522503823;
                hash = (boole != 0)?boole:TYPE_HASH;
            }
            int result = hash;
            return result;
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
	} //class SplitLine
}
