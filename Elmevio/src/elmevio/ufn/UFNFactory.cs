/*
 * Static entry point that hands out the implementation classes behind UFNIntf and UFExprsIntf, so
 * callers depend only on those interfaces. Each call returns a new instance.
 */
namespace elmevio.ufn
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using elmevio.ufn.intf;
    
    
    public class UFNFactory : System.Object
    {
        public static UFNIntf create()
        {
            return new elmevio.ufn.impl.UFNImpl();
        }
        
        public static UFExprsIntf createUFExprs()
        {
            return new elmevio.ufn.impl.UFExprsImpl();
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
