/*
 * Adds an integrity checksum and the session's encryption step to the payload of a network data
 * packet on send, and reverses both on receive. The constructor and receive() take the algorithm
 * objects from the session's ano and add their per-packet sizes to cryptoOverhead, which
 * putDataInBuffer keeps free at the end of the buffer. send() first calls setupSessionKey while
 * keyState is below 2, then checksumAndEncrypt rewrites the payload in place and appends one flag
 * byte before the base send. On receive, only type 6 packets go through decryptAndChecksum, which
 * drops that trailing byte and restores the plain payload at dataOff.
 */
using System;

namespace oracle.net.ano
{
    public class CryptoDataPacket : oracle.net.ns.DataPacket, oracle.net.ns.SQLnetDef
    {
        private oracle.net.aso.C07 integrityAlg;
        private Ano ano;
        /// <summary>
        /// Bytes held back per packet: the value of encryptionAlg.b(), plus integrityAlg.size(),
        /// plus one for the trailing flag byte. receive() adds to it again for each type 6 packet
        /// and never resets it.
        /// </summary>
        private int cryptoOverhead;
        /// <summary>
        /// While below 2, send() runs setupSessionKey before every packet and the trailing flag
        /// byte is 0. setupSessionKey sets it to 3, after which the flag byte is 1.
        /// </summary>
        private int keyState;
        private oracle.net.aso.C10 encryptionAlg;

        public override void receive()
        {
            //// Receive DataPacket from the socket
            base.receive();
            // Packets of any other type keep the contents the base receive produced.
            if (type != 6)
            {
                return;
            }
            else
            {
                ano = sAtts.ano;
                if (ano.encryptionAlg != null)
                {
                    encryptionAlg = ano.encryptionAlg;
                    cryptoOverhead += encryptionAlg.b();
                    // A pending renew request is applied to both algorithms and then cleared, so
                    // it takes effect on one received packet only.
                    if (ano.getRenewKey())
                    {
                        encryptionAlg.a(null, null);
                    }
                }
                //// Extracting the Integrity Alg. from the secAlg list
                //// and adjusting the crypto checksum length
                if (ano.dataIntegrityAlg != null)
                {
                    integrityAlg = ano.dataIntegrityAlg;
                    cryptoOverhead += integrityAlg.size();
                    if (ano.getRenewKey())
                        integrityAlg.renew();
                }
                cryptoOverhead++;
                ano.setRenewKey(false);
                try
                {
                    decryptAndChecksum();
                }
                catch (java.io.IOException e)
                {
                    throw e;
                }
                return;
            }
        }

        public CryptoDataPacket(oracle.net.ns.SessionAtts param0):
            base(param0)
        {
            ano = param0.ano;
            if (param0.ano.encryptionAlg != null)
            {
                encryptionAlg = param0.ano.encryptionAlg;
                cryptoOverhead += encryptionAlg.b();
            }
            if (param0.ano.dataIntegrityAlg != null)
            {
                integrityAlg = param0.ano.dataIntegrityAlg;
                cryptoOverhead += integrityAlg.size();
            }
            cryptoOverhead++;
        }
        public virtual void decryptAndChecksum()
        {
            // compare() returning true counts as a failed checksum here.
            bool checksumFailed = true;
            // The last byte is the flag byte from checksumAndEncrypt and is left out. For example,
            // dataLen 25 with a 16-byte checksum gives 24 received bytes. If e() returns 24, then
            // bytes 8 to 23 are the checksum and bytes 0 to 7 are the payload.
            sbyte[] received = new sbyte[dataLen - 1];
            dataLen--;
            Array.Copy(buffer, dataOff, received, 0, dataLen);
            sbyte[] decrypted;
            if (encryptionAlg != null)
            {
                decrypted = encryptionAlg.e(received);
            }
            else
            {
                decrypted = received;
            }
            java.io.IOException error;
            if (decrypted == null)
            {
                error = new java.io.IOException("Bad buffer - Fail to decrypt buffer");
                throw error;
            }
            else
            {
                dataLen = decrypted.Length;
                if (integrityAlg != null)
                {
                    sbyte[] checksum = new sbyte[integrityAlg.size()];
                    dataLen -= integrityAlg.size();
                    Array.Copy(decrypted, dataLen, checksum, 0, integrityAlg.size());
                    sbyte[] payload = new sbyte[dataLen];
                    Array.Copy(decrypted, 0, payload, 0, dataLen);
                    if (integrityAlg.compare(payload, checksum) == checksumFailed)
                    {
                        error = new java.io.IOException("Checksum fail");
                        throw error;
                    }
                    Array.Copy(payload, 0, buffer, dataOff, dataLen);
                }
                else
                {
                    Array.Copy(decrypted, 0, buffer, dataOff, dataLen);
                }
                // The packet now ends right after the restored payload. pktOffset goes back to 10,
                // the same base that checksumAndEncrypt adds dataLen to.
                length = dataOff + dataLen;
                pktOffset = 10;
                return;
            }
        }
        /// <summary>
        /// Example: 8 payload bytes and a 16-byte checksum make 24 combined bytes. If d() returns
        /// 32, dataLen is 32, then 33 with the flag byte, so length becomes 43.
        /// </summary>
        public virtual void checksumAndEncrypt()
        {
            sbyte[] payload = new sbyte[availableBytesToSend];
            Array.Copy(buffer, dataOff, payload, 0, payload.Length);
            sbyte[] checksum = null;
            dataLen = availableBytesToSend;
            if (integrityAlg != null)
            {
                checksum = integrityAlg.compute(payload, payload.Length);
                if (checksum != null)
                {
                    dataLen += checksum.Length;
                }
            }
            sbyte[] combined = new sbyte[dataLen];
            Array.Copy(payload, 0, combined, 0, payload.Length);
            if (checksum != null)
            {
                Array.Copy(checksum, 0, combined, payload.Length, checksum.Length);
            }
            if (encryptionAlg != null)
            {
                sbyte[] encrypted = encryptionAlg.d(combined);
                java.io.IOException error;
                if (encrypted == null)
                {
                    error = new java.io.IOException("Fail to encrypt buffer");
                    throw error;
                }
                else
                {
                    dataLen = encrypted.Length;
                    Array.Copy(encrypted, 0, buffer, dataOff, dataLen);
                }
            }
            else if (integrityAlg != null)
            {
                // With no encryption the combined bytes are copied back. With neither algorithm,
                // combined equals the payload already at dataOff, so the buffer is left as it is.
                Array.Copy(combined, 0, buffer, dataOff, dataLen);
            }
            // This write depends on putDataInBuffer having kept cryptoOverhead bytes free past the
            // payload.
            buffer[dataOff + dataLen] = (sbyte)(keyState < 2 ? 0 : 1);
            dataLen++;
            pktOffset = 10 + dataLen;
            length = 10 + dataLen;
        }
        public override void send(int flags)
        {
            java.io.IOException error;
            if (keyState < 2)
            {
                try
                {
                    this.setupSessionKey();
                }
                catch (java.io.IOException ex)
                {
                    error = ex;
                    throw error;
                }
            }
            try
            {
                checksumAndEncrypt();
            }
            catch (java.io.IOException ex)
            {
                error = ex;
                throw error;
            }
            base.send(flags);
        }
        /// <summary>
        /// Without an o3log key this does nothing and keyState stays below 2, so the next send
        /// tries again. The key is as long as the longer of the two inputs and starts as a copy of
        /// it. Its first 8 bytes are then replaced by the XOR of both keys. For example, with
        /// lengths 16 and 8, bytes 0 to 7 are XORed and bytes 8 to 15 come from the 16-byte key.
        /// </summary>
        private void setupSessionKey()
        {
            sbyte[] sessionKey = this.ano.getSessionKey();
            sbyte[] o3logKey = this.ano.getO3logSessionKey();
            if (o3logKey != null)
            {
                sbyte[] key = new sbyte[Math.Max(o3logKey.Length, sessionKey.Length)];
                sbyte[] longer = (o3logKey.Length <= sessionKey.Length ? sessionKey : o3logKey);
                Array.Copy(longer, 0, key, 0, longer.Length);
                java.io.IOException error;
                if (o3logKey.Length < 8 || sessionKey.Length < 8)
                {
                    error = new java.io.IOException("Key is too small");
                    throw error;
                }
                else
                {
                    int index = 0;
                    while (index < 8)
                    {
                        key[index] = (sbyte)((o3logKey[index] ^ sessionKey[index]) & 255);
                        index++;
                    }
                    sbyte[] iv = this.ano.getInitializationVector();
                    if (this.encryptionAlg != null)
                    {
                        this.encryptionAlg.a(key, iv);
                    }
                    if (this.integrityAlg != null)
                    {
                        this.integrityAlg.takeSessionKey(key, iv);
                    }
                    keyState = 3;
                    return;
                }
            }
        }
        public override int putDataInBuffer(sbyte[] source, int offset, int maxCount)
        {
            // Copies only what fits before the reserved crypto bytes. For example, with a
            // 2048-byte buffer, overhead 25 and pktOffset 10, at most 2013 bytes are copied. The
            // buffer is marked full when the data reaches exactly that limit. A result of 0 or
            // less means nothing was copied.
            int copied = Math.Min(buffer.Length - cryptoOverhead - pktOffset, maxCount);
            if (copied > 0)
            {
                Array.Copy(source, offset, buffer, pktOffset, copied);
                pktOffset += copied;
                isBufferFull = (pktOffset + cryptoOverhead != buffer.Length ? 0 : 1) != 0;
                // This is the payload length from dataOff that checksumAndEncrypt will process.
                availableBytesToSend = dataOff >= pktOffset ? 0 : pktOffset - dataOff;
            }
            return copied;
        }
    }
}
