/*
 * Builds and reads the logon calls sent through the marshaling engine meg. One constructor makes a
 * function 82 logon that carries the user name and an empty password. The other makes a function
 * 81 logon: it derives a session key from the trimmed, unquoted credentials and a caller's byte
 * array, encrypts the password with that key after padding it, and stores the result in expanded
 * form. Both constructors fill the client description fields from connection properties, and
 * marshal writes every field in one fixed layout. receive1st reads the encrypted session key from
 * a reply, and receive2nd reads warnings until the final status; both hand errors to oer.
 */
namespace oracle.jdbc.ttc7{
using c = com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.math;
using java.sql;
using java.util;
using oracle.jdbc;
using oracle.jdbc.dbaccess;
using oracle.jdbc.driver;
using oracle.net.nl;
using oracle.net.ns;

public partial class O3log : TTIfun
   {
    /// <summary>
    /// Held as bytes from meg.conv.StringToCharBytes; marshal sends a null pointer and length 0
    /// when it is empty.
    /// </summary>
    private sbyte[] user;
    /// <summary>
    /// Empty for the function 82 logon. For the 81 logon it is sized to two entries per padded
    /// password byte plus one final hex digit that gives the pad count.
    /// </summary>
    private sbyte[] password;
    private int auditFlag;
    private long connectFlag;
    private int revisionLev;
    private int padO2UPtr;
    private bool padO2U;
    /// <summary>
    /// The five client description fields start empty and are replaced by setSessionFields. Each is
    /// sent as a pointer flag and a length, and its bytes follow near the end of marshal.
    /// </summary>
    private sbyte[] terminal;
    private sbyte[] machine;
    private sbyte[] sysUserName;
    /// <summary>
    /// Sent as a fixed 4096 in every logon message.
    /// </summary>
    private int sizeofUCAUAC;
    private sbyte[] processID;
    private sbyte[] programName;
    private short svrAttrPtr;
    private int lenSvrAttrs;
    private bool svrDataO2U;
    private long svrDataO2UPtr;
    private int lenSvrData;
    private int svrInfoLen;
    private bool svrInfoO2U;
    /// <summary>
    /// Allocated with svrInfoLen bytes, but marshal sends only svrInfoLen and the svrInfoO2U flag,
    /// not this buffer.
    /// </summary>
    private sbyte[] svrInfoO2UPtr;
    private bool retLenO2U;
    private int retLenO2UPtr;
    /// <summary>
    /// Set by receive1st to the 16 characters read after token 8.
    /// </summary>
    public sbyte[] encryptedSK;
    /// <summary>
    /// Computed only by the function 81 constructor from the user, the password and the caller's
    /// byte array; after the other constructor it stays null.
    /// </summary>
    public sbyte[] sessionKey;
    
    /// <summary>
    /// Leaves the password empty and takes the session fields from param2. It switches svrInfoO2U
    /// and retLenO2U to true after the defaults above, so both are sent as true.
    /// </summary>
    [c.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    public O3log(MAREngine param0, string param1, Properties param2, long param3): base((sbyte) 3, 0, (sbyte) 82){
        this.padO2U = false;
        this.terminal = new sbyte[0];
        this.machine = new sbyte[0];
        this.sysUserName = new sbyte[0];
        this.sizeofUCAUAC = 4096;
        this.processID = new sbyte[0];
        this.programName = new sbyte[0];
        this.svrDataO2U = false;
        this.svrInfoLen = 16;
        this.svrInfoO2U = false;
        this.svrInfoO2UPtr = new sbyte[this.svrInfoLen];
        this.retLenO2U = false;
        ((TTIMsg) this).setMarshalingEngine(param0);
        this.user = meg.conv.StringToCharBytes(param1);
        this.password = new sbyte[0];
        this.setSessionFields(param2);
        this.svrInfoO2U = true;
        this.retLenO2U = true;
        this.oer = new TTIoer(this.meg);
    }
    
    /// <summary>
    /// param3 may hold at most 16 bytes; a longer array raises error 413 before any work is done.
    /// param5 becomes the connect flags sent by marshal.
    /// </summary>
    [c.JavaThrownExceptions("2;java/io/IOException;java/sql/SQLException;")]
    public O3log(MAREngine param0, string param1, string param2, sbyte[] param3, Properties param4, long param5): base((sbyte) 3, 0, (sbyte) 81){
        this.padO2U = false;
        this.terminal = new sbyte[0];
        this.machine = new sbyte[0];
        this.sysUserName = new sbyte[0];
        this.sizeofUCAUAC = 4096;
        this.processID = new sbyte[0];
        this.programName = new sbyte[0];
        this.svrDataO2U = false;
        this.svrInfoLen = 16;
        this.svrInfoO2U = false;
        this.svrInfoO2UPtr = new sbyte[this.svrInfoLen];
        this.retLenO2U = false;
        ((TTIMsg) this).setMarshalingEngine(param0);
        this.connectFlag = param5;
        this.oer = new TTIoer(this.meg);
        if(((uint) param3.Length) > 16)
            DBError.throwSqlException(413, null);
        // Blanks are trimmed before the quote test, so a value like ' "abc" ' counts as quoted. A
        // quote at either end is enough to call removeQuotes.
        string trimmedUser = com.ms.vjsharp.lang.StringImpl.trim(param1);
        string trimmedPassword = com.ms.vjsharp.lang.StringImpl.trim(param2);
        string userName = trimmedUser;
        string passwordText = trimmedPassword;
        if(com.ms.vjsharp.lang.StringImpl.startsWith(trimmedUser, "\"") || com.ms.vjsharp.lang.StringImpl.endsWith(trimmedUser, "\""))
            userName = this.removeQuotes(trimmedUser);
        if(com.ms.vjsharp.lang.StringImpl.startsWith(trimmedPassword, "\"") || com.ms.vjsharp.lang.StringImpl.endsWith(trimmedPassword, "\""))
            passwordText = this.removeQuotes(trimmedPassword);
        // The unquoted names go into the session key. The password bytes that are encrypted come
        // from the network representation of the same unquoted text.
        O3LoginClientHelper aO3LoginClientHelper = new O3LoginClientHelper(this.meg.conv.isServerMultiByte());
        this.sessionKey = aO3LoginClientHelper.getSessionKey(userName, passwordText, param3);
        sbyte[] passwordBytes = this.meg.conv.StringToNetworkRep(passwordText);
        sbyte padding;
        // Pads to a multiple of 8. Example: a 5-byte password gives 5 % 8 = 5, so padding is 3 and
        // the padded length is 8. A 16-byte password gives padding 0 and stays 16. The added bytes
        // stay zero as allocated.
        if(((uint) (passwordBytes.Length % 8)) > 0)
            padding = (sbyte) ((int)(8 - (passwordBytes.Length % 8)));
        else
            padding = 0;
        int num = passwordBytes.Length + padding;
        sbyte[] paddedPassword = new sbyte[num];
        java.lang.System.arraycopy(passwordBytes, 0, paddedPassword, 0, passwordBytes.Length);
        sbyte[] encryptedPassword = aO3LoginClientHelper.getEPasswd(this.sessionKey, paddedPassword);
        this.user = meg.conv.StringToCharBytes(param1);
        // Holds two entries per padded byte plus one for the pad digit, so 8 padded bytes give 17
        // entries. The check rejects an encrypted result too long for those entries with error
        // 413.
        this.password = new sbyte[2 * paddedPassword.Length + 1];
        if(((uint) this.password.Length) < (((uint) 2) * encryptedPassword.Length))
            DBError.throwSqlException(413, null);
        RepConversion.bArray2nibbles(encryptedPassword, this.password);
        // Stores the pad count in the last entry as a digit character. Padding 3 gives 3 + 48, the
        // character '3'. Padding is at most 7, so only '0' to '7' occur here.
        int nibble = (sbyte) (padding & 15);
        this.password[this.password.Length - 1] = (sbyte) (nibble >= 10 ? nibble - 10 + 65 : nibble + 48);
        // Runs after setMarshalingEngine, since sessionField converts values through meg.conv.
        this.setSessionFields(param4);
    }
    
    /// <summary>
    /// Reads tokens until the status. Token 8 may appear once and carries a UB2 followed by the
    /// 16-character encrypted session key. A second token 8, or any token other than 8 and 4,
    /// raises error 401. Token 4 is unmarshaled and processed by oer and ends the read.
    /// </summary>
    [c.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    public virtual void receive1st(){
        int depth = 0;
        while(true)
        {
            int token = meg.unmarshalSB1();
            int code = token;
            switch(code)
            {
                case 8:
                    if(depth != 0)
                        DBError.throwSqlException(401, null);
                    int num = meg.unmarshalUB2();
                    this.encryptedSK = meg.unmarshalCHR(16);
                    // A null key read raises error 438.
                    if(this.encryptedSK == null)
                        DBError.throwSqlException(438, null);
                    depth = 1;
                    continue;
                case 4:
                    this.oer.init();
                    this.oer.unmarshal();
                    this.oer.processError();
                    return;
            }
            DBError.throwSqlException(401, null);
        }
    }
    
    /// <summary>
    /// Each token 15 is a warning that oer unmarshals and processes, after which reading goes on.
    /// Token 4 is the final status handled by oer and ends the read. Any other token raises error
    /// 401.
    /// </summary>
    [c.JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
    public virtual void receive2nd(){
        while(true)
        {
            int token = meg.unmarshalSB1();
            int code = token;
            switch(code)
            {
                case 15:
                    this.oer.init();
                    this.oer.unmarshalWarning();
                    this.oer.processWarning();
                    continue;
                case 4:
                    this.oer.init();
                    this.oer.unmarshal();
                    this.oer.processError();
                    return;
                default:
                    DBError.throwSqlException(401, null);
                    break;
            }
        }
    }
    
    /// <summary>
    /// Writes a pointer flag (null pointer when empty) and a length for each variable field, with
    /// the scalar flags and counts in between. The bytes of user, password and the five session
    /// fields follow at the end, in the same order as their flags, so moving any call changes the
    /// message layout.
    /// </summary>
    [c.JavaThrownExceptions("1;java/io/IOException;")]
    public override void marshal(){
        this.marshalFunHeader();
        if(this.user.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.user.Length);
        if(this.password.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.password.Length);
        meg.marshalSB4(this.auditFlag);
        meg.marshalUB4(this.connectFlag);
        meg.marshalSB4(this.revisionLev);
        meg.marshalO2U(this.padO2U);
        if(this.terminal.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.terminal.Length);
        if(this.machine.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.machine.Length);
        if(this.sysUserName.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.sysUserName.Length);
        meg.marshalSB4(this.sizeofUCAUAC);
        if(this.processID.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.processID.Length);
        if(this.programName.Length == 0)
            meg.marshalNULLPTR();
        else
            meg.marshalPTR();

        meg.marshalSB4(this.programName.Length);
        // The server attribute, data and info parts go out only as flags and lengths; none of
        // their bytes follow.
        meg.marshalSB2(this.svrAttrPtr);
        meg.marshalSB4(this.lenSvrAttrs);
        meg.marshalO2U(this.svrDataO2U);
        meg.marshalSB4(this.lenSvrData);
        meg.marshalO2U(this.svrInfoO2U);
        meg.marshalSB4(this.svrInfoLen);
        meg.marshalO2U(this.retLenO2U);
        meg.marshalCHR(this.user);
        meg.marshalCHR(this.password);
        meg.marshalCHR(this.terminal);
        meg.marshalCHR(this.machine);
        meg.marshalCHR(this.sysUserName);
        meg.marshalCHR(this.processID);
        meg.marshalCHR(this.programName);
    }
    /// <summary>
    /// Strips all leading and trailing double quotes but keeps inner ones, so ""ab"c" becomes ab"c.
    /// For a string made only of quotes, neither loop finds a non-quote, num stays 0 and num2 stays
    /// length - 1, so the string comes back unchanged. An empty string gives substring(0, 0), which
    /// is empty.
    /// </summary>
    private string removeQuotes(string param0){
        int num = 0;
        int num2 = com.ms.vjsharp.lang.StringImpl.length(param0) - 1;
        for(int i = 0; i < com.ms.vjsharp.lang.StringImpl.length(param0); i = 1 + i)
        {
            if(com.ms.vjsharp.lang.StringImpl.charAt(param0, i) != '"')
            {
                num = i;
                break;
            }
        }

        int j = com.ms.vjsharp.lang.StringImpl.length(param0) - 1;
        while(j >= 0)
        {
            if(com.ms.vjsharp.lang.StringImpl.charAt(param0, j) != '"')
            {
                num2 = j;
                break;
            }
            j = -1 + j;
        }

        string result = com.ms.vjsharp.lang.StringImpl.substring(param0, num, num2 + 1);
        return result;
    }
    
    /// <summary>
    /// Takes the client description sent with the logon from the connection properties
    /// v$session.terminal, v$session.machine, v$session.osuser, v$session.process and
    /// v$session.program; a missing one is sent empty.
    /// </summary>
    [c.JavaThrownExceptions("1;java/sql/SQLException;")]
    private void setSessionFields(Properties param0){
        this.terminal = sessionField(param0, "v$session.terminal");
        this.machine = sessionField(param0, "v$session.machine");
        this.sysUserName = sessionField(param0, "v$session.osuser");
        this.processID = sessionField(param0, "v$session.process");
        this.programName = sessionField(param0, "v$session.program");
    }

    /// <summary>
    /// Returns an empty array when the properties object is null or lacks the key; marshal then
    /// sends a null pointer and length 0 for it. Otherwise the value is converted with
    /// meg.conv.StringToCharBytes.
    /// </summary>
    [c.JavaThrownExceptions("1;java/sql/SQLException;")]
    private sbyte[] sessionField(Properties param0, string param1){
        string value = param0 == null ? null : param0.getProperty(param1);
        if(value == null)
            return new sbyte[0];
        return this.meg.conv.StringToCharBytes(value);
    }

    /// <summary>
    /// Returns the key from the function 81 constructor, or null after a function 82 logon.
    /// </summary>
    public virtual sbyte[] getSessionKey(){
        return this.sessionKey;
    }

   }
}
