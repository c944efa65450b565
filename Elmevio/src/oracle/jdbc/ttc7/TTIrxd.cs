using oracle.jdbc.driver;

namespace oracle.jdbc.ttc7
{
/// <summary>
/// Row data message, code 7, sent from binds and read into defines.
/// </summary>
public class TTIrxd : TTIMsg
{
   public TTCDataSet    binds;
   public TTCDataSet    defines;
   public TTCDataSet    rxdDataSet;

public TTIrxd(MAREngine mare)
   : base(7)
{
   setMarshalingEngine(mare);
}

/// <summary>
/// Clears rxdDataSet so the next unmarshal picks the set again.
/// </summary>
public virtual void init(TTCDataSet binds, TTCDataSet defines)
{

   this.binds = binds;
   this.defines = defines;
   this.rxdDataSet = null;
}

/**
 * @exception DBException.SQLEXCEPTION()
 * @exception java.io.IOException
 */
public virtual void marshal()
{
   marshalTTCcode();
   binds.marshalRow();
}

      /**
       * @exception DBException.SQLEXCEPTION()
       * @exception java.io.IOException
       */
      public virtual bool unmarshal()
        // returns true if they contain error info, but it is reported back to caller
      {
         bool hasError = false;

         // Rows are read into defines when present, otherwise into binds.
         rxdDataSet = (defines != null ? defines : binds);  
         hasError = rxdDataSet.unmarshalRow();        // extra checking done now 
         return hasError;
      }

      public virtual bool unmarshal(int numRows, int numCols)
      {
         // Uses the set chosen by the last parameterless unmarshal; calling this first fails since
         // rxdDataSet is still null.
         rxdDataSet.unmarshalRow(numRows,numCols);
         return false;
      }
}
}
