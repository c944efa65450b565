/*
 * Carries the protocol negotiation exchange. marshal sends the message code, the client's protocol
 * version bytes and a zero-terminated client string, and receive reads the server's reply. The
 * server protocol version is stored both here and on the shared engine and mapped to a numeric
 * oVersion, followed by the character set, flags and the remaining server data. printServerInfo
 * shows the stored values only after a receive has completed.
 */
using JCO = com.ms.vjsharp.cor;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using java.io;

namespace oracle.jdbc.ttc7
{
   public class TTIpro : TTIMsg
   {
      private short svrCharSet;
      private short svrCharSetElem;
      private sbyte svrFlags;

      public        sbyte[] proSvrStr;
      public        sbyte proSvrVer;
      public        short oVersion = -1;
      private bool svrInfoAvailable = false;

      /// <summary>
      /// Protocol version bytes the client sends, ending in 0.
      /// </summary>
      private sbyte[] proCliVerTTC7 =  
         {(sbyte)4, (sbyte)3, (sbyte)2, (sbyte)1, (sbyte)0 } ;                 // client protocol version
      private sbyte[] proCliStrTTC7 =  
         {(sbyte)'J', (sbyte)'a', (sbyte)'v', (sbyte)'a', (sbyte)'_', (sbyte)'T',
                 (sbyte)'T', (sbyte)'C', (sbyte)'-', (sbyte)'7', (sbyte)'.',
                 (sbyte)'2',  (sbyte)'.', (sbyte)'0', (sbyte)0 } ;
      // client protocol string


   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public TTIpro(MAREngine meg)
      : base(TTCTypeRep.PRO)
      {
         setMarshalingEngine(meg);
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void receive()
      {
         int type;

         // The reply must open with the PRO code, or error 401 is raised before anything else is
         // read.
         if ((type = meg.unmarshalSB1()) != TTCTypeRep.PRO)
            DBError.throwSqlException(401, null);

         proSvrVer = meg.unmarshalSB1();
         meg.proSvrVer = proSvrVer;

         // Protocol versions 4, 5 and 6 map to 7230, 8030 and 8100; any other value goes to error
         // 444.
         switch (proSvrVer)
         {
            case 4: oVersion = 7230; break;
            case 5: oVersion = 8030; break;
            case 6: oVersion = 8100; break;
            default: DBError.throwSqlException(444, null); break;
         }
         
         // One byte is read and dropped to reach the server string.
         meg.unmarshalSB1();

         proSvrStr = meg.unmarshalTEXT(50);

         oVersion = getOracleVersion();

         svrCharSet = (short) meg.unmarshalUB2();

         svrFlags = (sbyte) meg.unmarshalUB1();
         svrCharSetElem = (short) meg.unmarshalUB2();
         // Each character set element is five bytes, and all of them are skipped so the stream
         // stays aligned; 3 elements skip 15 bytes.
         if (svrCharSetElem > 0)
            meg.unmarshalNBytes(svrCharSetElem * 5);
            // unfortunately we have no use for these elements just yet

         svrInfoAvailable = true;
      }
      
      public virtual short getOracleVersion()
      {
         return oVersion;
      }

      public virtual short getCharacterSet()
      {
         return svrCharSet;
      }

      public virtual sbyte getFlags()
      {
         return svrFlags;
      }
      
      public virtual void printServerInfo(int on,int funcCall,int option)
      {
         OracleLog.print(this, on, funcCall, option, " ---- Server's Information ---- ");
         if (svrInfoAvailable)
         {
            int     i;
            OracleLog.print(this, on,funcCall, option, "Protocol version :" + (int)proSvrVer);
            OracleLog.print(this, on,funcCall, option, "oVersion :" + (int)oVersion);

            StringWriter os = new StringWriter();
            os.write("Protocol string  :");
            for (i = 0 ; i < proSvrStr.Length ; i++)
               os.write((char)proSvrStr[i]);
            OracleLog.print(this, on,funcCall, option, os.ToString());

            OracleLog.print(this, on,funcCall, option, "Caracter Set ID  :" + (int)svrCharSet);
            OracleLog.print(this, on,funcCall, option, "Remote flags     :" + (int)svrFlags);
            OracleLog.print(this, on,funcCall, option, "Number of Elements in Server's Character Set Graph :" + (int)svrCharSetElem);
            OracleLog.print(this, on,funcCall, option, "Don't expect the graph, we threw it away :-)");
         }
         else
            OracleLog.print(this, on,funcCall, option, " Not Available !!");
         OracleLog.print(this, on,funcCall, option, " ---- -------------------- ---- ");
      }
      
     /**
     * @exception java.io.IOException
     * @exception java.sql.SQLException
     */
     public virtual void marshal()
     {
         // The order is fixed: message code, then the version bytes, then the client string with
         // its trailing zero.
         marshalTTCcode();
         meg.marshalB1Array(proCliVerTTC7);
         meg.marshalB1Array(proCliStrTTC7);
     }

}
}
