/*
 * Pairs two Bars references, barsAboveAxe and barsUnderAxe, in an immutable object. The create
 * factory and both setters pass a null test for each Bars to SchemaException.ensure before
 * building a new instance through the private constructor. Equality delegates to Bars.eq on each
 * side. GetHashCode mixes both Bars hash codes into a value it computes once and caches in the
 * hash field.
 */
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.chart.types
{
	
	
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class SplitBars : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// barsAboveAxe is tested and passed to ensure before barsUnderAxe. When both checks pass,
		/// the two references are stored as given, without copying.
		/// </summary>
		public static SplitBars create(Bars barsAboveAxe, Bars barsUnderAxe)
		{
            bool barsAboveAxeSet;
			if (barsAboveAxe == null)
			{
				barsAboveAxeSet = false;
			}
			else
			{
				barsAboveAxeSet = true;
			}
			schema.runtime.err.SchemaException.ensure(barsAboveAxeSet);
            bool barsUnderAxeSet;
			if (barsUnderAxe == null)
			{
				barsUnderAxeSet = false;
			}
			else
			{
				barsUnderAxeSet = true;
			}
			schema.runtime.err.SchemaException.ensure(barsUnderAxeSet);
            SplitBars result = new SplitBars(barsAboveAxe, barsUnderAxe);
            return result;
		}
		/// <summary>
		/// The getters return the stored references, so callers share the same Bars objects held
		/// here.
		/// </summary>
		public virtual Bars getBarsAboveAxe()
		{
			Bars result = barsAboveAxe;
            return result;
		}
		public virtual Bars getBarsUnderAxe()
		{
			Bars result = barsUnderAxe;
            return result;
		}
		/// <summary>
		/// Runs the same null check as create on the new value. The unchanged barsUnderAxe
		/// reference is shared with the receiver rather than copied.
		/// </summary>
		public virtual SplitBars setBarsAboveAxe(Bars barsAboveAxe)
		{
            bool barsAboveAxeSet;
			if (barsAboveAxe == null)
			{
				barsAboveAxeSet = false;
			}
			else
			{
				barsAboveAxeSet = true;
			}
			schema.runtime.err.SchemaException.ensure(barsAboveAxeSet);
            SplitBars result = new SplitBars(barsAboveAxe, this.barsUnderAxe);
            return result;
		}
		public virtual SplitBars setBarsUnderAxe(Bars barsUnderAxe)
		{
            bool barsUnderAxeSet;
			if (barsUnderAxe == null)
			{
				barsUnderAxeSet = false;
			}
			else
			{
				barsUnderAxeSet = true;
			}
			schema.runtime.err.SchemaException.ensure(barsUnderAxeSet);
            SplitBars result = new SplitBars(this.barsAboveAxe, barsUnderAxe);
            return result;
		}
        public override bool Equals(System.Object obj)
        {
            bool result = (obj is SplitBars) && eq((SplitBars) obj);
            return result;
        }
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the above-axis Bars are
		/// compared first, and &amp;&amp; skips the under-axis comparison on a mismatch.
		/// </summary>
		public virtual bool eq(SplitBars obj)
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
                    result = (SplitBars.eqBarsAboveAxe(this, obj)) && (SplitBars.eqBarsUnderAxe(this, obj));
                }
            }
            return result;
		}
		/// <summary>
		/// Two null values count as equal and one null as unequal; otherwise Bars.eq on the
		/// receiver's value decides.
		/// </summary>
		private static bool eqBarsAboveAxe(SplitBars o1, SplitBars o2)
		{
			Bars v1 = o1.getBarsAboveAxe();
			Bars v2 = o2.getBarsAboveAxe();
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
		private static bool eqBarsUnderAxe(SplitBars o1, SplitBars o2)
		{
			Bars v1 = o1.getBarsUnderAxe();
			Bars v2 = o2.getBarsUnderAxe();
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
        /// Appends each Bars object's text form, giving {barsAboveAxe=..., barsUnderAxe=...}.
        /// </summary>
        public override System.String ToString()
		{
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("barsAboveAxe=");
			buf.append(this.getBarsAboveAxe());
			buf.append(", ");
			buf.append("barsUnderAxe=");
			buf.append(this.getBarsUnderAxe());
			buf.append("}");
			System.String result = buf.ToString();
            return result;
		}
		private const int TYPE_HASH = - 1887201062;
		private int hash;
		private readonly Bars barsAboveAxe;
		private readonly Bars barsUnderAxe;
		private SplitBars(Bars barsAboveAxe, Bars barsUnderAxe)
		{
			this.hash = 0;
			this.barsAboveAxe = barsAboveAxe;
			this.barsUnderAxe = barsUnderAxe;
		}
        /// <summary>
        /// Computed on the first call and cached in hash, with 0 meaning not yet computed. Starting
        /// from TYPE_HASH, each Bars hash code plus its own offset is XORed in; the offsets differ,
        /// so the two positions are not mixed symmetrically. If the XOR comes out as 0, TYPE_HASH
        /// is stored instead, so the cache never holds the marker and the work is not repeated.
        /// Both fields are dereferenced with no null test.
        /// </summary>
        public override int GetHashCode()
        {
            if (hash == 0)
            {
                int boole;
                boole = TYPE_HASH;
                boole ^= (barsAboveAxe.GetHashCode() + - 2115496351);
                boole ^= (barsUnderAxe.GetHashCode() + 110848326);
                hash = (boole != 0)?boole:TYPE_HASH;
            }
            int result = hash;
            return result;
        }

        /// <summary>
        /// Calls ObjectImpl.clone, discarding its result, and returns the base MemberwiseClone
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
	} //class SplitBars
}
