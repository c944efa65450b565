/*
 * Walks a byte range one char at a time by passing itself to its character set's decode. decode
 * reads bytes at next and moves next forward, and hasMoreCharacters ends the walk once next
 * reaches end.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using System.Runtime.CompilerServices;
namespace oracle.sql {
//
// This class is an iterator for characters in Oracle encoded strings.
//
public sealed class CharacterWalker {
	[JavaFlags(0)] public CharacterSet charSet;
	[JavaFlags(0)] public sbyte[] bytes;
	[JavaFlags(0)] public int next;
	[JavaFlags(0)] public int end;
	[JavaFlags(0)] public int shiftstate;

	public CharacterWalker(CharacterSet param0, sbyte[] param1, int param2, int param3) {
		this.charSet = param0;
		this.bytes = param1;
		this.next = param2;
		// end is computed before next is clamped, then capped at the array length. An offset of -2
		// and a length of 5 on a 10-byte array give next 0 and end 3.
		this.end = param2 + param3;
		if (next < 0) {
			next = 0;
		}
		if (end > param1.Length) {
			end = param1.Length;
		}
	}

	[JavaThrownExceptions("1;java/util/NoSuchElementException;")]
	public int nextCharacter() {
		try {
			// Errors from decode surface as NoSuchElementException carrying the SQLException's
			// message.
			return this.charSet.decode(this);
		}
		
		catch (java.sql.SQLException a) {
			java.util.NoSuchElementException b = new java.util.NoSuchElementException(a.getMessage());
			throw b;
		}
	}

	public bool hasMoreCharacters() {
		if (this.next >= this.end) {
			return false;
		}
		return true;
	}

	[JavaFlags(4227072)]
	public override string ToString() {
		return ObjectImpl.jloToString(this);
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new object MemberwiseClone() {
		// The returned copy is the shallow one from base.MemberwiseClone, so it shares bytes and
		// charSet with this walker.
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}

}; // CharacterWalker
} // end of namespace oracle.sql
