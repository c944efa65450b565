/*
 * Keeps a true/false flag per result set for the tree walk in RSTreeComputer. Every key passed to
 * the constructor starts false; put sets a flag, get reads it, and tryGetFalseKey returns some set
 * whose flag is still false. get has no default value, so a key that was not in the constructor's
 * array gives a null lookup, which reaches Err.errN.
 */
namespace elmevio.odl_xml.resultSets.impl
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using java.io;
    using java.util;
    
    
    public class ResultSetBooleanHashMap : System.Object
    {
        /// <summary>
        /// Each result set maps to a java.lang.Boolean; keys are matched through the result set's
        /// equals and hashCode.
        /// </summary>
        private readonly java.util.HashMap map;
        
        public ResultSetBooleanHashMap(elmevio.odl_xml.resultSets.intf.ResultSet[] keys)
        {
            this.map = new java.util.HashMap();
            System.Int32 cnt1 = keys.Length;
            for (int i = 0; (i < cnt1); i = (i + 1))
            {
                // Duplicate entries in keys collapse into a single map entry.
                this.map.put(keys[i], new java.lang.Boolean(false));
            }
        }
        
        public virtual bool get(elmevio.odl_xml.resultSets.intf.ResultSet master)
        {
            java.lang.Boolean ret = ((java.lang.Boolean)(map.get(master)));
            ocean.common.Err.errN(ret);
            return ret.booleanValue();
        }
        
        public virtual void put(elmevio.odl_xml.resultSets.intf.ResultSet master, bool b)
        {
            map.put(master, new java.lang.Boolean(b));
        }
        
        /// <summary>
        /// Returns the first false key in the key set's iteration order. It returns null when every
        /// flag is true or when the map is empty.
        /// </summary>
        public virtual elmevio.odl_xml.resultSets.intf.ResultSet tryGetFalseKey()
        {
            java.util.Set sit = map.keySet();
            ocean.common.Err.errN(sit);
            java.util.Iterator it = sit.iterator();
            ocean.common.Err.errN(it);
            while (it.hasNext())
            {
                elmevio.odl_xml.resultSets.intf.ResultSet rs = ((elmevio.odl_xml.resultSets.intf.ResultSet)(it.next()));
                ocean.common.Err.errN(rs);
                if (!this.get(rs))
                {
                    return rs;
                }
            }
            return null;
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
