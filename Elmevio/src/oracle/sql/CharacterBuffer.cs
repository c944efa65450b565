using com.ms.vjsharp.cor;

namespace oracle.sql
{

// The counterpart of CharacterWalker: collects characters encoded in an Oracle character set.
// CharacterSet.encode writes each character's bytes at next, growing bytes through
// CharacterSet.need.
public sealed class CharacterBuffer {
	[JavaFlags(0)] public CharacterSet charSet;
	[JavaFlags(0)] public sbyte[] bytes;
	[JavaFlags(0)] public int next;

	public CharacterBuffer(CharacterSet charSet) {
		this.charSet = charSet;
		this.bytes = new sbyte[32];
		this.next = 0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public void append(int character) {
		this.charSet.encode(this, character);
	}

	// The encoded bytes so far, copied to their exact length.
	public sbyte[] getBytes() {
		sbyte[] result = new sbyte[this.next];
		java.lang.System.arraycopy((System.Array)this.bytes, 0, (System.Array)result, 0, this.next);
		return result;
	}
}
}
