using System;
using com.ms.vjsharp.cor;
using oracle.net.nt;
using oracle.net.TNSAddress;

namespace oracle.net.resolver
{
    [JavaInterfaces("1;oracle/net/resolver/NavSchemaObject;")]
    public class NavServiceAlias:ServiceAlias, NavSchemaObject
    {
        public NavServiceAlias(oracle.net.TNSAddress.SchemaObjectFactoryInterface param0):base(param0)
        {
        }
        
        /// <summary>Method overriden to perform navigation on NavServiceAlias
        /// </summary>
        public virtual void  navigate(oracle.net.nt.ConnStrategy param0, java.lang.StringBuffer param1)
        {
            // The child writes into this new empty buffer, so nothing is appended to the caller's
            // buffer. child must implement NavSchemaObject, or the cast throws.
            java.lang.StringBuffer sb = new java.lang.StringBuffer("");
            {
                ((NavSchemaObject) child).navigate(param0, sb);
            }
        }
        
        /// <summary>Method overriden to perform the process of conversion of the config 
        /// into a String, suitable for retry attempts, if said to be needed
        /// </summary>
        public virtual void  addToString(oracle.net.nt.ConnStrategy param0)
        {
        }
    }
}
