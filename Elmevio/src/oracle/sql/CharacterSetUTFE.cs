/*
 * Converts between strings and a byte encoding in two stages. Each char is first split into an
 * intermediate byte sequence, and each intermediate byte is then mapped through utf8m2utfe using
 * its high and low nibbles. Decoding runs utfe2utf8m the other way and reassembles the bits. The
 * lead byte's high nibble sets the length: 0–7 is one byte with seven bits, 8–9 one byte with five
 * bits, 12–13 two bytes, 14 three and 15 four. Every continuation byte carries five bits under the
 * prefix bits 101. The replacement variants turn an SQLException into three-element placeholders.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;

using System.Runtime.CompilerServices;
namespace oracle.sql {
[JavaInterfaces("1;oracle/sql/CharacterRepConstants;")]
[JavaFlags(0)]
public class CharacterSetUTFE : CharacterSet, CharacterRepConstants {
	/// <summary>
	/// Equals the four bytes per char that convert allocates up front and that the longest form of
	/// encode writes.
	/// </summary>
	[JavaFlags(24)] public const int MAXBYTEPERCHAR = 4;

	/// <summary>
	/// Both tables are indexed by high nibble then low nibble of a byte; utf8m2utfe maps the
	/// intermediate form to the encoded byte and utfe2utf8m maps back.
	/// </summary>
	// Value lost; no caller determines it.
	[JavaFlags(8)] public static int[][] utf8m2utfe;
	// Value lost; no caller determines it.
	[JavaFlags(8)] public static sbyte[][] utfe2utf8m;

	/// <summary>
	/// Sets rep to 3. convert(CharacterSet, ...) treats a source whose rep is also 3 as already in
	/// this encoding and skips the string round trip.
	/// </summary>
	[JavaFlags(0)] public CharacterSetUTFE(int param0): base(param0) {
		this.rep = 3;
	}

	/// <summary>
	/// Reports conversion as lossless for Unicode sources and lossy for every source that is not
	/// Unicode.
	/// </summary>
	public override bool isLossyFrom(CharacterSet param0) {
		bool b;
		if (param0.isUnicode()) {
			b = false;
		}
		else {
			b = true;
		}
		int a = b ? 1 : 0;
		return (a != 0);
	}

	/// <summary>
	/// Accepts any source whose rep is 1024 or less and rejects larger rep values.
	/// </summary>
	public override bool isConvertibleFrom(CharacterSet param0) {
		int b;
		if (param0.rep > 1024) {
			b = 0;
		}
		else {
			b = 1;
		}
		int a = b;
		return (a != 0);
	}

	public override bool isUnicode() {
		return true;
	}

	/// <summary>
	/// The output array holds length chars because each decoded char consumes at least one byte, so
	/// d never passes length. A negative length throws NegativeArraySizeException before any work,
	/// and decoding stops at offset + length, not at the end of the array.
	/// </summary>
	public override string toStringWithReplacement(sbyte[] bytes, int offset, int length) {
		int l = length;
		if (length <= -1) {
			throw new java.lang.NegativeArraySizeException();
		}
		char[] a = new char[l];
		int b = offset;
		int c = offset + length;
		int d = 0;
		int e, f, g;
		CharacterSetUTFE h;
		int i, j;
		try {
			while (b < c) {
				
				// Each byte is read twice, once to pick the table row from its high nibble and
				// once for the column from its low nibble. Masking with 15 after the shift keeps
				// the index in 0–15 even for a negative sbyte: 0xC6 is -58, -58 >> 4 = -4, and -4
				// & 15 = 12.
				sbyte[][] m = CharacterSetUTFE.utfe2utf8m;
				e = (int)bytes[b];
				sbyte[] n =  m[e >> 4 & 15];
				sbyte[] o = bytes;
				int p = b;
				b ++;
				e = (int)o[p];
				f = (int)n[e & 15];
				// The switch runs on the high nibble of the intermediate lead byte. The default
				// covers nibbles 10 and 11, which mark continuation bytes and cannot start a char,
				// and raises error 17055.
				switch ((f >> 4 & 15) - 0) {
				default: {
					h = this;
					oracle.gss.util.NLSError.throwSQLException(17055, h);
					break;
				}
				
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7: {
					char[] q = a;
					int r = d;
					d ++;
					q[r] = (char)(f & 127);
					break;
				}
				
				case 8:
				case 9: {
					char[] s = a;
					int t = d;
					d ++;
					// Nibbles 8–9 carry a five-bit value 0–31 in one byte, the form that convert
					// gives to chars 0–31.
					s[t] = (char)(f & 31);
					break;
				}
				
				case 12:
				case 13: {
					// Two-byte form: five bits come from the lead byte and five from one
					// continuation byte. The b >= c check makes sure the continuation byte lies
					// inside the range before it is read.
					f = (sbyte)(f & 31);
					if (b >= c) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] u = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] v = u[e >> 4 & 15];
					sbyte[] w = bytes;
					int x = b;
					b ++;
					e = (int)w[x];
					g = (int)v[e & 15];
					// A continuation byte must have 101 in its top three bits; any other pattern
					// raises error 17055.
					if ((g >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					char[] y = a;
					int z = d;
					d ++;
					// Example: intermediate bytes 0xC6 and 0xA8 give 6 << 5 | 8 = 200.
					y[z] = (char)(f << 5 | g & 31);
					break;
				}
				
				case 14: {
					// Three-byte form: four bits come from the lead byte and five from each of two
					// continuation bytes, 14 bits in all. The b + 1 >= c check makes sure both
					// continuation bytes fit.
					f = (sbyte)(f & 15);
					if (b + 1 >= c) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] ab = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] ad = ab[e >> 4 & 15];
					sbyte[] am = bytes;
					int ap = b;
					b ++;
					e = (int)am[ap];
					g = (int)ad[e & 15];
					if ((g >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] @as = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] ba =  @as[e >> 4 & 15];
					sbyte[] bb = bytes;
					int bc = b;
					b ++;
					e = (int)bb[bc];
					i = (int)ba[e & 15];
					if ((i >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					char[] bd = a;
					int bf = d;
					d ++;
					// Example: 0xE1, 0xA0, 0xA0 give 1 << 10 = 1024.
					bd[bf] = (char)(f << 10 | (g & 31) << 5 | i & 31);
					break;
				}
				
				case 15: {
					// Four-byte form: only the lowest lead bit is kept, as bit 15, and three
					// continuation bytes supply 15 more bits, so the result fits in a char. The b
					// + 2 >= c check makes sure all three fit.
					f = (sbyte)(f & 1);
					if (b + 2 >= c) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] bg = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] bl = bg[e >> 4 & 15];
					sbyte[] bo = bytes;
					int bp = b;
					b ++;
					e = (int)bo[bp];
					g = (int)bl[e & 15];
					if ((g >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] br = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] bt =  br[e >> 4 & 15];
					sbyte[] bw = bytes;
					int by = b;
					b ++;
					e = (int)bw[by];
					i = (int)bt[e & 15];
					if ((i >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					sbyte[][] ca = CharacterSetUTFE.utfe2utf8m;
					e = (int)bytes[b];
					sbyte[] cb =  ca[e >> 4 & 15];
					sbyte[] cc = bytes;
					int ce = b;
					b ++;
					e = (int)cc[ce];
					j = (int)cb[e & 15];
					if ((j >> 5 & 7) != 5) {
						h = this;
						oracle.gss.util.NLSError.throwSQLException(17055, h);
					}
					char[] cf = a;
					int ch = d;
					d ++;
					// Example: 0xF1, 0xA0, 0xA0, 0xA0 give 1 << 15 = 32768.
					cf[ch] = (char)(f << 15 | (g & 31) << 10 | (i & 31) << 5 | j & 31);
					break;
				}}
			}
		}
		
		catch (java.sql.SQLException) {
			// Any SQLException while decoding discards the chars decoded so far, and the result
			// becomes three question marks.
			int cm = 3;
			if (3 <= -1) {
				throw new java.lang.NegativeArraySizeException();
			}
			char[] cn = new char[cm];
			cn[0] = '?';
			cn[1] = '?';
			cn[2] = '?';
			a = cn;
			d = cm;
		}
		string k = new string(a, 0, d);
		return k;
	}

	/// <summary>
	/// Delegates to the replacement variant, so malformed input yields the question-mark string
	/// rather than an exception.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override string toString(sbyte[] bytes, int offset, int length) {
		return this.toStringWithReplacement(bytes, offset, length);
	}

	/// <summary>
	/// Allocates four bytes per char and trims afterwards. For "A" followed by char 200, only 1 + 2
	/// = 3 of the 8 bytes are used, so a 3-byte copy is returned.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override sbyte[] convert(string param0) {
		int a = param0.Length * 4;
		int k = a;
		if (a <= -1) {
			throw new java.lang.NegativeArraySizeException();
		}
		sbyte[] b = new sbyte[k];
		int c = 0;
		
		for (int d = param0.Length, e = 0; e < d; e ++) {
			int f = (int)param0[e];
			CharacterSetUTFE g;
			if (f > 65535) {
				g = this;
				oracle.gss.util.NLSError.throwSQLException(17055, g);
			}
			int h;
			// Chars 0–31 are tagged with 128 so they become intermediate bytes 0x80–0x9F, which
			// decoding reads back through the nibble 8–9 case.
			if (f <= 31) {
				h = f | 128;
				sbyte[] l = b;
				int m = c;
				c ++;
				l[m] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
			}
			else if (f <= 127) {
				sbyte[] n = b;
				int o = c;
				c ++;
				int[][] p = CharacterSetUTFE.utf8m2utfe;
				int i = f;
				int[] q = p[i >> 4 & 15];
				i = f;
				n[o] = (sbyte)q[i & 15];
			}
			else if (f <= 1023) {
				// Chars up to 1023 become a lead byte 110 plus bits 9–5 and a continuation byte
				// 101 plus bits 4–0; char 200 gives 0xC6 then 0xA8.
				h = (f & 992) >> 5 | 192;
				sbyte[] r = b;
				int s = c;
				c ++;
				r[s] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = f & 31 | 160;
				sbyte[] t = b;
				int u = c;
				c ++;
				t[u] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
			}
			else if (f <= 16383) {
				// Chars up to 16383 become a lead byte 1110 plus bits 13–10, then two continuation
				// bytes of five bits each; char 1024 gives 0xE1, 0xA0, 0xA0.
				h = (f & 15360) >> 10 | 224;
				sbyte[] v = b;
				int w = c;
				c ++;
				v[w] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = (f & 992) >> 5 | 160;
				sbyte[] x = b;
				int y = c;
				c ++;
				x[y] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = f & 31 | 160;
				sbyte[] z = b;
				int ab = c;
				c ++;
				z[ab] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
			}
			else {
				// Larger chars take four bytes: bit 15 goes into the lead byte 1111000x and bits
				// 14–0 into three continuation bytes.
				h = (f & 32768) >> 15 | 240;
				sbyte[] ad = b;
				int am = c;
				c ++;
				ad[am] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = (f & 31744) >> 10 | 160;
				sbyte[] ap = b;
				int @as = c;
				c ++;
				ap[@as] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = (f & 992) >> 5 | 160;
				sbyte[] ba = b;
				int bb = c;
				c ++;
				ba[bb] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
				h = f & 31 | 160;
				sbyte[] bc = b;
				int bd = c;
				c ++;
				bc[bd] = (sbyte)CharacterSetUTFE.utf8m2utfe[h >> 4 & 15][h & 15];
			}
		}
		// Only a result shorter than the allocation is copied. An empty string gives a = 0 and c =
		// 0, so the zero-length array is returned as it is.
		if (c < a) {
			int bf = c;
			if (c <= -1) {
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] j = new sbyte[bf];
			java.lang.System.arraycopy(b, 0, j, 0, c);
			return j;
		}
		else {
			return b;
		}
	}

	/// <summary>
	/// Any SQLException from convert is replaced by three bytes of value 63.
	/// </summary>
	public override sbyte[] convertWithReplacement(string param0) {
		sbyte[] a;
		try {
			a = this.convert(param0);
		}
		
		catch (java.sql.SQLException) {
			int c = 3;
			if (3 <= -1) {
				throw new java.lang.NegativeArraySizeException();
			}
			sbyte[] d = new sbyte[c];
			d[0] = 63;
			d[1] = 63;
			d[2] = 63;
			a = d;
		}
		return a;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public override sbyte[] convert(CharacterSet param0, sbyte[] param1, int param2, int param3) {
		sbyte[] a;
		// A source with rep 3 is taken as already encoded this way, so useOrCopy handles its
		// bytes. Any other source decodes the bytes to a string, and convert re-encodes that
		// string.
		if (param0.rep == 3) {
			a = CharacterSet.useOrCopy(param1, param2, param3);
		}
		else {
			string b = param0.toString(param1, param2, param3);
			a = this.convert(b);
		}
		return a;
	}

	/// <summary>
	/// Decodes one char starting at the walker's next and stores the position after it back into
	/// next, so repeated calls step through the bytes. If next is already at or past end, error
	/// 17037 is raised.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[JavaFlags(0)]
	public override int decode(CharacterWalker param0) {
		sbyte[] a = param0.bytes;
		int b = param0.next;
		int c = param0.end;
		int d = 0;
		if (b >= c) {
			oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
		}
		sbyte[][] k = CharacterSetUTFE.utfe2utf8m;
		int e = (int)a[b];
		sbyte[] l =  k[e >> 4 & 15];
		sbyte[] m = a;
		int n = b;
		b ++;
		e = (int)m[n];
		int f = (int)l[e & 15];
		int g;
		CharacterSetUTFE h;
		int i;
		// Uses the same lead-byte cases and continuation-prefix checks as toStringWithReplacement,
		// but returns the value as an int and lets errors propagate.
		switch ((f >> 4 & 15) - 0) {
		default: {
			h = this;
			oracle.gss.util.NLSError.throwSQLException(17055, h);
			break;
		}
		
		case 0:
		case 1:
		case 2:
		case 3:
		case 4:
		case 5:
		case 6:
		case 7: {
			d = f & 127;
			break;
		}
		
		case 8:
		case 9: {
			d = f & 31;
			break;
		}
		
		case 12:
		case 13: {
			f = (sbyte)(f & 31);
			sbyte[][] o = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] p = o[e >> 4 & 15];
			sbyte[] q = a;
			int r = b;
			b ++;
			e = (int)q[r];
			g = (int)p[e & 15];
			if ((g >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			d = f << 5 | g & 31;
			break;
		}
		
		case 14: {
			f = (sbyte)(f & 15);
			sbyte[][] s = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] t = s[e >> 4 & 15];
			sbyte[] u = a;
			int v = b;
			b ++;
			e = (int)u[v];
			g = (int)t[e & 15];
			if ((g >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			sbyte[][] w = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] x =  w[e >> 4 & 15];
			sbyte[] y = a;
			int z = b;
			b ++;
			e = (int)y[z];
			i = (int)x[e & 15];
			if ((i >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			d = f << 10 | (g & 31) << 5 | i & 31;
			break;
		}
		
		case 15: {
			f = (sbyte)(f & 1);
			sbyte[][] ab = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] ad = ab[e >> 4 & 15];
			sbyte[] am = a;
			int ap = b;
			b ++;
			e = (int)am[ap];
			g = (int)ad[e & 15];
			if ((g >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			sbyte[][] @as = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] ba =  @as[e >> 4 & 15];
			sbyte[] bb = a;
			int bc = b;
			b ++;
			e = (int)bb[bc];
			i = (int)ba[e & 15];
			if ((i >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			sbyte[][] bd = CharacterSetUTFE.utfe2utf8m;
			e = (int)a[b];
			sbyte[] bf =  bd[e >> 4 & 15];
			sbyte[] bg = a;
			int bl = b;
			b ++;
			e = (int)bg[bl];
			int j = (int)bf[e & 15];
			if ((j >> 5 & 7) != 5) {
				h = this;
				oracle.gss.util.NLSError.throwSQLException(17055, h);
			}
			d = f << 15 | (g & 31) << 10 | (i & 31) << 5 | j & 31;
			break;
		}}
		// b is local, so an exception raised before this line leaves the walker's next at the
		// start of the char.
		param0.next = b;
		return d;
	}

	/// <summary>
	/// Writes one char as one to four bytes at the buffer's next. It calls need with the byte count
	/// first and advances next once per byte. Values above 65535 raise error 17037.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	[JavaFlags(0)]
	public override void encode(CharacterBuffer param0, int param1) {
		if (param1 > 65535) {
			oracle.gss.util.NLSError.throwSQLException(17037, "failUTFConversion");
			return;
		}
		CharacterSetUTFE a;
		if (param1 > 65535) {
			a = this;
			oracle.gss.util.NLSError.throwSQLException(17055, a);
		}
		int b;
		// Uses the same range split as convert: 0–31 tagged with 128, 32–127 as they are, then
		// two, three or four bytes.
		if (param1 <= 31) {
			CharacterSet.need(param0, 1);
			b = param1 | 128;
			sbyte[] c = param0.bytes;
			CharacterBuffer d = param0;
			int e = d.next;
			CharacterBuffer f = d;
			int g = e;
			f.next = e + 1;
			c[g] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			return;
		}
		if (param1 <= 127) {
			CharacterSet.need(param0, 1);
			sbyte[] h = param0.bytes;
			CharacterBuffer i = param0;
			int j = i.next;
			CharacterBuffer k = i;
			int l = j;
			k.next = j + 1;
			h[l] = (sbyte)CharacterSetUTFE.utf8m2utfe[param1 >> 4 & 15][param1 & 15];
			return;
		}
		if (param1 <= 1023) {
			CharacterSet.need(param0, 2);
			b = (param1 & 992) >> 5 | 192;
			sbyte[] m = param0.bytes;
			CharacterBuffer n = param0;
			int o = n.next;
			CharacterBuffer p = n;
			int q = o;
			p.next = o + 1;
			m[q] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = param1 & 31 | 160;
			sbyte[] r = param0.bytes;
			CharacterBuffer s = param0;
			int t = s.next;
			CharacterBuffer u = s;
			int v = t;
			u.next = t + 1;
			r[v] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			return;
		}
		if (param1 <= 16383) {
			CharacterSet.need(param0, 3);
			b = (param1 & 15360) >> 10 | 224;
			sbyte[] w = param0.bytes;
			CharacterBuffer x = param0;
			int y = x.next;
			CharacterBuffer z = x;
			int ab = y;
			z.next = y + 1;
			w[ab] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = (param1 & 992) >> 5 | 160;
			sbyte[] ad = param0.bytes;
			CharacterBuffer am = param0;
			int ap = am.next;
			CharacterBuffer @as = am;
			int ba = ap;
			@as.next = ap + 1;
			ad[ba] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = param1 & 31 | 160;
			sbyte[] bb = param0.bytes;
			CharacterBuffer bc = param0;
			int bd = bc.next;
			CharacterBuffer bf = bc;
			int bg = bd;
			bf.next = bd + 1;
			bb[bg] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			return;
		}
		else {
			CharacterSet.need(param0, 4);
			// For char 32768 the lead is 1 | 240 = 241, and the three continuation bytes are 160
			// each.
			b = (param1 & 32768) >> 15 | 240;
			sbyte[] bl = param0.bytes;
			CharacterBuffer bo = param0;
			int bp = bo.next;
			CharacterBuffer br = bo;
			int bt = bp;
			br.next = bp + 1;
			bl[bt] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = (param1 & 31744) >> 10 | 160;
			sbyte[] bw = param0.bytes;
			CharacterBuffer by = param0;
			int ca = by.next;
			CharacterBuffer cb = by;
			int cc = ca;
			cb.next = ca + 1;
			bw[cc] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = (param1 & 992) >> 5 | 160;
			sbyte[] ce = param0.bytes;
			CharacterBuffer cf = param0;
			int ch = cf.next;
			CharacterBuffer cm = cf;
			int cn = ch;
			cm.next = ch + 1;
			ce[cn] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			b = param1 & 31 | 160;
			sbyte[] cr = param0.bytes;
			CharacterBuffer cs = param0;
			int ct = cs.next;
			CharacterBuffer cu = cs;
			int cv = ct;
			cu.next = ct + 1;
			cr[cv] = (sbyte)CharacterSetUTFE.utf8m2utfe[b >> 4 & 15][b & 15];
			return;
		}
	}

	/// <summary>
	/// Returns the high nibble 0–15, e.g. 12 for 0xC6 even when it is passed as -58.
	/// </summary>
	private int high(int param0) {
		return param0 >> 4 & 15;
	}

	/// <summary>
	/// Returns the low nibble 0–15, e.g. 6 for 0xC6.
	/// </summary>
	private int low(int param0) {
		return param0 & 15;
	}

}; // CharacterSetUTFE
} // end of namespace oracle.sql
