/*
 * Reads the row header the server sends before row data; init zeroes the fields and unmarshal
 * fills them in wire order.
 */
namespace oracle.jdbc.ttc7
{
public class TTIrxh : TTIMsg
{
private const sbyte             FU2O   = 0x01;
private const sbyte             FEOR   = 0x02;
private const sbyte             PLSV   = 0x04;

public short      flags;
public int        numRqsts;
public int        iterNum;
public int        numItersThisTime;
public int        uacBufLength;

public TTIrxh(MAREngine mare)
{
   setMarshalingEngine(mare);
}

public virtual void init()
{
   flags              = 0;
   numRqsts           = 0;
   iterNum            = 0;
   numItersThisTime   = 0;
   uacBufLength       = 0;
}

/**
 * @exception DBException.SQLEXCEPTION()
 * @exception java.io.IOException
 */
public virtual void unmarshal() 
{
   flags              = meg.unmarshalUB1();
   numRqsts           = meg.unmarshalUB1();
   iterNum            = meg.unmarshalUB2();
   // numRqsts adds iterNum times 256 to a one-byte low part, so a low byte of 3 and iterNum 2 give
   // 515, while iterNum itself stays 2.
   numRqsts           += iterNum * 256;
   numItersThisTime   = meg.unmarshalUB2();
   uacBufLength       = meg.unmarshalUB2();
}

      public virtual void print(int on,int funcCall,int option)
      {

      }
}
}
