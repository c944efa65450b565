using oracle.sql;
using System;
using System.IO;

namespace oracle.gss.util.CharConvBuilder
{
	/// <summary>
	/// Single-byte counterpart of the 12-byte builder, with one-byte Oracle replacement characters.
	/// </summary>
	public class CharConv1ByteBuilder : CharConvBuilder
	{
			public const bool DEBUG = false;
		public static readonly string CHARCONVSUPERSUPERCLASS = "CharacterConverter";
		public static readonly string CHARCONVSUPERCLASS = "CharacterConverter1Byte";
		public oracle.sql.converter.CharacterConverter1Byte charConv1ByteObj = new oracle.sql.converter.CharacterConverter1Byte();

		//       public routines
		// Build a GLB. If the boolean flag is true, the file is store in
		// a separate conversion file. If the flag is false then the
		// entry is added to the java bootfile.
		public virtual void buildGLB(oracle.sql.converter.CharacterConverter mapBaseConvObj, string outFileName, string serverFileName, string inFileName, bool outToFile)
		{
			/* Parse the header(base information) from the mapping file*/
			/* parse other information*/
			java.io.FileInputStream infile = new java.io.FileInputStream(inFileName);
			CharDataParser headerParser = new CharDataParser(infile);

			string charSetName = headerParser.getCharSetName();
			int oracleId = headerParser.getCharSetId();

			if (charSetName == null || oracleId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + inFileName);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}

			int ucsReplacement = headerParser.getUcsReplacement();
			int oraCharReplacement = headerParser.getOraCharReplacement();
			int twoByteExtraMapFlag = headerParser.haveExtraUnicodeMapping()?1:0;

			/* Generate output java file name*/
			string javaOutputFileName = CharConvBuilder.formatCharConvClassName(oracleId);

			charConv1ByteObj.m_oracleId = oracleId;
			// Both replacements are narrowed when stored: the UCS value to 16 bits and the Oracle
			// value to one signed byte, so a header value above 0xFF loses its high bits.
			charConv1ByteObj.m_ucsReplacement = (ushort)ucsReplacement;
			charConv1ByteObj.m_oraCharReplacement = (sbyte)oraCharReplacement;

			if (mapBaseConvObj != null)
			{
				if (ucsReplacement == 0)
				{
					charConv1ByteObj.m_ucsReplacement = mapBaseConvObj.getUCS2CharRep();
				}
				if (oraCharReplacement == 0)
				{
					// just use the first byte of two byte replace
					charConv1ByteObj.m_oraCharReplacement = (sbyte)(mapBaseConvObj.getOraChar1ByteRep() & 0xff);
				}
			}

			/* Parse the mapping file*/
			infile.close();
			// The file is reopened because the header parser has already consumed the first
			// stream.
			infile = new java.io.FileInputStream(inFileName);
			java.io.StreamTokenizer tokens = TokenParser.getTokenizer(infile);

			SingleByteMapSetter singleByteMapSetterObj = new SingleByteMapSetter(mapBaseConvObj, charConv1ByteObj, 0);
			MappingParser mappingParser = new MappingParser("character_data", tokens, singleByteMapSetterObj);

			// Return if parseMapping() detects error
			if (!mappingParser.parseMapping())
			{
				return ;
			}
			// if there are <to_unicode> part in the mapping, parse the <to_unicode> part
			if (twoByteExtraMapFlag != 0)
			{
				infile.close();
				infile = new java.io.FileInputStream(inFileName);
				tokens = TokenParser.getTokenizer(infile);

				// The width argument 0 marks a single-byte converter for the setter.
				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(mapBaseConvObj, charConv1ByteObj, 0);
				mappingParser = new MappingParser("replacement_chars", tokens, extraMapSetterObj);

				// Return if parseMapping() detects error
				if (!mappingParser.parseMapping())
				{
					return ;
				}
			}
			else
			{
				// look for extra Unicode mappings in character converter object
				if (mapBaseConvObj != null && mapBaseConvObj.hasExtraMappings())
				{
					ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(mapBaseConvObj, charConv1ByteObj, 0);
					// finish ExtraMapSetter
					extraMapSetterObj.finish();
				}
			}
			if (charConv1ByteObj != null)
			{
				ConverterArchive cba = new ConverterArchive();
				try
				{
					/* Output to single GLB*/
					if (outToFile)
					{
						cba.insertObjtoFile(outFileName, javaOutputFileName + ".glb", charConv1ByteObj);
					}
						/* Output to a common GLB*/
					else
					{
						cba.insertSingleObj(serverFileName, charConv1ByteObj, CharConvBuilder.CONVERTERDIR + javaOutputFileName + ".glb");
						// In shared archive mode the charset is also registered by name and id.
						BootBuilder.addCharIDtoCustomZip(charSetName, oracleId);
					}
				}
				catch (java.io.IOException e)
				{
					System.Console.Error.WriteLine(e.getMessage());
				}
			}
		}
	}
}
