/*
 * Builds and exchanges a type-representation message through the marshaling engine. The
 * constructor fills a fixed byte table, then reads two character-set values and a flags byte from
 * the engine. marshal writes the message code, those three values and the table, in that order.
 * receive reads the peer's reply, which must start with the byte 2, the same value passed to the
 * base constructor. It consumes the reply's table up to its double-zero terminator and then sets
 * four entries of the engine's type-representation object.
 */
using com.ms.vjsharp.cor;
using oracle.jdbc.dbaccess;

namespace oracle.jdbc.ttc7
{
	public class TTIdty : TTIMsg
	{
		private readonly int NUMTYPES;

		/// <summary>
		/// Starts at 1, but the constructor replaces it with the conversion's access character set;
		/// it is sent as an unsigned two-byte value.
		/// </summary>
		[JavaFlags(4)]
		public short cliRIN;

		[JavaFlags(4)]
		public short cliROUT;

		/// <summary>
		/// Copied from the engine's type-representation flags and sent as one unsigned byte after
		/// both character-set fields.
		/// </summary>
		[JavaFlags(4)]
		public sbyte cliFlags;

		/// <summary>
		/// Sent verbatim after the header fields; its contents are set once, in the constructor.
		/// </summary>
		private sbyte[] typeReps7;

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public TTIdty(MAREngine mEngine) : base(2)
		{
			cliRIN = 1;
			cliROUT = 1;
			NUMTYPES = 107;
			// The table is a run of records: either a leading byte and a zero (two bytes) or three
			// nonzero bytes and a zero (four bytes), so no two zero bytes ever sit side by side
			// until the end.
			typeReps7 = new sbyte[391];
			typeReps7[0] = 1;
			typeReps7[1] = 1;
			typeReps7[2] = 1;
			typeReps7[4] = 2;
			typeReps7[5] = 2;
			typeReps7[6] = 10;
			typeReps7[8] = 8;
			typeReps7[9] = 8;
			typeReps7[10] = 1;
			typeReps7[12] = 12;
			typeReps7[13] = 12;
			typeReps7[14] = 10;
			typeReps7[16] = 23;
			typeReps7[17] = 23;
			typeReps7[18] = 1;
			typeReps7[20] = 24;
			typeReps7[21] = 24;
			typeReps7[22] = 1;
			typeReps7[24] = 25;
			typeReps7[25] = 25;
			typeReps7[26] = 1;
			typeReps7[28] = 26;
			typeReps7[29] = 26;
			typeReps7[30] = 1;
			typeReps7[32] = 27;
			typeReps7[33] = 27;
			typeReps7[34] = 1;
			typeReps7[36] = 28;
			typeReps7[37] = 28;
			typeReps7[38] = 1;
			typeReps7[40] = 29;
			typeReps7[41] = 29;
			typeReps7[42] = 1;
			typeReps7[44] = 30;
			typeReps7[45] = 30;
			typeReps7[46] = 1;
			typeReps7[48] = 31;
			typeReps7[49] = 31;
			typeReps7[50] = 1;
			typeReps7[52] = 32;
			typeReps7[53] = 32;
			typeReps7[54] = 1;
			typeReps7[56] = 33;
			typeReps7[57] = 33;
			typeReps7[58] = 1;
			typeReps7[60] = 10;
			typeReps7[61] = 10;
			typeReps7[62] = 1;
			typeReps7[64] = 11;
			typeReps7[65] = 11;
			typeReps7[66] = 1;
			typeReps7[68] = 34;
			typeReps7[69] = 34;
			typeReps7[70] = 1;
			typeReps7[72] = 35;
			typeReps7[73] = 35;
			typeReps7[74] = 1;
			typeReps7[76] = 36;
			typeReps7[77] = 36;
			typeReps7[78] = 1;
			typeReps7[80] = 37;
			typeReps7[81] = 37;
			typeReps7[82] = 1;
			typeReps7[84] = 38;
			typeReps7[85] = 38;
			typeReps7[86] = 1;
			typeReps7[88] = 40;
			typeReps7[89] = 40;
			typeReps7[90] = 1;
			typeReps7[92] = 41;
			typeReps7[93] = 41;
			typeReps7[94] = 1;
			typeReps7[96] = 42;
			typeReps7[97] = 42;
			typeReps7[98] = 1;
			typeReps7[100] = 43;
			typeReps7[101] = 43;
			typeReps7[102] = 1;
			typeReps7[104] = 44;
			typeReps7[105] = 44;
			typeReps7[106] = 1;
			typeReps7[108] = 45;
			typeReps7[109] = 45;
			typeReps7[110] = 1;
			typeReps7[112] = 46;
			typeReps7[113] = 46;
			typeReps7[114] = 1;
			typeReps7[116] = 47;
			typeReps7[117] = 47;
			typeReps7[118] = 1;
			typeReps7[120] = 48;
			typeReps7[121] = 48;
			typeReps7[122] = 1;
			typeReps7[124] = 49;
			typeReps7[125] = 49;
			typeReps7[126] = 1;
			typeReps7[128] = 50;
			typeReps7[129] = 50;
			typeReps7[130] = 1;
			typeReps7[132] = 51;
			typeReps7[133] = 51;
			typeReps7[134] = 1;
			typeReps7[136] = 52;
			typeReps7[137] = 52;
			typeReps7[138] = 1;
			typeReps7[140] = 53;
			typeReps7[141] = 53;
			typeReps7[142] = 1;
			typeReps7[144] = 54;
			typeReps7[145] = 54;
			typeReps7[146] = 1;
			typeReps7[148] = 55;
			typeReps7[149] = 55;
			typeReps7[150] = 1;
			typeReps7[152] = 56;
			typeReps7[153] = 56;
			typeReps7[154] = 1;
			typeReps7[156] = 57;
			typeReps7[157] = 57;
			typeReps7[158] = 1;
			typeReps7[160] = 58;
			typeReps7[161] = 58;
			typeReps7[162] = 1;
			typeReps7[164] = 59;
			typeReps7[165] = 59;
			typeReps7[166] = 1;
			typeReps7[168] = 60;
			typeReps7[169] = 60;
			typeReps7[170] = 1;
			typeReps7[172] = 61;
			typeReps7[173] = 61;
			typeReps7[174] = 1;
			typeReps7[176] = 62;
			typeReps7[177] = 62;
			typeReps7[178] = 1;
			typeReps7[180] = 63;
			typeReps7[181] = 63;
			typeReps7[182] = 1;
			typeReps7[184] = 64;
			typeReps7[185] = 64;
			typeReps7[186] = 1;
			typeReps7[188] = 65;
			typeReps7[189] = 65;
			typeReps7[190] = 1;
			typeReps7[192] = 66;
			typeReps7[193] = 66;
			typeReps7[194] = 1;
			typeReps7[196] = 67;
			typeReps7[197] = 67;
			typeReps7[198] = 1;
			typeReps7[200] = 71;
			typeReps7[201] = 71;
			typeReps7[202] = 1;
			typeReps7[204] = 72;
			typeReps7[205] = 72;
			typeReps7[206] = 1;
			typeReps7[208] = 73;
			typeReps7[209] = 73;
			typeReps7[210] = 1;
			typeReps7[212] = 75;
			typeReps7[213] = 75;
			typeReps7[214] = 1;
			typeReps7[216] = 77;
			typeReps7[217] = 77;
			typeReps7[218] = 1;
			typeReps7[220] = 78;
			typeReps7[221] = 78;
			typeReps7[222] = 1;
			typeReps7[224] = 79;
			typeReps7[225] = 79;
			typeReps7[226] = 1;
			typeReps7[228] = 80;
			typeReps7[229] = 80;
			typeReps7[230] = 1;
			typeReps7[232] = 81;
			typeReps7[233] = 81;
			typeReps7[234] = 1;
			typeReps7[236] = 82;
			typeReps7[237] = 82;
			typeReps7[238] = 1;
			typeReps7[240] = 83;
			typeReps7[241] = 83;
			typeReps7[242] = 1;
			typeReps7[244] = 84;
			typeReps7[245] = 84;
			typeReps7[246] = 1;
			typeReps7[248] = 85;
			typeReps7[249] = 85;
			typeReps7[250] = 1;
			typeReps7[252] = 86;
			typeReps7[253] = 86;
			typeReps7[254] = 1;
			typeReps7[256] = 87;
			typeReps7[257] = 87;
			typeReps7[258] = 1;
			typeReps7[260] = 89;
			typeReps7[261] = 89;
			typeReps7[262] = 1;
			typeReps7[264] = 90;
			typeReps7[265] = 90;
			typeReps7[266] = 1;
			typeReps7[268] = 92;
			typeReps7[269] = 92;
			typeReps7[270] = 1;
			typeReps7[272] = 93;
			typeReps7[273] = 93;
			typeReps7[274] = 1;
			typeReps7[276] = 98;
			typeReps7[277] = 98;
			typeReps7[278] = 1;
			typeReps7[280] = 99;
			typeReps7[281] = 99;
			typeReps7[282] = 1;
			typeReps7[284] = 103;
			typeReps7[285] = 103;
			typeReps7[286] = 1;
			typeReps7[288] = 3;
			typeReps7[289] = 2;
			typeReps7[290] = 10;
			typeReps7[292] = 4;
			typeReps7[293] = 2;
			typeReps7[294] = 10;
			typeReps7[296] = 5;
			typeReps7[297] = 1;
			typeReps7[298] = 1;
			typeReps7[300] = 6;
			typeReps7[301] = 2;
			typeReps7[302] = 10;
			typeReps7[304] = 7;
			typeReps7[305] = 2;
			typeReps7[306] = 10;
			typeReps7[308] = 9;
			typeReps7[309] = 1;
			typeReps7[310] = 1;
			// This record leaves its second byte zero, so it takes two bytes and the next record
			// starts at 314 rather than 316.
			typeReps7[312] = 13;
			typeReps7[314] = 14;
			typeReps7[316] = 15;
			typeReps7[317] = 23;
			typeReps7[318] = 1;
			typeReps7[320] = 16;
			typeReps7[322] = 17;
			typeReps7[324] = 18;
			typeReps7[326] = 19;
			typeReps7[328] = 20;
			typeReps7[330] = 21;
			typeReps7[332] = 22;
			typeReps7[334] = 39;
			typeReps7[335] = 93;
			typeReps7[336] = 1;
			typeReps7[338] = 68;
			typeReps7[339] = 2;
			typeReps7[340] = 10;
			typeReps7[342] = 69;
			typeReps7[344] = 70;
			typeReps7[346] = 74;
			typeReps7[348] = 76;
			typeReps7[350] = 88;
			typeReps7[352] = 91;
			typeReps7[353] = 2;
			typeReps7[354] = 10;
			typeReps7[356] = 94;
			typeReps7[357] = 1;
			typeReps7[358] = 1;
			typeReps7[360] = 95;
			typeReps7[361] = 23;
			typeReps7[362] = 1;
			typeReps7[364] = 96;
			typeReps7[365] = 96;
			typeReps7[366] = 1;
			typeReps7[368] = 97;
			typeReps7[369] = 96;
			typeReps7[370] = 1;
			typeReps7[372] = 100;
			typeReps7[374] = 101;
			typeReps7[376] = 102;
			typeReps7[377] = 102;
			typeReps7[378] = 1;
			typeReps7[380] = 104;
			typeReps7[382] = 105;
			typeReps7[384] = 106;
			typeReps7[385] = 106;
			typeReps7[386] = 1;
			// The last record is this byte and the zero at 389; index 390 is never set, so the
			// table ends with two consecutive zeros, the same terminator validTypeReps reads up
			// to.
			typeReps7[388] = 107;
			// meg is read on the next three lines, so the engine has to be attached first.
			setMarshalingEngine(mEngine);
			// Overwrites the initial value of 1 with the character set taken from the engine's
			// conversion object.
			cliRIN = ((DBConversion)meg.conv).getAccessCharSet();
			cliROUT = ((DBConversion)meg.conv).getAccessCharSet();
			cliFlags = meg.types.getFlags();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void marshal()
		{
			// The field order here is the wire layout: message code, two UB2 character sets, one
			// UB1 flags byte, then the table.
			marshalTTCcode();
			meg.marshalUB2(cliRIN);
			meg.marshalUB2(cliROUT);
			meg.marshalUB1(cliFlags);
			marshalTypeReps();
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		public virtual void receive()
		{
			// Any first byte other than 2 raises error 401 before the rest of the reply is read.
			if (meg.unmarshalSB1() != 2)
			{
				DBError.throwSqlException(401, null);
			}
			if (!validTypeReps())
			{
				DBError.throwSqlException(411, null);
			}
			// The basic entries are set only after the peer's table has been consumed.
			setBasicTypes(meg.types);
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual bool validTypeReps()
		{
			// num2 counts consecutive zero bytes; a nonzero byte resets it. For input 5,0,3,0,0 it
			// goes 0,1,0,1,2 and the loop stops after the fifth byte.
			int num2 = 0;
			do
			{
				// Only whether the byte is zero matters, so the signed narrowing does not change
				// the outcome.
				int b = (sbyte)meg.unmarshalUB1();
				num2 = ((b == 0) ? (num2 + 1) : 0);
			}
			while (num2 < 2);
			// The result is true once the terminator is reached; if the stream has no two zeros in
			// a row, the loop keeps reading.
			return true;
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		[JavaFlags(4)]
		public virtual void setBasicTypes(TTCTypeRep basicTypeReps)
		{
			// Sets entries 0 through 3 of the engine's type-representation object to 0, 1, 1 and
			// 1.
			basicTypeReps.setRep(0, 0);
			basicTypeReps.setRep(1, 1);
			basicTypeReps.setRep(2, 1);
			basicTypeReps.setRep(3, 1);
		}

		[JavaThrownExceptions("2;java/sql/SQLException;java/io/IOException;")]
		[JavaFlags(4)]
		public virtual void marshalTypeReps()
		{
			// The whole array is written, including its two trailing zero bytes.
			meg.marshalB1Array(typeReps7);
		}
	}
}
