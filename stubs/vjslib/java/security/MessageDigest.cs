// Stand-in for the Visual J# runtime (vjslib): java.security.MessageDigest, written from the project's callers.
// Collects the input and hashes it with System.Security.Cryptography when the digest is asked for,
// so that a digest in progress can be cloned.
using Crypto = global::System.Security.Cryptography;

namespace java.security
{
	public abstract class MessageDigest
	{
		private readonly string algorithm;
		private global::System.IO.MemoryStream data = new global::System.IO.MemoryStream();

		protected MessageDigest(string algorithm) { this.algorithm = algorithm; }

		/// <summary>MD5, SHA (SHA-1), SHA-256, SHA-384 or SHA-512.</summary>
		public static MessageDigest getInstance(string algorithm)
		{
			switch (algorithm == null ? "" : algorithm.ToUpperInvariant())
			{
				case "MD5": case "SHA": case "SHA-1": case "SHA1": case "SHA-256": case "SHA-384": case "SHA-512":
					return new Hashing(algorithm);
				default: throw new NoSuchAlgorithmException(algorithm + " MessageDigest not available");
			}
		}

		public string getAlgorithm() { return algorithm; }

		public virtual void update(sbyte input) { data.WriteByte((byte)input); }

		public virtual void update(sbyte[] input) { update(input, 0, input.Length); }

		public virtual void update(sbyte[] input, int offset, int len)
		{
			if (offset < 0 || len < 0 || offset + len > input.Length) throw new java.lang.IllegalArgumentException();
			data.Write((byte[])(object)input, offset, len);
		}

		protected abstract sbyte[] engineDigest(byte[] input);

		/// <summary>The hash of everything given since the last reset; the digest is then reset.</summary>
		public virtual sbyte[] digest()
		{
			sbyte[] r = engineDigest(data.ToArray());
			reset();
			return r;
		}

		public virtual sbyte[] digest(sbyte[] input)
		{
			update(input);
			return digest();
		}

		public virtual void reset() { data = new global::System.IO.MemoryStream(); }

		public static bool isEqual(sbyte[] a, sbyte[] b)
		{
			if (a == b) return true;
			if (a == null || b == null || a.Length != b.Length) return false;
			for (int i = 0; i < a.Length; i++) if (a[i] != b[i]) return false;
			return true;
		}

		/// <summary>Java's clone: a digest carrying on from the same input.</summary>
		public new virtual object MemberwiseClone()
		{
			MessageDigest c = (MessageDigest)base.MemberwiseClone();
			c.data = new global::System.IO.MemoryStream();
			data.WriteTo(c.data);
			return c;
		}

		private sealed class Hashing : MessageDigest
		{
			internal Hashing(string algorithm) : base(algorithm) { }

			protected override sbyte[] engineDigest(byte[] input)
			{
				Crypto.HashAlgorithm h;
				switch (getAlgorithm().ToUpperInvariant())
				{
					case "MD5": h = Crypto.MD5.Create(); break;
					case "SHA-256": h = Crypto.SHA256.Create(); break;
					case "SHA-384": h = Crypto.SHA384.Create(); break;
					case "SHA-512": h = Crypto.SHA512.Create(); break;
					default: h = Crypto.SHA1.Create(); break;
				}
				using (h) return com.ms.vjsharp.lang.StringImpl.sbytes(h.ComputeHash(input));
			}
		}
	}
}
