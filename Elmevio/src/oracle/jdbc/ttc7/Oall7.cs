/*
 * Builds and reads the combined parse, bind, define, execute and fetch call, function code 71.
 * init takes an operation kind, a statement type, a cursor, the statement bytes and the bind and
 * define data sets; setOptions turns the kind and type into an option bit mask, and init fills an
 * input vector with an iteration count. marshal writes the options, cursor, pointer flags and
 * lengths, then the statement, link and input vector. receive consumes reply tokens, passing
 * header data to rxh, rows to rxd and the status to oer. It stops at the status or when
 * rxd.unmarshal returns true; getColumnsUptoNextSream resumes from that stop, and getNumRows
 * reports counts by statement type.
 */
namespace oracle.jdbc.ttc7{
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;

public class Oall7 : TTIfun
   {
    /// <summary>
    /// Option bits that setOptions combines into the UB4 options value; init tests EXECUTE and
    /// FETCH through the literals 32 and 64.
    /// </summary>
    public const int PARSE = 1;
    public const int BIND = 8;
    public const int DEFINE = 16;
    public const int EXECUTE = 32;
    public const int FETCH = 64;
    public const int CANCEL = 128;
    public const int COMMIT = 256;
    public const int EXACTFE = 512;
    public const int SNDIOV = 1024;
    public const int NOPLSQL = 32768;
    /// <summary>
    /// Set from oer.getCurRowNumber when the status token arrives, and reported by getNumRows for
    /// types 2 and 3.
    /// </summary>
    public int rowsProcessed;
    /// <summary>
    /// True when receive stopped because rxd.unmarshal returned true rather than at the status
    /// token; getNumRows then returns -2.
    /// </summary>
    [JavaFlags(0)]
    public bool streamingOn;
    private readonly int OACSIZE;
    private long options;
    private int cursor;
    private sbyte[] sqlStmt;
    private sbyte[] dbLink;
    /// <summary>
    /// Seven UB4 values sent at the end of marshal. Element 0 is 1, element 1 holds the iteration
    /// count set in init, and the rest stay 0.
    /// </summary>
    private long[] inVector;
    /// <summary>
    /// Two slots; receive keeps only the first two values of a returned vector.
    /// </summary>
    private long[] outVector;
    private bool outVecO2U;
    private int outVecRet;
    private bool outVecRetO2U;
    private bool plsql;
    private DBType[] bindTypes;
    private sbyte[] bindArgs;
    public TTCDataSet binds;
    public TTCDataSet defines;
    public TTIrxd rxd;
    public TTIrxh rxh;
    /// <summary>
    /// Statement type from init. Type 0 counts rows from defines, type 1 sets plsql and counts from
    /// binds, and types 2 and 3 use rowsProcessed.
    /// </summary>
    private sbyte type;
    /// <summary>
    /// False when init gets operation kind 3. Then marshal sends no define pointer and setOptions
    /// never adds DEFINE.
    /// </summary>
    private bool sendDefines;
    
    [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    public Oall7(MAREngine param0): base((sbyte) 3, 0, (sbyte) 71){
        this.streamingOn = false;
        this.OACSIZE = 23;
        this.sqlStmt = new sbyte[0];
        this.dbLink = new sbyte[0];
        this.inVector = new long[0];
        this.outVector = new long[0];
        this.outVecO2U = false;
        this.outVecRetO2U = false;
        this.plsql = false;
        this.sendDefines = true;
        ((TTIMsg) this).setMarshalingEngine(param0);
        // The object from meg.types.newTTCMsgObject for type 3 is cast, so that call must return a
        // TTIrxh.
        this.rxh = (TTIrxh) meg.types.newTTCMsgObject((sbyte) 3, meg);
        this.rxd = new TTIrxd(meg);
        this.oer = new TTIoer(meg);
    }
    
    /// <summary>
    /// Resets the per-call state, then sets type and sendDefines before calling setOptions, because
    /// setOptions reads both. A null statement raises error 431.
    /// </summary>
    [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    public virtual void init(sbyte param0, sbyte param1, int param2, sbyte[] param3, TTCDataSet param4, TTCDataSet param5){
        this.rowsProcessed = 0;
        this.streamingOn = false;
        this.options = 0;
        this.dbLink = new sbyte[0];
        this.plsql = false;
        this.bindTypes = null;
        this.bindArgs = null;
        this.rxh.init();
        this.rxd.init(param4, param5);
        this.oer.init();
        if(param3 == null)
            DBError.throwSqlException(431, null);

        this.binds = param4;
        this.defines = param5;
        this.type = param1;
        if(param0 == 3)
            this.sendDefines = false;
        else
            this.sendDefines = true;

        this.options = this.setOptions(param0, param1, param4, param5);
        if(this.type == 1)
            this.plsql = true;

        this.cursor = param2;
        this.sqlStmt = param3;
        this.inVector = new long[7];
        this.inVector[0] = 1;
        // Sets the iteration count. PL/SQL gets 1. EXECUTE without FETCH gets the bind depth, or 1
        // when it is 0, and FETCH gets the define depth; otherwise the count stays 0. Example: a
        // type 2 statement run with kind 4 and 5 bind rows has options 32809, so the count is 5.
        if(this.plsql)
            this.inVector[1] = 1;
        else if((this.options & 32) > 0 && (this.options & 64) == 0)
            this.inVector[1] = this.binds.depth != 0 ? this.binds.depth : 1;
        else if((this.options & 64) > 0)
            this.inVector[1] = this.defines.depth;

        this.outVecO2U = true;
        this.outVecRetO2U = false;
        this.outVector = new long[2];
    }
    
    /// <summary>
    /// Token 7 row data is accepted only after a token 6 header or a token 11 vector. Token 8 may
    /// appear once. Any token other than 4, 6, 7, 8 and 11 raises error 401.
    /// </summary>
    [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    public virtual void receive(){
        int position = 0;
        int depth = 0;
        int channel = 0;
        this.rowsProcessed = 0;
        while(true)
        {
            int num = meg.unmarshalSB1();
            switch(num)
            {
                // A non-empty I/O vector is applied to binds, which must then be a
                // PlsqlTTCDataSet. A row reader returned from processRXD replaces rxd for the rows
                // that follow.
                case 11:
                    TTIiov aTTIiov = new TTIiov(meg);
                    aTTIiov.init();
                    aTTIiov.unmarshal();
                    if(!aTTIiov.isIOVectorEmpty())
                    {
                        PlsqlTTCDataSet aPlsqlTTCDataSet = (PlsqlTTCDataSet) this.binds;
                        aPlsqlTTCDataSet.setIOVector(aTTIiov.getIOVector());
                        TTIrxd aTTIrxd;
                        if((aTTIrxd = aTTIiov.processRXD(aPlsqlTTCDataSet)) != null)
                            this.rxd = aTTIrxd;
                    }
                    channel = 1;
                    break;
                case 6:
                    this.rxh.init();
                    this.rxh.unmarshal();
                    // A header with a non-zero uacBufLength raises error 405.
                    if(this.rxh.uacBufLength > 0)
                        DBError.throwSqlException(405, null);
                    position = 1;
                    break;
                case 7:
                    if(position == 0 && channel == 0)
                        DBError.throwSqlException(401, null);
                    // When rxd.unmarshal returns false the loop keeps reading. When it returns
                    // true, streamingOn is set and control goes back to the caller mid-reply.
                    if(!this.rxd.unmarshal())
                        break;
                    this.streamingOn = true;
                    return;
                case 8:
                    if(depth != 0)
                        DBError.throwSqlException(401, null);
                    // Reads all outVecRet values so the stream stays aligned, but keeps only as
                    // many as outVector holds (2).
                    this.outVecRet = meg.unmarshalUB2();
                    for(int i = 0; i < this.outVecRet; i = 1 + i)
                    {
                        long outValue = meg.unmarshalUB4();
                        if(i < this.outVector.Length)
                            this.outVector[i] = outValue;
                    }
                    depth = 1;
                    break;
                case 4:
                    this.oer.init();
                    this.oer.unmarshal();
                    // For type 0, status code 1403 is not passed to processError. Every other code
                    // is, as is any code for the other types.
                    this.rowsProcessed = this.oer.getCurRowNumber();
                    if(this.type != 0 || (this.type == 0 && this.oer.retCode != 1403))
                        this.oer.processError();
                    return;
                default:
                    DBError.throwSqlException(401, null);
                    break;
            }
        }
    }
    
    /// <summary>
    /// Clears streamingOn and continues reading. True means another stream stop was reached; false
    /// means the status token ended the reply.
    /// </summary>
    [JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    public virtual bool getColumnsUptoNextSream(){
        this.streamingOn = false;
        this.receive();
        return this.streamingOn;
    }
    
    /// <summary>
    /// Returns 0 for a type outside 0 to 3.
    /// </summary>
    public virtual int getNumRows(){
        int num = 0;
        if(this.streamingOn)
            num = -2;
        else
        {
            switch(this.type - 0)
            {
                case 0:
                {
                    num = this.defines.unmarshaledRows;
                    break;
                }
                case 2:
                case 3:
                {
                    num = this.rowsProcessed;
                    break;
                }
                case 1:
                {
                    num = this.binds.unmarshaledRows;
                    break;
                }
            }
        }

        return num;
    }
    
    /// <summary>
    /// Sums data_size plus 1 over param1 items of each DBData, then adds 1 per DBData. It returns 0
    /// for a null array or a param1 below 1. Example: 2 entries with 3 items of size 4 give 2 × (3
    /// × 5 + 1) = 32.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private int getItemsValueLength(DBData[] param0, int param1){
        int num = 0;
        if(param0 != null && param1 >= 1)
        {
            for(int i = 0; i < param0.Length; i = 1 + i)
            {
                for(int j = 0; j < param1; j = 1 + j)
                {
                    num += param0[i].getItem(j).data_size;
                    num++;
                }

                num++;
            }
        }

        return num;
    }
    
    /// <summary>
    /// The output vector length is sent as 0 unless outVecO2U is set. The trailing bytes are the
    /// statement, the link and the input vector values, in the same order as their pointer flags.
    /// </summary>
    [JavaFlags(4)]
    [JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    public override void marshal(){
        bool flag = true;
        base.marshalFunHeader();
        meg.marshalUB4(this.options);
        meg.marshalSWORD(this.cursor);
        if(this.sqlStmt.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.sqlStmt.Length);
        if(this.dbLink.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.dbLink.Length);
        if(this.inVector.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.inVector.Length);
        meg.marshalO2U(this.outVecO2U);
        meg.marshalSB4(!this.outVecO2U ? 0 : this.outVector.Length);
        meg.marshalO2U(this.outVecRetO2U);
        int num;
        // With sendDefines false or no define columns, a null pointer and a count of 0 go out.
        if((num = this.defines.numberOfColumns()) > 0 && this.sendDefines == flag)
        {
            meg.marshalPTR();
            meg.marshalSWORD(num);
        }
        else
        {
            meg.marshalNULLPTR();
            meg.marshalSWORD(0);
        }

        int num2;
        if((num2 = this.binds.numberOfColumns()) > 0)
            meg.marshalPTR();
        else
            meg.marshalNULLPTR();

        meg.marshalSWORD(num2);
        meg.marshalCHR(this.sqlStmt);
        meg.marshalCHR(this.dbLink);
        meg.marshalUB4Array(this.inVector);
    }
    
    /// <summary>
    /// Maps operation kind param0 and statement type param1 to bits from the constants above.
    /// Unless the type is 1, it then adds BIND when binds.depth is nonzero, and DEFINE when defines
    /// are sent and have depth. An unknown kind or type raises error 432.
    /// </summary>
    [JavaThrownExceptions("1;java/sql/SQLException;")]
    private long setOptions(sbyte param0, sbyte param1, TTCDataSet param2, TTCDataSet param3){
        bool flag = true;
        long num = 0;
        switch(param0)
        {
            // Kind 2 gives 32800, which is NOPLSQL | EXECUTE; adding PARSE makes 32801.
            case 2:
                num = 32800;
                num |= 1;
                break;
            case 1:
                num |= 1;
                break;
            // Kind 4 adds PARSE to the bits of kind 3. Example: kind 4 with type 0 gives 1 | 32864
            // = 32865, which is PARSE | EXECUTE | FETCH | NOPLSQL. With nonzero bind and define
            // depths the result is 32889.
            case 4:
            case 3:
                if(param0 == 4)
                    num = 1;
                switch(param1 - 0)
                {
                    case 0:
                        num |= 32864;
                        break;
                    case 1:
                        // Type 1 with bind rows gets 1064, which is BIND | EXECUTE | SNDIOV;
                        // without bind rows it gets only EXECUTE.
                        if(param2.depth > 0)
                            num |= 1064;
                        else
                            num |= 32;
                        break;
                    case 2:
                    case 3:
                        num |= 32800;
                        break;
                    default:
                        DBError.throwSqlException(432, null);
                        break;
                }
                break;
            // Kind 5 is FETCH | NOPLSQL, without PARSE or EXECUTE.
            case 5:
                num = 32832;
                break;
            default:
                DBError.throwSqlException(432, null);
                break;
        }

        // Reads this.type and sendDefines, which init sets before calling here.
        if(this.type != 1)
        {
            if(param2.depth != 0)
                num |= 8;

            if(this.sendDefines == flag && param3.depth != 0)
                num |= 16;
        }

        num &= -1;
        return num;
    }

   }

}
