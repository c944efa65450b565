using System;
using com.ms.vjsharp.cor;
using oracle.net.nt;
using oracle.net.TNSAddress;

namespace oracle.net.resolver
{
    
    /// <summary>
    /// A schema node that can be walked with a ConnStrategy and written back out as text.
    /// </summary>
    [JavaInterfaces("1;oracle/net/TNSAddress/SchemaObject;")]
    [JavaInterface]
    public interface NavSchemaObject:SchemaObject
    {
        
        /// <summary>Flag for setting Debug messages on or off
        /// </summary>
        public const bool DEBUG = false;
        
        /// <summary>Constants used when parsing and finding the params in schema
        /// </summary>
        public static readonly System.String SR="(SOURCE_ROUTE=yes)";
        /// <summary>
        /// These constants and SR are descriptor fragments. Each is a complete parenthesised pair
        /// except CD, which leaves CONNECT_DATA open for the caller to fill and close.
        /// </summary>
        public static readonly System.String HC="(HOP_COUNT=0)";
        public static readonly System.String LB="(LOAD_BALANCE=yes)";
        public static readonly System.String NFO="(FAILOVER=false)";
        public static readonly System.String CD="(CONNECT_DATA=";
        public static readonly System.String CID="(CID=(PROGRAM=)(HOST=__jdbc__)(USER=))";
        
        /// <summary>Method overriden to perform navigation on NavSchemaObject
        /// </summary>
        void  navigate(ConnStrategy co, java.lang.StringBuffer sb);
        
        /// <summary>Method overriden to perform the process of conversion of the config 
        /// into a String, suitable for retry attempts, if said to be needed
        /// </summary>
        void  addToString(ConnStrategy cs);
    }
}
