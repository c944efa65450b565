/*
 * Reads a row identifier from the stream: first the nested TTIti5 fields, then a four-byte block
 * number and a two-byte slot. TTIoer.unmarshal reads one inside its error block.
 */
using oracle.jdbc.driver;

namespace oracle.jdbc.ttc7
{ 
public class TTIrid : TTIMsg
{
   private TTIti5         ti5;

   private long           blockNumber;
   private int            slotNumber;

public TTIrid(MAREngine mare)
{
   setMarshalingEngine(mare);
   ti5            = new TTIti5(mare);
}

/**
 * @exception DBException.SQLEXCEPTION()
 * @exception java.io.IOException
 */
public virtual void unmarshal() 
{
   ti5.unmarshal();
   blockNumber    = meg.unmarshalUB4();
   slotNumber     = meg.unmarshalUB2();
}
      public virtual void print(int on,int funcCall,int option)
      {

      }
}
}
