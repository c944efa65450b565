using oracle.sql;
using System;
using System.IO;

namespace oracle.gss.util.CharConvBuilder
{
	/// <summary>
	/// Builds a one/two-byte converter from a mapping file and stores it in a converter archive.
	/// Subclasses swap charConv12ByteObj for a more specific converter type.
	/// </summary>
	public class CharConv12ByteBuilder : CharConvBuilder
	{
			public const bool DEBUG = false;
		public static readonly string CHARCONVSUPERSUPERCLASS = "CharacterConverter";
		public static readonly string CHARCONVSUPERCLASS = "CharacterConverter12Byte";
		public oracle.sql.converter.CharacterConverter12Byte charConv12ByteObj = new oracle.sql.converter.CharacterConverter12Byte();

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

			// A name and a nonzero id are both required; otherwise nothing is written.
			if (charSetName == null || oracleId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + inFileName);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}

			// Header values are cut to 16 bits; zero means unset, and the value then falls back to
			// mapBaseConvObj when one is given.
			int ucsReplacement = (ushort)headerParser.getUcsReplacement();
			int oraCharReplacement = (ushort)headerParser.getOraCharReplacement();
			int twoByteOraCharReplacement = (ushort)headerParser.get2ByteOraCharReplacement();
			int twoByteExtraMapFlag = headerParser.haveExtraUnicodeMapping()?1:0;

			/* Generate output java file name*/
			string javaOutputFileName = CharConvBuilder.formatCharConvClassName(oracleId);

			charConv12ByteObj.m_oracleId = oracleId;
			charConv12ByteObj.m_ucsCharReplacement = ucsReplacement;
			charConv12ByteObj.m_1ByteOraCharReplacement = (char)oraCharReplacement;
			charConv12ByteObj.m_2ByteOraCharReplacement = (char)twoByteOraCharReplacement;

			if (mapBaseConvObj != null)
			{
				if (ucsReplacement == 0)
				{
					charConv12ByteObj.m_ucsCharReplacement = mapBaseConvObj.getUCS2CharRep();
				}
				if (oraCharReplacement == 0)
				{
					charConv12ByteObj.m_1ByteOraCharReplacement = mapBaseConvObj.getOraChar1ByteRep();
				}
				if (twoByteOraCharReplacement == 0)
				{
					charConv12ByteObj.m_2ByteOraCharReplacement = mapBaseConvObj.getOraChar2ByteRep();
				}
			}

			/* Parse the mapping file*/
			infile.close();
			// The file is reopened because the header parser has already read the first stream.
			infile = new java.io.FileInputStream(inFileName);
			java.io.StreamTokenizer tokens = TokenParser.getTokenizer(infile);

			// The argument 1 here versus 0 in the single-byte builder appears to select the
			// converter width for the setters.
			MultiByte12MapSetter multiByteMapSetterObj = new MultiByte12MapSetter(mapBaseConvObj, charConv12ByteObj, 1, ucsReplacement);
			MappingParser mappingParser = new MappingParser("character_data", tokens, multiByteMapSetterObj);

			// Return if parseMapping() detects error
			if (!mappingParser.parseMapping())
			{
				return ;
			}

			// if there are <to_unicode> part mapping, parse <to_unicode> part
			if (twoByteExtraMapFlag != 0)
			{
				infile.close();
				infile = new java.io.FileInputStream(inFileName);
				tokens = TokenParser.getTokenizer(infile);

				ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(mapBaseConvObj, charConv12ByteObj, 1);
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
					ExtraMapSetter extraMapSetterObj = new ExtraMapSetter(mapBaseConvObj, charConv12ByteObj, 1);
					// finish ExtraMapSetter
					extraMapSetterObj.finish();
				}
			}
			if (charConv12ByteObj != null)
			{
				ConverterArchive cba = new ConverterArchive();
				try
				{
					/* Output to single GLB*/
					if (outToFile)
					{
						cba.insertObjtoFile(outFileName, javaOutputFileName + ".glb", charConv12ByteObj);
					}
						/* Output to a common GLB*/
					else
					{
						cba.insertSingleObj(serverFileName, charConv12ByteObj, CharConvBuilder.CONVERTERDIR + javaOutputFileName + ".glb");
						BootBuilder.addCharIDtoCustomZip(charSetName, oracleId);
					}
				}
				catch (java.io.IOException e)
				{
					// Archive I/O failures are only reported; the method returns normally.
					System.Console.Error.WriteLine(e.getMessage());
				}
			}
		}
	}
}
