/*
 * Derives a document's PDF encryption data from an owner password, a user password and four
 * permission switches, then encrypts each object's strings and streams. The constructor computes
 * everything once: the permission flags, a document id, the O entry, a 16-byte file key and the U
 * entry. The order matters, because O feeds the file key and the file key feeds U. Later, encrypt
 * derives a per-object key from the file key and the object's number and generation, then
 * AES-encrypts the data with it. One MD5 instance serves every derivation.
 */
using System;
using com.ms.vjsharp.lang;

namespace elmevio.pdfgenerator.utils
{
	public class Encryptor
	{
		private const int RC4_KEY_SIZE = 16;
		private const int OBJ_NO_SIZE = 3;
		private const int OBJ_GEN_SIZE = 2;
		private const int RC4_S_SIZE = 256;
		private const int ID_RAND_SIZE = 64;
		private const int MD5_ROUNDS = 50;
		private const int RC4_ROUNDS = 20;
		private const int AES_BLOCK_SIZE = 16;
		
		// Revision 4 gives high-quality printing (bit 12), assembling (bit 11) and form filling (bit 9)
		// bits of their own, clear in computeFlags' base; each goes with the permission that covers it.
		private const int FLAG_PRINT = 1 << 2 | 1 << 11;
		private const int FLAG_MODIFY_CONT = 1 << 3 | 1 << 10;
		private const int FLAG_COPY = 1 << 4;
		private const int FLAG_MODIFY_ANNOT = 1 << 5 | 1 << 8;
		
		/// <summary>
		/// Thirty-two bytes that fill out a password shorter than that in padBytes; computeEntryU
		/// also hashes them ahead of the id.
		/// </summary>
		private static readonly System.SByte[] PADDING = new System.SByte[]{unchecked((System.SByte) 0x28), unchecked((System.SByte) 0xbf), unchecked((System.SByte) 0x4e), unchecked((System.SByte) 0x5e), unchecked((System.SByte) 0x4e), unchecked((System.SByte) 0x75), unchecked((System.SByte) 0x8a), unchecked((System.SByte) 0x41), unchecked((System.SByte) 0x64), unchecked((System.SByte) 0x00), unchecked((System.SByte) 0x4e), unchecked((System.SByte) 0x56), unchecked((System.SByte) 0xff), unchecked((System.SByte) 0xfa), unchecked((System.SByte) 0x01), unchecked((System.SByte) 0x08), unchecked((System.SByte) 0x2e), unchecked((System.SByte) 0x2e), unchecked((System.SByte) 0x00), unchecked((System.SByte) 0xb6), unchecked((System.SByte) 0xd0), unchecked((System.SByte) 0x68), unchecked((System.SByte) 0x3e), unchecked((System.SByte) 0x80), unchecked((System.SByte) 0x2f), unchecked((System.SByte) 0x0c), unchecked((System.SByte) 0xa9), unchecked((System.SByte) 0xfe), unchecked((System.SByte) 0x64), unchecked((System.SByte) 0x53), unchecked((System.SByte) 0x69), unchecked((System.SByte) 0x7a)};
		
		// "sAlT", appended to the object key input for AES.
		private static readonly System.SByte[] AES_SALT = new System.SByte[]{0x73, 0x41, 0x6c, 0x54};
		
		/// <summary>
		/// Shared by every derivation, so each method resets it first; without that, bytes left
		/// over from an earlier update call would be hashed into the next digest.
		/// </summary>
		private readonly java.security.MessageDigest md5;

		private readonly int flags;
		private readonly System.SByte[] id;
		private readonly System.SByte[] paddedOwner;
		private readonly System.SByte[] paddedUser;
		private readonly System.SByte[] encKey;
		private readonly System.SByte[] entryO;
		private readonly System.SByte[] entryU;

		private Encryptor(java.security.MessageDigest md5, System.String ownerPasswd, System.String userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
            this.md5 = md5;
			this.flags = computeFlags(flPrint, flModifyCont, flCopy, flModifyAnnot);
			this.id = createId();
			this.paddedUser = padBytes(StringImpl.getBytes(userPasswd));
			// An empty owner password reuses the padded user bytes, so the O entry is then keyed
			// by the user password.
			if (ownerPasswd.Length == 0)
				this.paddedOwner = paddedUser;
			else
				this.paddedOwner = padBytes(StringImpl.getBytes(ownerPasswd));
            
            // computeEncKey hashes entryO, and computeEntryU needs encKey, so these three calls
            // must stay in this order; id and both padded passwords must already be set.
            this.entryO = computeEntryO();
			this.encKey = computeEncKey();
			this.entryU = computeEntryU();
		}
		
		/// <summary>
		/// Null when no MD5 digest is at hand, and the document is then written unencrypted.
		/// </summary>
		public static Encryptor tryCreate(System.String ownerPasswd, System.String userPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
			try
			{
				return new Encryptor(java.security.MessageDigest.getInstance("MD5"), ownerPasswd, userPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
			}
			catch (java.security.NoSuchAlgorithmException ex)
			{
				ocean.common.Err.info(ex);
				return null;
			}
		}
		
		public virtual System.SByte[] getEntryU()
		{
            return entryU;
		}
		
		public virtual System.SByte[] getEntryO()
		{
            return entryO;
		}
		
		public virtual int getFlags()
		{
            return flags;
		}
		
		public virtual System.String printFullId()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(128);
			System.String idString = TextUtils.printHex(id);
            sb.Append("[<");
            sb.Append(idString);
            sb.Append("><");
            sb.Append(idString);
            sb.Append(">]");
            return sb.ToString();
		}
		
		public virtual System.SByte[] encrypt(int objNo, int objGen, System.SByte[] data, int dataSize)
		{
			// Each object number and generation pair yields its own key, so equal data in two
			// objects gives unrelated ciphertext.
			System.SByte[] objKey = this.computeObjKey(objNo, objGen);
			return this.processAES(objKey, data, dataSize);
        }
		
		public virtual System.SByte[] encrypt(int objNo, int objGen, System.String str)
		{
			System.SByte[] objKey = this.computeObjKey(objNo, objGen);
			// Only the first dataSize bytes are encrypted in the other overload; here the whole
			// converted string is.
			System.SByte[] data = StringImpl.getBytes(str);
            return this.processAES(objKey, data, data.Length);
        }
		
		/// <summary>
		/// The size encrypt gives for dataSize bytes: the IV and the data padded to whole AES blocks.
		/// </summary>
		public virtual int countEncryptedSize(int dataSize)
		{
			// The padding always adds at least one byte, so an exact multiple gains a full block:
			// 20 bytes give 16 + 2*16 = 48, and 32 bytes give 16 + 3*16 = 64.
			return AES_BLOCK_SIZE + (dataSize / AES_BLOCK_SIZE + 1) * AES_BLOCK_SIZE;
		}
		
		private static System.SByte[] padBytes(System.SByte[] src)
		{
			int length = PADDING.Length;
			
			System.SByte[] dst = new System.SByte[length];
            int length1 = src.Length;
			// Longer input is cut to 32 bytes. Shorter input keeps its bytes and takes the rest
			// from the start of PADDING: 5 bytes are followed by the first 27 padding bytes. An
			// empty password becomes PADDING itself.
			if (length1 >= length)
			{
				System.Array.Copy(src, 0, dst, 0, length);
			}
			else
			{
				int part1 = src.Length;
				System.Array.Copy(src, 0, dst, 0, part1);
				System.Array.Copy(PADDING, 0, dst, part1, length - part1);
			}
			
			return dst;
		}
		private System.SByte[] createId()
		{
			System.String id = TextUtils.getRandomName(ID_RAND_SIZE);
			md5.reset();
            // The id is the 16-byte MD5 of a generated 64-character name, so it changes with each
            // Encryptor.
            return md5.digest(StringImpl.getBytes(id));
		}
		private System.SByte[] computeEntryO()
		{
            this.md5.reset();
			// The key is the MD5 of the padded owner password, hashed 50 more times; it encrypts
			// the padded user password.
			System.SByte[] key = this.digestRounds(md5.digest(paddedOwner));
            return this.processRC4Rounds(key, paddedUser);
		}
		
		private System.SByte[] computeEntryU()
		{
            this.md5.reset();
            // Together with the digest call below, this hashes PADDING followed by the id as one
            // message.
            this.md5.update(PADDING);
			System.SByte[] entryU = new System.SByte[PADDING.Length];
			// Only the first 16 encrypted bytes are copied, so the last 16 bytes of the 32-byte
			// entry stay zero.
			System.Array.Copy(this.processRC4Rounds(encKey, this.md5.digest(this.id)), 0, entryU, 0, RC4_KEY_SIZE);
			return entryU;
        }
		
		private System.SByte[] digestRounds(System.SByte[] digest)
		{
			for (int i = 0; i < MD5_ROUNDS; i++)
			{
				this.md5.reset();
				// Each round hashes the previous 16-byte result, so the output is always 16 bytes
				// long.
				digest = this.md5.digest(digest);
			}
			return digest;
		}
		
		private System.SByte[] processRC4Rounds(System.SByte[] key, System.SByte[] pt)
		{
			System.SByte[] ct = pt;
			System.SByte[] roundKey = new System.SByte[RC4_KEY_SIZE];
			for (int i = 0; i < RC4_ROUNDS; i++)
			{
				for (int j = 0; j < RC4_KEY_SIZE; j++)
					roundKey[j] = (System.SByte) (key[j] ^ i);
				ct = this.processRC4(roundKey, RC4_KEY_SIZE, ct);
			}
			return ct;
		}
		
		private System.SByte[] computeEncKey()
		{
            this.md5.reset();
            this.md5.update(this.paddedUser);
            this.md5.update(this.entryO);
            // The flags enter the hash as 4 bytes, lowest first; for example, -4 becomes fc ff ff
            // ff.
            this.md5.update(getLowOrderBytes(this.flags, 4));
            this.md5.update(this.id);
            System.SByte[] _key = this.digestRounds(this.md5.digest());
			System.SByte[] key = new System.SByte[Encryptor.RC4_KEY_SIZE];
          
			// The MD5 result is already 16 bytes, so this copy keeps all of it.
			System.Array.Copy(_key, 0, key, 0, Encryptor.RC4_KEY_SIZE);
          
			return key;
		}
		
		private static System.SByte[] getLowOrderBytes(int n, int c)
		{
			
			System.SByte[] p = new System.SByte[c];
			
			// Bytes are written lowest first and anything above c bytes is dropped: 0x010203 with
			// c = 3 gives 03 02 01, and with c = 2 gives 03 02.
			for (int i = 0, s = 0; i < c; i++, s += 8)
				p[i] = (System.SByte) ((n >> s) & 0xff);
			
			return p;
		}
		private System.SByte[] computeObjKey(int objNo, int objGen)
		{
			this.md5.reset();
			this.md5.update(this.encKey);
            System.SByte[] _md5 = getLowOrderBytes(objNo, Encryptor.OBJ_NO_SIZE);
            this.md5.update(_md5);
            _md5 = getLowOrderBytes(objGen, Encryptor.OBJ_GEN_SIZE);
            this.md5.update(_md5);
            this.md5.update(AES_SALT);
            _md5 = this.md5.digest();
			
			// MD5 yields 16 bytes, so the limit is min(16 + 3 + 2, 16) = 16, and the whole digest
			// becomes the object key.
			int size = System.Math.Min(RC4_KEY_SIZE + OBJ_NO_SIZE + OBJ_GEN_SIZE, _md5.Length);
			System.SByte[] objKey = new System.SByte[size];
			System.Array.Copy(_md5, 0, objKey, 0, size);
			
			return objKey;
		}
		
		/// <summary>
		/// AES-128 in CBC mode with PKCS#5 padding; the random IV goes before the ciphertext.
		/// </summary>
		private System.SByte[] processAES(System.SByte[] key, System.SByte[] pt, int ptLength)
		{
			// Aes.Create defaults to CBC mode with PKCS7 padding and makes a fresh random IV for
			// each instance; a 16-byte key selects AES-128.
			using (System.Security.Cryptography.Aes aes = System.Security.Cryptography.Aes.Create())
			{
				byte[] keyBytes = new byte[key.Length];
				// BlockCopy moves raw bytes, so negative sbyte values keep their bit patterns as
				// bytes.
				System.Buffer.BlockCopy(key, 0, keyBytes, 0, key.Length);
				aes.Key = keyBytes;
				byte[] ptBytes = new byte[ptLength];
				System.Buffer.BlockCopy(pt, 0, ptBytes, 0, ptLength);
				byte[] ct = aes.CreateEncryptor().TransformFinalBlock(ptBytes, 0, ptLength);
				System.SByte[] res = new System.SByte[AES_BLOCK_SIZE + ct.Length];
				// The IV is read after encryption, which is the same IV the encryptor used.
				System.Buffer.BlockCopy(aes.IV, 0, res, 0, AES_BLOCK_SIZE);
				System.Buffer.BlockCopy(ct, 0, res, AES_BLOCK_SIZE, ct.Length);
				return res;
			}
		}
		
		private System.SByte[] processRC4(System.SByte[] key, int keyLength, System.SByte[] pt)
		{
            return processRC4(key, keyLength, pt, 0, pt.Length);
        }
		
		private System.SByte[] processRC4(System.SByte[] key, int keyLength, System.SByte[] pt, int ptOff, int ptLength)
		{
		    int count = 0;
			int index2 = 0;

			System.SByte[] s = new System.SByte[RC4_S_SIZE];
			
			for (int pos = 0; pos < s.Length;pos++)
			{
				// Casting values of 128 and above wraps them to negative sbytes; the masks below
				// restore unsigned arithmetic.
				s[pos] = (System.SByte)pos;
			}
			
			for (int pos = 0, j = 0; pos < s.Length; pos++)
			{
				// Adding signed sbytes and masking with 0xff gives the same result as unsigned
				// addition mod 256; for example, -128 + 1 masked is 129.
				j = (j + s[pos] + key[pos % keyLength]) & 0xff;
                System.SByte temp = s[j];
                s[j] = s[pos];
				s[pos] = temp;
            }
			
			System.SByte[] ct = new System.SByte[ptLength];
			for (int pos = 0; pos < ptLength; pos++)
			{
				count = (count + 1) & 0xff;
				index2 = (index2 + s[count]) & 0xff;
				
			    System.SByte temp = s[count];
			    s[count] = s[index2];
			    s[index2] = temp;

				int index = (s[count] + s[index2]) & 0xff;
			    System.SByte k = s[index];
				// The keystream byte is XORed with input starting at ptOff, so encryption and
				// decryption are the same operation.
				ct[pos] = (System.SByte) (pt[pos + ptOff] ^ k);
            }
			
			return ct;
		}
		
		private static int computeFlags(bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot)
		{
			// The bits that the switches can set are clear in this base, apart from 1 << 10 and 1
			// << 11. With all four switches on, the result is 0xfffff2c0 | 0xd3c = 0xfffffffc,
			// which is -4.
			int flags = unchecked((int) 0xfffff2c0);

			if (flPrint)
				flags |= FLAG_PRINT;
			if (flModifyCont)
				flags |= FLAG_MODIFY_CONT;
			if (flCopy)
				flags |= FLAG_COPY;
			if (flModifyAnnot)
				flags |= FLAG_MODIFY_ANNOT;
			
			return flags;
		}

		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
