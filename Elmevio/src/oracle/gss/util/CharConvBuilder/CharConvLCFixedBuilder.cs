/*
 * Builds a CharacterConverterLCFixed from a character data file with BigCharDataParser and
 * BigMappingParser, and stores it in the converter archive under a .glb name derived from the
 * charset id. The header is read first for the id, the name and the replacement characters, and
 * zero replacements are filled from the benchmark. Two later passes reopen the file:
 * character_data pairs go through LCFixedMapSetter, then, if the header announces them,
 * replacement_chars go through ExtraMapSetter. The converter is archived and the charset
 * registered only when all parses succeed.
 */
using System;

namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using oracle.sql;
	using oracle.sql.converter;

	public class CharConvLCFixedBuilder:CharConvBuilder
	{
		public static readonly String CHARCONVSUPERSUPERCLASS = 
			"CharacterConverter";
		public static readonly String CHARCONVSUPERCLASS = "CharacterConverterLCFixed";
		public const bool DEBUG = false;
		
		public CharacterConverterLCFixed charConvLCFixedObj;
		
		public CharConvLCFixedBuilder()
		{
			charConvLCFixedObj = new CharacterConverterLCFixed();
		}
		
		public virtual void  buildGLB(CharacterConverter benchmark, String inDir, String outDir, String datafile, bool isInJar)
		{
			FileInputStream fis = new FileInputStream(datafile);
			BigCharDataParser chdPs = new BigCharDataParser(fis);
			String charSetName = chdPs.getCharSetName();
			int charSetId = chdPs.getCharSetId();
			if (charSetName == null || charSetId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + datafile);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}
			int ucsCharReplacement = (int)((System.Char)chdPs.getUcsReplacement());
			// These two are not narrowed through char, so values above 0xFFFF survive here.
			int oraCharReplacement = chdPs.getOraCharReplacement();
			int oraChar2ByteReplacement = chdPs.get2ByteOraCharReplacement();

			bool extraMappingExist = chdPs.haveExtraUnicodeMapping();
			
			String ConvClassName = formatCharConvClassName(charSetId);
			
			charConvLCFixedObj.m_oracleId = charSetId;
			charConvLCFixedObj.m_ucsCharReplacement = ucsCharReplacement;
			// The three Oracle replacement fields all take the 2-byte value; the 1- and 2-byte
			// fields keep its low 16 bits, e.g. 0x8FA1A1 becomes 0xA1A1, while
			// m_4ByteOraCharReplacement keeps the whole value.
			charConvLCFixedObj.m_1ByteOraCharReplacement = (char) oraChar2ByteReplacement;
			charConvLCFixedObj.m_2ByteOraCharReplacement = (char) oraChar2ByteReplacement;
			charConvLCFixedObj.m_4ByteOraCharReplacement = oraChar2ByteReplacement;
			/*
			* Get benchmarking converter for information on any
			* unspecified values.
			*/
			if (benchmark != null)
			{
				if (ucsCharReplacement == 0)
					charConvLCFixedObj.m_ucsCharReplacement = benchmark.getUCS2CharRep();
				// A zero 2-byte replacement pulls the benchmark's 2-byte replacement into all
				// three fields.
				if (oraChar2ByteReplacement == 0)
				{
					charConvLCFixedObj.m_1ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
					charConvLCFixedObj.m_2ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
					charConvLCFixedObj.m_4ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
				}
			}
			fis.close();
			
			/*
			* PASS 1: Scan mapping data.
			*/
			fis = new FileInputStream(datafile);
			StreamTokenizer st = TokenParser.getTokenizer(fis);
			LCFixedMapSetter mapsetter = new LCFixedMapSetter(benchmark, charConvLCFixedObj, 3, ucsCharReplacement);
			BigMappingParser chmPs = new BigMappingParser("character_data", st, mapsetter);
			
			// Returning here on a failed parse leaves the archive and the BootBuilder registration
			// unchanged.
			if (!chmPs.parseMapping())
				return ;
			if (extraMappingExist)
			{
				fis.close();
				fis = new FileInputStream(datafile);
				st = TokenParser.getTokenizer(fis);
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvLCFixedObj, 3);
				chmPs = new BigMappingParser("replacement_chars", st, extmapsetter);
				if (!chmPs.parseMapping())
					return ;
			}
			else if (benchmark is Object && benchmark.hasExtraMappings())
			{
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvLCFixedObj, 3);
				extmapsetter.finish();
			}
			
			/*
			* UPDATE 1: Write the converter to the archive.
			*/
			if (charConvLCFixedObj != null)
			{
				ConverterArchive ca = new ConverterArchive();
				try
				{
					// Output goes either into outDir under the converter's file name or into inDir
					// at the CONVERTERDIR path.
					if (isInJar)
						ca.insertObjtoFile(outDir, ConvClassName + ".glb", charConvLCFixedObj);
					else
						ca.insertSingleObj(inDir, charConvLCFixedObj, CONVERTERDIR + ConvClassName + ".glb");
					BootBuilder.addCharIDtoCustomZip(charSetName, charSetId);
				}
				catch (IOException ex)
				{
					System.Console.Error.WriteLine(ex.getMessage());
					return ;
				}
			}
		}
	}
}
