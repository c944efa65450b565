namespace BrateTec.ds
{
    using System;
    /// <summary>
    /// Holds the SCHEMA static for this namespace; instances carry no state, so the clone and
    /// ToString below only route through the J# object runtime.
    /// </summary>
    public class MetaSchemaDatasource
    {
        public static readonly schema.runtime.types.Schema SCHEMA;
        public MetaSchemaDatasource()
        {
            return;
        }
        public virtual System.Object MemberwiseClone() /* throws java.lang.CloneNotSupportedException */
        {
            System.Object v = null;
            // The runtime clone call runs first, so its check can throw before any copy is made.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            v = base.MemberwiseClone();
            return v;
        }
        public override System.String ToString()
        {
            System.String v = null;
            v = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return v;
        }
    }
}
