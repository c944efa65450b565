/*
 * Pairs two LinesWithDepth values, linesTop and linesBottom, in an immutable object. The create
 * factory and both setters pass each reference's null test to SchemaException.ensure before
 * building through the private constructor, so every path into the constructor runs these checks.
 * Equality uses LinesWithDepth.eq per side. GetHashCode lazily mixes the two hash codes and caches
 * the result in the hash field.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitLinesWithDepth : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// linesTop is tested and passed to ensure before linesBottom. The references are stored as
		/// given, without copying, so the new object shares them with the caller.
		/// </summary>
		public static SplitLinesWithDepth create(LinesWithDepth linesTop, LinesWithDepth linesBottom)
		{
            bool linesTopSet;
			if (linesTop == null)
			{
				linesTopSet = false;
			}
			else
			{
				linesTopSet = true;
			}
			schema.runtime.err.SchemaException.ensure(linesTopSet);
            bool linesBottomSet;
			if (linesBottom == null)
			{
				linesBottomSet = false;
			}
			else
			{
				linesBottomSet = true;
			}
			schema.runtime.err.SchemaException.ensure(linesBottomSet);
            SplitLinesWithDepth result = new SplitLinesWithDepth(linesTop, linesBottom);
            return result;
		}
		/// <summary>
		/// The getters return the stored references directly, so callers see the same
		/// LinesWithDepth objects the instance holds.
		/// </summary>
		public virtual LinesWithDepth getLinesTop()
		{
			LinesWithDepth result = linesTop;
            return result;
		}
		public virtual LinesWithDepth getLinesBottom()
		{
			LinesWithDepth result = linesBottom;
            return result;
		}
		/// <summary>
		/// Repeats the null check from create on the replacement value. The existing linesBottom
		/// reference is reused, not copied, in the new instance.
		/// </summary>
		public virtual SplitLinesWithDepth setLinesTop(LinesWithDepth linesTop)
		{
            bool linesTopSet;
			if (linesTop == null)
			{
				linesTopSet = false;
			}
			else
			{
				linesTopSet = true;
			}
			schema.runtime.err.SchemaException.ensure(linesTopSet);
            SplitLinesWithDepth result = new SplitLinesWithDepth(linesTop, this.linesBottom);
            return result;
		}
		/// <summary>
		/// Repeats the null check from create on the replacement value. The existing linesTop
		/// reference is reused in the new instance.
		/// </summary>
		public virtual SplitLinesWithDepth setLinesBottom(LinesWithDepth linesBottom)
		{
            bool linesBottomSet;
			if (linesBottom == null)
			{
				linesBottomSet = false;
			}
			else
			{
				linesBottomSet = true;
			}
			schema.runtime.err.SchemaException.ensure(linesBottomSet);
            SplitLinesWithDepth result = new SplitLinesWithDepth(this.linesTop, linesBottom);
            return result;
		}
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is SplitLinesWithDepth) && eq((SplitLinesWithDepth) obj);
            return result;
        }
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the top lines are compared
		/// before the bottom lines, and &amp;&amp; stops at the first difference.
		/// </summary>
		public virtual bool eq(SplitLinesWithDepth obj)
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
                    result = (SplitLinesWithDepth.eqLinesTop(this, obj)) && (SplitLinesWithDepth.eqLinesBottom(this, obj));
                }
            }
            return result;
		}
		/// <summary>
		/// Two null values are equal and one null is unequal; otherwise LinesWithDepth.eq on the
		/// receiver's value decides.
		/// </summary>
		private static bool eqLinesTop(SplitLinesWithDepth o1, SplitLinesWithDepth o2)
		{
			LinesWithDepth v1 = o1.getLinesTop();
			LinesWithDepth v2 = o2.getLinesTop();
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
		private static bool eqLinesBottom(SplitLinesWithDepth o1, SplitLinesWithDepth o2)
		{
			LinesWithDepth v1 = o1.getLinesBottom();
			LinesWithDepth v2 = o2.getLinesBottom();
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
        /// Appends each value's text form, producing {linesTop=..., linesBottom=...}.
        /// </summary>
        public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("linesTop=");
			buf.append(this.getLinesTop());
			buf.append(", ");
			buf.append("linesBottom=");
			buf.append(this.getLinesBottom());
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = 1232285432;
		private int hash;
		private readonly LinesWithDepth linesTop;
		private readonly LinesWithDepth linesBottom;
		private SplitLinesWithDepth(LinesWithDepth linesTop, LinesWithDepth linesBottom)
		{
			this.hash = 0;
			this.linesTop = linesTop;
			this.linesBottom = linesBottom;
		}
        /// <summary>
        /// On the first call, XORs TYPE_HASH with each field's hash code plus a per-position offset
        /// and stores the result in hash. Because 0 marks not yet computed, a zero result is
        /// replaced by TYPE_HASH so later calls return the cache instead of recomputing. Both
        /// fields are dereferenced with no null test.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int boole;
                boole = TYPE_HASH;
                boole ^= (linesTop.GetHashCode() + - 309830874);
                boole ^= (linesBottom.GetHashCode() + - 801938758);
                hash = (boole != 0)?boole:TYPE_HASH;
            }
            int result = hash;
            return result;
        }

        /// <summary>
        /// Calls ObjectImpl.clone, discarding its result, then returns the base MemberwiseClone
        /// copy.
        /// </summary>
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            System.Object result = base.MemberwiseClone();
            return result;
        }
	} //class SplitLinesWithDepth
}
