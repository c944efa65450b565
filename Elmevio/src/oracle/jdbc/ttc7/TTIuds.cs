/*
 * Reads one column description from the server: the type description through its own TTIoac, then
 * a null flag and a one-byte value. The parameterless constructor leaves udsoac and the engine
 * unset, so unmarshal and print need the engine constructor.
 */
using JCO = com.ms.vjsharp.cor;
using oracle.jdbc.driver;

namespace oracle.jdbc.ttc7
{
   public class TTIuds : TTIMsg
   {
      public TTIoac        udsoac;
      public bool udsnull;
      public short udscnl;

   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public TTIuds(MAREngine meg)
      {
         setMarshalingEngine(meg);
         udsoac = new TTIoac(meg);
      }

      public TTIuds()
      {
      }
      
   /**
    * @exception DBException.SQLEXCEPTION()
    * @exception java.io.IOException
    */
   public virtual void unmarshal() 
      {
         udsoac.unmarshal();
         int nullFlag = meg.unmarshalUB1();
         // Any nonzero flag byte counts as true.
         udsnull = (nullFlag > 0);
         udscnl = meg.unmarshalUB1();
      }

public virtual void print(int on,int funcCall,int option)
{
   OracleLog.print(this, on,funcCall, option, "   ---- Enter: TTIuds.print --- ");
   udsoac.print(on,funcCall, option);
   OracleLog.print(this, on,funcCall, option, "   TTIuds.udsnull  = " + udsnull);
   OracleLog.print(this, on,funcCall, option, "   TTIuds.udscnl   = " + (int)udscnl);
   OracleLog.print(this, on,funcCall, option, "   ---- Exit: TTIuds.print --- ");
}

      
   }
}
