/*
 * Reads the server's error and status block and turns it into a thrown SQLException or warning.
 * unmarshal reads a fixed sequence of counters, flags and a nested row identifier, then reads the
 * message text only when the return code is nonzero. unmarshalWarning reads a shorter warning
 * block into the same buffer. processError and processWarning then convert retCode and the stored
 * bytes through the engine's character converter. init clears the return code and message before
 * reuse.
 */
using System;
using System.IO;
using java.sql;
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using JCO = com.ms.vjsharp.cor;
using JLO = com.ms.vjsharp.lang;

namespace oracle.jdbc.ttc7
{
   public class TTIoer : TTIMsg
   {
      private readonly int MAXERRBUF = 512;

      private long curRowNumber;
      public int    retCode;
      private int          arrayElemWError;
      private int          arrayElemErrno;
      private int          currCursorID;
      private short        errorPosition;
      private short        sqlType;
      private sbyte           oerFatal;
      private short        flags;
      private short        userCursorOpt;
      private short        upiParam;
      private short        warningFlag;

      private TTIrid       rid;

      private int          osError;
      private short        stmtNumber;
      private short        callNumber;
      private int          pad1;
      private long         successIters;

      private int     warnLength;
      private int     warnFlag;
      
      /// <summary>
      /// One-element array holding the usable byte count of errorMsg, set by whichever unmarshal
      /// method filled it.
      /// </summary>
      private int     []   errorLength = new int[1];
      private sbyte      []   errorMsg;

      public const int ORA1403 = 1403;

      public TTIoer(MAREngine meg)
      {
         setMarshalingEngine(meg);
         rid = new TTIrid(meg);
      }

      public virtual void init()
      {
         retCode = 0;
         errorMsg = null;
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void unmarshal() 
      {
         // Field order and widths must match the server's block exactly; the nested rid read in
         // the middle consumes its own fields before osError.
         curRowNumber    = meg.unmarshalUB4();
         retCode         = meg.unmarshalUB2();
         arrayElemWError = meg.unmarshalUB2();
         arrayElemErrno  = meg.unmarshalUB2();
         currCursorID    = meg.unmarshalUB2();
         errorPosition   = meg.unmarshalSB2();
         sqlType         = meg.unmarshalUB1();
         oerFatal        = meg.unmarshalSB1();
         flags           = meg.unmarshalSB2();
         userCursorOpt   = meg.unmarshalSB2();
         upiParam        = meg.unmarshalUB1();
         warningFlag     = meg.unmarshalUB1();
         rid.unmarshal();
         osError         = meg.unmarshalSWORD();
         stmtNumber      = meg.unmarshalUB1();
         callNumber      = meg.unmarshalUB1();
         pad1            = meg.unmarshalUB2();
         successIters    = meg.unmarshalUB4();
         
         // Message text is present only when retCode is nonzero, so a success leaves errorMsg as
         // init set it.
         if (retCode != 0)
         {
            errorMsg = meg.unmarshalCLRforREFS() ;
            errorLength[0] = errorMsg.Length ;
         } // end if
         return;
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void unmarshalWarning() 
      {
         retCode = meg.unmarshalUB2();
         warnLength = meg.unmarshalUB2();
         warnFlag = meg.unmarshalUB2();

         if (retCode != 0)
         {
            if (warnLength > 0)
            {
               // The first byte may be a length prefix. With warnLength 5, a first byte of 5 means
               // five text bytes follow; any other value is kept as the first text byte and four
               // more are read.
               int last = meg.unmarshalUB1();

               errorMsg = new sbyte[warnLength];
               if ( last == warnLength )
                  meg.getNBytes(errorMsg, 0, warnLength);
               else
               {
                     sbyte []  temp = new sbyte[warnLength-1]; 
                     meg.getNBytes(temp, 0, warnLength-1);
                     errorMsg[0] = (sbyte)last;
                     System.Array.Copy(temp, 0, errorMsg, 1, warnLength-1);

               }

               errorLength[0] = warnLength;
            }
         }
      }

   /**
    * @exception DBException.SQLEXCEPTION()
    */
   public virtual void print(int on,int funcCall,int option) 
      {
         System.Console.Out.WriteLine( "**** Retcode is " + retCode );
         if (retCode != 0) 
         {
           System.Console.Out.WriteLine("**** Error Message: " +
               meg.conv.CharBytesToString(errorMsg, errorLength[0]));
         }
         else 
         {
            // On success, text is printed only when warnFlag is set, using warnLength as the byte
            // count.
            if (warnFlag != 0)
               OracleLog.print(this, on,funcCall, option, "Warning Message: " + meg.conv.CharBytesToString(errorMsg, warnLength));
         }
      }

      public virtual void processError() 
      {
         // A nonzero retCode becomes an SQLException whose vendor code is retCode and whose SQL
         // state comes from DBError.ErrorToSQLState.
         if (retCode != 0) 
         {
            String errorMessage = meg.conv.CharBytesToString(errorMsg, errorLength[0]);
            String sqlState = DBError.ErrorToSQLState(retCode);
            int err = retCode;
            SQLException e = new SQLException(errorMessage, sqlState, err);
            throw e;
         }
         else 
         {
            // Bit 0 marks the warning flags as meaningful. After it is cleared, bit 32 or bit 4
            // raises error 110, so 0x21 throws while 0x01 alone does not.
            if ((warningFlag & 1) == 1) 
            {
               int warningFlag_ = warningFlag & (~0x01);
               if (( (warningFlag_ & 32 )== 32) || ((warningFlag_ & 4) == 4))
               {
                  throw DBError.newSqlException(110, null);
               }
            }
         }
      }

      public virtual void processWarning() 
      {
         if (retCode != 0) 
         {
            String warningMessage = meg.conv.CharBytesToString(errorMsg, errorLength[0]);
            String sqlState = DBError.ErrorToSQLState(retCode);
            int err = retCode;
            // Throws whatever DBError.addSqlWarning returns; a zero retCode returns normally.
            throw DBError.addSqlWarning(null, warningMessage, sqlState, err);
         }
      }

      public virtual int getCurRowNumber()
      {
         return (int)curRowNumber;
      }
      public virtual int getRetCode()
      {
         return retCode;
      }
   }
}
