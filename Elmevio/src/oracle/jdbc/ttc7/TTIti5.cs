/*
 * Reads three fields of the row identifier in order (a four-byte rba, a two-byte partition ID and
 * a one-byte table ID) and prints them through OracleLog; TTIrid reads it before its own fields.
 */
using oracle.jdbc.driver;

namespace oracle.jdbc.ttc7
{ 
public class TTIti5 : TTIMsg
{
   private long        rba;
   private int         partionID;
   private short       tableID;
   
   public TTIti5(MAREngine mare)
   {
      setMarshalingEngine(mare);
   }

/**
 * @exception DBException.SQLEXCEPTION()
 * @exception java.io.IOException
 */
   public virtual void unmarshal() 
   {
      rba = meg.unmarshalUB4();
      partionID = (int)meg.unmarshalUB2();
      tableID = meg.unmarshalUB1();
   }

   public virtual void print(int on,int funcCall,int option)
   {
      OracleLog.print(this, on,funcCall, option, "          rba         :"+rba);
      OracleLog.print(this, on,funcCall, option, "          partition ID:"+partionID);
      OracleLog.print(this, on,funcCall, option, "          table ID    :"+(int)tableID);
   }
}
}
