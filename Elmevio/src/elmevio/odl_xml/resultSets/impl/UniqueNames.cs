/*
 * Builds a fixed-size list of attribute names in which no two names are equal. Each added column
 * name goes through XMLSchemaHelper.getAttrName. If that name is taken, getAlternativeAttrName is
 * tried with suffix 0, 1, 2 and so on until an unused name appears. Names are read back by
 * position, in the order they were added.
 */
namespace elmevio.odl_xml.resultSets.impl
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using java.util;
    using elmevio.odl_xml.helpers;
    
    
    public class UniqueNames : System.Object
    {
        private readonly java.util.HashSet set;
        private readonly System.String[] arr;
        /// <summary>
        /// Next free slot in arr. Adding more than n names fails at the array write.
        /// </summary>
        private int i = 0;
        
        public UniqueNames(int n)
        {
            this.set = new java.util.HashSet(n);
            int cnt1 = n;
            if ((cnt1 < 0))
            {
                throw new java.lang.NegativeArraySizeException();
            }
            this.arr = new System.String[cnt1];
        }
        
        public virtual void add(System.String col)
        {
            System.String unique = this.createUnique(col);
            this.set.add(unique);
            this.arr[this.i++] = unique;
        }
        
        /// <summary>
        /// A slot that has not been filled yet holds null, and that null is passed to Err.errN.
        /// </summary>
        public virtual System.String get(int j)
        {
            System.String ret = this.arr[j];
            ocean.common.Err.errN(ret);
            return ret;
        }
        
        /// <summary>
        /// Returns the capacity n, not how many names have been added, so callers that read every
        /// index rely on all n names having been added.
        /// </summary>
        public virtual int getSize()
        {
            return this.arr.Length;
        }
        
        /// <summary>
        /// Example: adding "A" twice. The second call finds getAttrName("A") already in the set,
        /// tries getAlternativeAttrName("A", 0), then suffix 1, and so on, and stops at the first
        /// name not in the set.
        /// </summary>
        private System.String createUnique(System.String col)
        {
            System.String ret = XMLSchemaHelper.getAttrName(col);
            int suffix = 0;
            while (this.set.contains(ret))
            {
                ret = XMLSchemaHelper.getAlternativeAttrName(col, suffix++);
            }
            return ret;
        }
        
        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
