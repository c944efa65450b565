/*
 * Wraps an MD5 digest as a value with content equality and hashing, and computes a file's digest
 * by streaming the file through an OutputStream adapter that feeds a MessageDigest. A shared
 * static Algorithm holds one prototype instance, and each calcDigest call clones and resets it
 * before use.
 */
using zalvoza.ocean.common;
using java.security;
using java.io;

namespace zalvoza.ocean.util {

public class MD5 {
	public MD5(sbyte[] digest) {
		this.digest = digest;
	}

	public override bool Equals(object obj) {
		return obj is MD5 &&
		       MessageDigest.isEqual(digest,((MD5)obj).digest);
	}

	/// <summary>
	/// Folds the signed bytes in order with wrapping int arithmetic, so digest {1, 2} gives
	/// 17*(17*997+1)+2 = 288152.
	/// </summary>
	public override int GetHashCode() {
		int hc = 997;
		int i,len;
		for(i=0,len=digest.Length; i<len; i++) {
			hc = 17*hc + digest[i];
		}
		return hc;
	}

	public static MD5 getMD5(File file) {
		return algorithm.calcDigest(file);
	}

	private readonly sbyte[] digest;
	private static Algorithm algorithm = new Algorithm();

	private class Algorithm {
		private readonly MessageDigest md5;

		public Algorithm() {
			md5 = getMD5Instance();
		}

		private MessageDigest getMD5Instance() {
			try {
				return MessageDigest.getInstance("MD5");
			} catch(NoSuchAlgorithmException e) {
				throw Err.err(e);
			}
		}

		private MessageDigest getMD5() {
			try {
				MessageDigest res = (MessageDigest)md5.MemberwiseClone();
				res.reset();
				return res;
			} catch(java.lang.CloneNotSupportedException e) {
				throw Err.err(e);
			}
		}

		public virtual MD5 calcDigest(File file) {
			InputStream  @in = new FileInputStream(file);

			MessageDigest md = getMD5();

			// The copy runs in 65536-byte chunks, and each chunk reaches md.update through
			// MDOutputStream.
			ScmUtils.copy(@in,new MDOutputStream(md),65536);

			@in.close();

			return new MD5(md.digest());
		}

		private class MDOutputStream : OutputStream {
			public MDOutputStream(MessageDigest md) {
				this.md = md;
			}

			public override void write(sbyte[] b,int off,int len) {
				md.update(b,off,len);
			}

			public override void write(sbyte[] b) {
				md.update(b);
			}

			public override void write(int b) {
				md.update((sbyte)b);
			}

			private readonly MessageDigest md;
		}
	}
}

}
