/*
 * Base for protocol messages: it holds the marshaling engine and a one-byte message code, and
 * marshalTTCcode writes that code as UB1, so setMarshalingEngine must be called first.
 */
using oracle.jdbc.driver;
using oracle.jdbc.dbaccess;
using JCO = com.ms.vjsharp.cor;

namespace oracle.jdbc.ttc7
{ 
public class TTIMsg : TTCcodes
{
  public MAREngine             meg;
  public sbyte                 ttcCode;

  public TTIMsg() { }

public TTIMsg(sbyte ttcCode) 
{ 
     this.ttcCode = ttcCode;
}

public virtual void setMarshalingEngine(MAREngine mare) 
{ 
     meg = mare;
}

/**
 * @exception java.io.IOException
 */
public virtual void marshalTTCcode() 
{ 
     meg.marshalUB1((short)ttcCode);
}

/**
 * @exception java.io.IOException
 */
public virtual void send()
{ 
}

}
}
