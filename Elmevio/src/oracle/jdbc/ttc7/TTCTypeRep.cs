/*
 * Holds the data representation negotiated for one connection and builds protocol message objects
 * that suit the server version. The rep array stores NATIVE, UNIVERSAL or LSB for each slot
 * indexed by B1, B2, B4 and PTR, with conversion flags and a server-conversion switch kept
 * alongside. setVersion must be called before either factory method, because an unset oVersion of
 * 0 is below 7230 and makes both throw error 420. Each factory picks the base class below version
 * 8030 and the v8-prefixed class from 8030 up.
 */
using JCO = com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;


namespace oracle.jdbc.ttc7
{
public class TTCTypeRep
{
   /// <summary>
   /// Message codes accepted by newTTCMsgObject; OAC has no case there and ends in error 422.
   /// </summary>
   public const sbyte                   PRO = 1;
   public const sbyte                   DTY = 2;
   public const sbyte                   RXH = 3;
   public const sbyte                   UDS = 4;
   public const sbyte                   OAC = 5;
   
   public const sbyte                   DSC = 1;
   public const sbyte                   DTYDTY = 20;
   public const sbyte                   DTYRXH8 = 21;
   public const sbyte                   DTYUDS8 = 22;
   public const sbyte                   DTYOAC8 = 23;

   
   /// <summary>
   /// Representation values stored in rep; MAXREP is the highest value setRep accepts.
   /// </summary>
   public const sbyte                   NATIVE = 0;
   public const sbyte                   UNIVERSAL = 1;
   public const sbyte                   LSB = 2;

   public const sbyte                   MAXREP = 3;

   /// <summary>
   /// Indexes into rep; MAXTYPE is the highest valid index, matching the 0..3 bounds checked in
   /// setRep and getRep.
   /// </summary>
   public const sbyte                   B1 = 0;
   public const sbyte                   B2 = 1;
   public const sbyte                   B4 = 2;
   public const sbyte                   PTR = 3;
   public const sbyte                   MAXTYPE = 3;

   private short                        oVersion;
   public sbyte[]                       rep =  new sbyte[4];
   private readonly sbyte               NUMREPS = 4;
   private sbyte                        conversionFlags = 0;
   private bool                         serverConversion = false;

   /// <summary>
   /// Slot B1 starts as NATIVE and slots 1 to 3 start as UNIVERSAL until setRep changes them.
   /// </summary>
   public TTCTypeRep()
   {
      this.rep[0] = NATIVE;
      for(int i = 1; i < NUMREPS ; i++)
         rep[i] = UNIVERSAL;
   }
   
   /**
    * @exception DBException.SQLEXCEPTION()
    */
   public virtual void setRep( sbyte type, sbyte rep )
   {
      // An index outside 0..3 or a value above MAXREP raises error 407 before the array is
      // touched.
      if (type < 0 || type > 3 || rep > 3)
         DBError.throwSqlException(407, null);
      this.rep[type] = rep;
   }

   
    /**
     * @exception DBException.SQLEXCEPTION()
     */
   public virtual sbyte getRep( sbyte type )
   {
      if (type < 0 || type > 3)
         DBError.throwSqlException(408, null);
      return rep[type];
   }

   public virtual void setFlags(sbyte flags )
   {
      this.conversionFlags = flags;
   }

   public virtual sbyte getFlags(  )
   {
      return this.conversionFlags;
   }

   public virtual bool isConvNeeded()
   {
      // Only bit 0x02 is tested: flags 3 gives true and flags 1 gives false.
      return ((conversionFlags & 0x02) > 0) ;
   }

   public virtual void setServerConversion(bool serverConversion)
   {
      this.serverConversion = serverConversion;
   }

   public virtual bool isServerConversion()
   {
      return serverConversion;
   }

   public virtual void setVersion(short version )
   {
      this.oVersion = version;
   }

   public virtual short getVersion()
   {
      return oVersion;
   }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual TTIfun   newTTIFunObject( sbyte tc, MAREngine mare)
   {
      TTIfun            thisTTC = null;
      
      // Message objects are refused below version 7230, which includes the case where setVersion
      // was never called.
      if (oVersion < 7230)
         DBError.throwSqlException(420, null);

      // Only DSC is handled here; any other code raises error 422.
      switch (tc)
      {
           case TTCTypeRep.DSC:
              if( oVersion < 8030 )
                 thisTTC= new Odscrarr(mare);
              else
                 thisTTC= new v8Odscrarr(mare);
              break;
           default:
              DBError.throwSqlException(422, null);
              break;
      }
      return thisTTC;  
   }

      
   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual TTIMsg   newTTCMsgObject( sbyte tc, MAREngine mare)
   {
      TTIMsg            thisTTC = null;
      
      if (oVersion < 7230)
         DBError.throwSqlException(420, null);

      // Each code picks its base class before 8030 and its v8 class from 8030 on, so version 7230
      // with RXH yields a TTIrxh.
      switch (tc)
      {
         case TTCTypeRep.PRO:
            if( oVersion < 8030 )
              thisTTC=(TTIMsg) new TTIpro(mare); 
            else
               thisTTC=(TTIMsg) new v8TTIpro(mare); 
           break;
         case TTCTypeRep.DTY:
            if( oVersion < 8030)
               thisTTC=(TTIMsg) new TTIdty( mare );
            else
               thisTTC=(TTIMsg) new v8TTIdty( mare );
           break;
         case TTCTypeRep.RXH:
            if( oVersion < 8030 )
               thisTTC=(TTIMsg) new TTIrxh( mare );
            else
               thisTTC=(TTIMsg) new v8TTIrxh( mare );
           break;
         case TTCTypeRep.UDS:
            if( oVersion < 8030 )
               thisTTC=(TTIMsg) new TTIuds( mare );
            else
               thisTTC=(TTIMsg) new v8TTIuds( mare );
           break;
         default:
            DBError.throwSqlException(422, null);
           break;
      }
      return thisTTC;  
   }
}
}
