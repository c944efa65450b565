/*
 * Describes one column or bind type on the wire and reads it from or writes it to the shared
 * marshaling engine. unmarshal reads the server's description and normalizes it. marshal sends a
 * bind description, but init must first copy in a DBType, or marshal and isStream raise error 427.
 * Several type codes are rewritten in both directions.
 */
using JCO = com.ms.vjsharp.cor;

using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{ 
   public class TTIoac : DBType
   {
      public MAREngine meg;

      public short oacdty;
      public short oacflg;
      public short oacpre;
      public short oacscl;
      public int oacmxl;
      public int oacmal;
      public int oacfl2;
      /// <summary>
      /// Type id and type version of an object column; only 8.0.3 and later servers send them
      /// (v8TTIoac).
      /// </summary>
      public sbyte[] oactoid;
      public int oacvsn;
      private bool oacReadyToUnmarshal;

      public TTIoac(int type, MAREngine meg, short is_unsigned)
         : base(type, is_unsigned)
      {
         oacReadyToUnmarshal = false;
         this.meg = meg;
         // Type 102 gets a fixed maximum length of 5 here, and marshal sends 1 instead of oacmxl
         // for it.
         if (type == 102 )
            this.max_length=5; 
      }
      
      public TTIoac(MAREngine meg)
      {
         oacReadyToUnmarshal = false;
         this.meg = meg;
      }

      
   /**
    * @exception DBException.SQLEXCEPTION()
    */
   public virtual void setFieldsForBinds(int type, int numRows)
   {
      // A zero or negative row count raises error 58 carrying that count.
      if (numRows <= 0)
      {
         java.lang.Integer l = new java.lang.Integer(numRows);
         object arg = l;
         DBError.throwSqlException(58, arg);
      }

      switch (type)
      {
         case 96:
            max_length = 255;
            break;
         case 1 :
            // The 2000 limit is split across rows by integer division, so 3 rows give 666 each.
            max_length = 2000/numRows;
            break;
      }
   }

      public virtual void init(DBType type)
      {
         oacdty = (short)type.type;
         oacmxl = type.max_length;
         is_stream = type.is_stream;
         oacReadyToUnmarshal = true;
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void unmarshal()
      {
         oacdty  = meg.unmarshalUB1();
         oacflg  = meg.unmarshalUB1();
         oacpre  = meg.unmarshalUB1();
         // The scale field is two bytes for type 2 and one byte otherwise. The four listed types
         // carry one extra byte that is read and dropped so the following fields stay aligned.
         if( oacdty == 2 )
            oacscl  = (short)meg.unmarshalUB2();
         else
            oacscl = meg.unmarshalUB1();
         if( oacdty == 180 || 
             oacdty == 181 || 
             oacdty == 231 || 
             oacdty == 183 ) 
            meg.unmarshalUB1();
         oacmxl  = meg.unmarshalSB4();
         oacmal  = meg.unmarshalSB4();
         oacfl2  = meg.unmarshalSB4();
         // Fixed maximum lengths replace the sent value, so types 2, 12 and 181 report 22, 7 and
         // 13.
         switch(oacdty)
         {
            case 2:
               oacmxl = 22;
               break;
            case 12:
               oacmxl = 7;
               break;
            case 181:
               oacmxl = 13;
               break;
         }
         // Types 11 and 208 are reported to callers as type 104.
         if( oacdty == 11 || oacdty == 208 )
            oacdty = 104;
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void marshal()
      {
         if (!oacReadyToUnmarshal)
            DBError.throwSqlException(427, null);
         oacflg = 1 ;
         oacpre = 0 ;
         oacscl = 0 ;
         oacmal = 0 ;
         oacfl2 = 0 ;
         
         // Type 96 gets flag bit 0x20, so oacflg becomes 0x21. FIXED_CHAR is rewritten to 96 in
         // the else branch and is sent without that bit.
         if( oacdty == 96 )
            oacflg |= 0x20;
         else if (oacdty == FIXED_CHAR)
            oacdty = 96 ;
         
         // Types 11 and 104 go out as type 1, and at version 7230 type 24 goes out as 23.
         if( oacdty == 11 || oacdty == 104 )
            oacdty = 1 ;

         if (meg.types.getVersion() == 7230 && oacdty == 24 )
            oacdty = 23 ;

         meg.marshalUB1(oacdty);
         meg.marshalUB1(oacflg);
         meg.marshalUB1(oacpre);
         meg.marshalUB1(oacscl);
         if (oacdty == 102 )
            meg.marshalSB4(1);
         else
            meg.marshalUB4(oacmxl);
         meg.marshalSB4(oacmal);
         meg.marshalSB4(oacfl2);
      }
      
   /**
    * @exception DBException.SQLEXCEPTION()
    */
   public virtual bool isStream()
   {
      if (!oacReadyToUnmarshal)
         DBError.throwSqlException(427, null);

      return is_stream;
   }

      public virtual void print(int on,int funcCall,int option)
      {

      }
   }
}
