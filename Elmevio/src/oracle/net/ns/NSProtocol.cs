using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using oracle.net.resolver;

namespace oracle.net.ns
{
    /// <summary>
    /// Wraps one client session: connect state, break and reset markers, and access to the session
    /// streams.
    /// </summary>
    [JavaInterfaces("2;oracle/net/ns/Communication;oracle/net/ns/SQLnetDef;")]
    public class NSProtocol:Communication, oracle.net.ns.SQLnetDef
    {
        public NSProtocol()
        {
            // Both sizes start at the 32767 ceiling; establishConnection replaces them with the
            // resolved values through the clamping setters.
            this.sAtts = new oracle.net.ns.SessionAtts(32767, 32767);
            this.sAtts.connected = false;
        }
        
        /// <summary>
        /// Resolves the address, opens the transport and sends connect packets until the listener
        /// accepts: a redirect moves to the address it names, a refusal moves to the next resolved
        /// option (206 when none is left), a resend repeats the request. With the session accepted
        /// the session streams are built and the ANO services are negotiated.
        /// </summary>
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  connect(System.String url, java.util.Properties props)
        {
            if (sAtts.connected)
                throw new NetException(201);
            if (url == null)
                throw new NetException(208);
            addrRes = new oracle.net.resolver.AddrResolution(url, props);
            if (addrRes.connection_revised)
                url = addrRes.getTNSAddress();
            sAtts.profile = new ClientProfile(props);
            if (establishConnection(url) == null)
                throw new NetException(20);
            if (ACTIVATE_ANO)
            {
                oracle.net.ano.Ano ano = new oracle.net.ano.Ano();
                ano.init(sAtts);
                sAtts.anoEnabled = true;
            }
            while (!sAtts.connected)
            {
                new ConnectPacket(sAtts).send();
                packet = new Packet(sAtts, sAtts.getSDU());
                packet.receive();
                switch (packet.type)
                {
                    case 2:
                        new AcceptPacket(packet);
                        setNetStreams();
                        sAtts.connected = true;
                        break;
                    case 4:
                        RefusePacket refuse = new RefusePacket(packet);
                        sAtts.cOption.nt.disconnect();
                        sAtts.cOption = null;
                        if (establishConnection(null) == null)
                            throw new NetException(206, refuse.getData());
                        break;
                    case 5:
                        RedirectPacket redirect = new RedirectPacket(packet);
                        sAtts.cOption.nt.disconnect();
                        if (establishConnection(redirect.getData()) == null)
                            throw new NetException(20);
                        break;
                    case 11:
                        break;
                    default:
                        sAtts.cOption.nt.disconnect();
                        throw new NetException(205);
                }
            }
            if (sAtts.anoEnabled)
                sAtts.ano.negotiation();
        }

        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        private void  sendMarker(int marker_type)
        {
            // Marker type 1 uses the one-argument MarkerPacket constructor; any other type is
            // passed explicitly.
            mkPkt = (marker_type == 1)?new oracle.net.ns.MarkerPacket(this.sAtts):new oracle.net.ns.MarkerPacket(this.sAtts, marker_type);
            mkPkt.send();
        }
        
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  disconnect()
        {
            if (!sAtts.connected)
                throw new NetException(200);
            // The session output stream is closed before the transport is disconnected. connected
            // is cleared only when both calls return, so a failure leaves it true.
            sAtts.nsOutputStream.close();
            sAtts.cOption.nt.disconnect();
            
            sAtts.connected = false;
        }
        
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  sendBreak()
        {
            
            if (!sAtts.connected)
                throw new NetException(200);
            sendMarker(1);
            this.mkPkt = null;
        }
        
        [JavaThrownExceptions("2;java/io/IOException;oracle/net/ns/NetException;")]
        public virtual void  sendReset()
        {
            if (!sAtts.connected)
                throw new NetException(200);
            // After the reset marker, incoming packets are read and dropped until a marker packet
            // whose data is 2 clears onBreakReset. If the flag is already false, the method
            // returns right after sending.
            sendMarker(2);
            while (sAtts.onBreakReset)
            {
                // The buffer is sized to the SDU, and Packet.receive rejects longer packets, so
                // the body always fits.
                packet = new oracle.net.ns.Packet(this.sAtts, sAtts.getSDU());
                packet.receive();
                if (packet.type == 12)
                {
                    mkPkt = new oracle.net.ns.MarkerPacket(packet);
                    if (mkPkt.data == 2)
                        sAtts.onBreakReset = false;
                }
            }
            this.mkPkt = null;
        }
        
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public virtual java.io.InputStream getInputStream()
        {
            if (!sAtts.connected)
                throw new NetException(200);
            else
                return sAtts.nsInputStream;
        }
        
        [JavaThrownExceptions("1;oracle/net/ns/NetException;")]
        public virtual java.io.OutputStream getOutputStream()
        {
            if (!sAtts.connected)
                throw new NetException(200);
            else
                return sAtts.nsOutputStream;
        }
        
        [JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        private oracle.net.ns.SessionAtts establishConnection(System.String host)
        {
            sAtts.cOption = addrRes.resolveAndExecute(host);
            
            // When the resolver returns null nothing else is set up, and cOption stays null.
            if (sAtts.cOption == null)
                return null;
            
            sAtts.ntInputStream = sAtts.cOption.nt.getInputStream();
            sAtts.ntOutputStream = sAtts.cOption.nt.getOutputStream();
            
            // Sizes go through the clamping setters before the streams are built on this session
            // object.
            sAtts.setTDU(sAtts.cOption.tdu);
            sAtts.setSDU(sAtts.cOption.sdu);
            
            sAtts.nsOutputStream  = new oracle.net.ns.NetOutputStream(sAtts, 255);
            sAtts.nsInputStream = new oracle.net.ns.NetInputStream(sAtts);
            
            return sAtts;
        }
        
        [JavaThrownExceptions("2;oracle/net/ns/NetException;java/io/IOException;")]
        private void  setNetStreams()
        {
            sAtts.nsOutputStream  = new oracle.net.ns.NetOutputStream(sAtts);
            sAtts.nsInputStream = new oracle.net.ns.NetInputStream(sAtts);
        }
        
        [JavaThrownExceptions("2;oracle/net/ns/NetException;oracle/net/ns/NetException;")]
        public virtual void  setO3logSessionKey(sbyte[] o3logkey)
        {
            // A null key is ignored.
            if (o3logkey != null)
                sAtts.ano.setO3logSessionKey(o3logkey);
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

        private const bool ACTIVATE_ANO = true;
        
        private oracle.net.resolver.AddrResolution addrRes;
        
        private oracle.net.ns.SessionAtts sAtts;
        
        private oracle.net.ns.MarkerPacket mkPkt;
        private oracle.net.ns.Packet packet;
    }
}
