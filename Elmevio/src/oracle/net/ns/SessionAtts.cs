using System;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.net.nt;
using oracle.net.ano;

namespace oracle.net.ns
{
    /// <summary>
    /// Per-session state shared by the protocol, its packets and its streams: size limits,
    /// transport and session streams, and status flags.
    /// </summary>
    [JavaInterfaces("1;oracle/net/ns/SQLnetDef;")]
    public class SessionAtts:SQLnetDef
    {
        /// <summary>
        /// The constructor stores both sizes as given, without the clamping the setters apply.
        /// </summary>
        public SessionAtts(int param0, int param1)
        {
            sdu = param0;
            tdu = param1;
        }
        
        /// <summary>  This method takes an int value and set it to the SDU.</summary>
        /// <summary> If param is .le 0; sdu will be set to 2K</summary>
        /// <summary> If param .gt MAX_SDU; sdu will be set to MAX_SDU</summary>
        /// <summary> If param .lt MIN_SDU; sdu will be set to MIN_SDU</summary>
        public virtual void  setSDU(int param0)
        {
            // Clamps to 512..32767, with 2048 for zero or negative: 100 gives 512, 40000 gives
            // 32767, 0 gives 2048.
            if (param0 <= 0)
                sdu = 2048;
            else
                if (param0 > 32767)
                    sdu = 32767;
                else
                    if (param0 < 512)
                        sdu = 512;
                    else
                        sdu = param0;
        }
        
        /// <summary>  Method to return the current SDU
        /// </summary>
        public virtual int getSDU()
        {
            return sdu;
        }
        
        /// <summary>  This method takes an int value and set it to the TDU.</summary>
        /// <summary> If param is .le 0; tdu will be set to MAX_TDU</summary>
        /// <summary> If param .gt MAX_TDU; tdu will be set to MAX_TDU</summary>
        /// <summary> if param .lt MIN_TDU; tdu will be set to MIN_TDU</summary>
        public virtual void  setTDU(int param0)
        {
            // Clamps to 255..32767, but zero or negative becomes 32767, unlike the SDU default of
            // 2048: 100 gives 255, 0 gives 32767.
            if (param0 <= 0)
                tdu = 32767;
            else
                if (param0 > 32767)
                    tdu = 32767;
                else
                    if (param0 < 255)
                        tdu = 255;
                    else
                        tdu = param0;
        }
        
        /// <summary>  Method to return the current TDU
        /// </summary>
        public virtual int getTDU()
        {
            return tdu;
        }
        
        /// <summary> Gets the current value of the ANO flags</summary>
        public virtual int getANOFlags()
        {
            // Returns 1 when no ano object has been set.
            int k = 1;
            if (this.ano != null)
                k = this.ano.getNAFlags();
            
            return k;
        }
        
        /// <summary> This method gets the OutputStream 	</summary>
        /// <summary> This is needed for the Native Libraries</summary>
        public virtual java.io.OutputStream getOutputStream()
        {
            return nsOutputStream;
        }
        
        /// <summary> This method gets the inputStream </summary>
        /// <summary> This is needed for the Native Libraries</summary>
        public virtual java.io.InputStream getInputStream()
        {
            // Both getters return the session streams without the connected check that NSProtocol
            // applies.
            return nsInputStream;
        }

        /// <summary>This sets the SDU upon establishing connection</summary>
        /// <summary>This is the current sdu</summary>
        private int sdu;
        
        /// <summary>This sets the TDU upon establishing connection</summary>
        /// <summary>This is the current tdu</summary>
        private int tdu;
        
        /// <summary>This is set for SessionAtts upon establishing connection</summary>
        [JavaFlags(4)]
        public oracle.net.nt.NTAdapter nt;
        /// <summary>
        /// These are the raw transport streams; Packet reads and writes them directly.
        /// </summary>
        [JavaFlags(4)]
        public java.io.InputStream ntInputStream;
        [JavaFlags(4)]
        public java.io.OutputStream ntOutputStream;
        /// <summary>
        /// These are the session-layer streams handed out to callers; turnEncryptionOn can replace
        /// them.
        /// </summary>
        [JavaFlags(4)]
        public NetInputStream nsInputStream;
        [JavaFlags(4)]
        public NetOutputStream nsOutputStream;
        
        /// <summary>Represents all the interesting things about the connection</summary>
        [JavaFlags(4)]
        public oracle.net.nt.ConnOption cOption;
        
        /// <summary>This indicates whether the data is "real" data or EOF.</summary>
        [JavaFlags(4)]
        public bool dataEOF;
        
        /// <summary>Represents whether a connection is made or not</summary>
        [JavaFlags(4)]
        public bool connected;
        
        /// <summary>Represents whether a break was encountered and a reset
        /// must be dealed with
        /// </summary>
        public bool onBreakReset;
        
        /// <summary>Represents client Profile Object</summary>
        public ClientProfile profile;
        
        /// <summary>Represents ANO object for Native Encryption</summary>
        public oracle.net.ano.Ano ano;
        
        /// <summary>Represents if ANO is enabled or not</summary>
        public bool anoEnabled;
        
        /// <summary>Represents the changes needed if we go with Ano encryption</summary>
        public bool isEncryptionActive;
        
        /// <summary>Represents the changes needed if we go with Ano Checksum</summary>
        public bool isChecksumActive;
        
        /// <summary>Represents the changes needed if we go with EncryptionChecksum</summary>
        public bool areEncryptionAndChecksumActive;
        
        /// <summary> This method takes two Streams as input and then sets them as the streams</summary>
        /// <summary> which need to be encrypted</summary>
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public virtual void  turnEncryptionOn(NetInputStream nis, NetOutputStream nos)
        {
            // Both streams are replaced together or not at all; a null argument throws 300 and
            // keeps the current pair.
            if (nis != null && nos != null)
            {
                this.nsInputStream = nis;
                this.nsOutputStream = nos;
            }
            else
                throw new NetException(300);
        }
        
        /// <summary>  This method is for debug purposes to print all the attributes
        /// in the SessionAtts
        /// </summary>
        /// <summary>  Prints all the session attributes</summary>
        public virtual void  print()
        {
            // Debug dump of the size limits, streams and flags to the console; the ano fields are
            // not printed.
            System.Console.Out.WriteLine("Session Attributes: ");
            System.Console.Out.WriteLine((new StringBuilder("sdu            : " )).Append(sdu).ToString());
            System.Console.Out.WriteLine((new StringBuilder("tdu            : " )).Append(tdu).ToString());
            System.Console.Out.WriteLine((new StringBuilder("nt             : " )).Append(nt).ToString());
            System.Console.Out.WriteLine((new StringBuilder("ntInputStream  : " )).Append(ntInputStream).ToString());
            System.Console.Out.WriteLine((new StringBuilder("ntOutputStream : " )).Append(ntOutputStream).ToString());
            System.Console.Out.WriteLine((new StringBuilder("nsInputStream  : " )).Append(nsInputStream).ToString());
            System.Console.Out.WriteLine((new StringBuilder("nsOutputStream : " )).Append(nsOutputStream).ToString());
            System.Console.Out.WriteLine((new StringBuilder("profile        : " )).Append(profile).ToString());
            System.Console.Out.WriteLine((new StringBuilder("cOption        : " )).Append(cOption).ToString());
            System.Console.Out.WriteLine((new StringBuilder("onBreakReset   : " )).Append(onBreakReset).ToString());
            System.Console.Out.WriteLine((new StringBuilder("dataEOF        : " )).Append(dataEOF).ToString());
            System.Console.Out.WriteLine((new StringBuilder("connected      : " )).Append(connected).ToString());
        }

        [JavaFlags(4227072)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
