/*
 * Generates a CharacterConverterZHTEUC from a character data file and inserts it into the
 * converter archive. buildGLB takes the id, name and replacement characters from a CharDataParser
 * pass and defaults zero replacements from the benchmark. It then runs BigMappingParser over the
 * character_data section with ZHTEUCMapSetter. A replacement_chars pass follows when the header
 * reports extra mappings; otherwise a benchmark with extra mappings gets ExtraMapSetter.finish.
 * The result goes into the archive and the charset is passed to BootBuilder.addCharIDtoCustomZip.
 */
using System;

namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using oracle.sql;
	using oracle.sql.converter;

	public class CharConvZHTEUCBuilder:CharConvBuilder
	{
		public static readonly String CHARCONVSUPERSUPERCLASS = 
			"CharacterConverter";
		public static readonly String CHARCONVSUPERCLASS = "CharacterConverterZHTEUC";
		public const bool DEBUG = false;
		
		public CharacterConverterZHTEUC charConvZHTEUCObj;
		
		public CharConvZHTEUCBuilder()
		{
			charConvZHTEUCObj = new CharacterConverterZHTEUC();
		}
		
		public virtual void  buildGLB(CharacterConverter benchmark, String inDir, String outDir, String datafile, bool isInJar)
		{
			FileInputStream fis = new FileInputStream(datafile);
			CharDataParser chdPs = new CharDataParser(fis);
			String charSetName = chdPs.getCharSetName();
			int charSetId = chdPs.getCharSetId();
			if (charSetName == null || charSetId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + datafile);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}
			// Each value passes through char, so it lies in 0..65535; a 0 marks the replacement as
			// not given.
			int ucsCharReplacement = (int)((System.Char)chdPs.getUcsReplacement());
			int oraCharReplacement = (int)((System.Char)chdPs.getOraCharReplacement());
			int oraChar2ByteReplacement = (int)((System.Char)chdPs.get2ByteOraCharReplacement());

			bool extraMappingExist = chdPs.haveExtraUnicodeMapping();
			
			String ConvClassName = formatCharConvClassName(charSetId);
			
			charConvZHTEUCObj.m_oracleId = charSetId;
			charConvZHTEUCObj.m_ucsCharReplacement = (char) ucsCharReplacement;
			charConvZHTEUCObj.m_1ByteOraCharReplacement = (char) oraCharReplacement;
			charConvZHTEUCObj.m_2ByteOraCharReplacement = (char) oraChar2ByteReplacement;
			/*
			* Get benchmarking converter for information on any
			* unspecified values.
			*/
			if (benchmark != null)
			{
				// The defaults test the parsed values, not the fields, so a field is overwritten
				// only when the file gave 0.
				if (ucsCharReplacement == 0)
					charConvZHTEUCObj.m_ucsCharReplacement = benchmark.getUCS2CharRep();
				if (oraCharReplacement == 0)
					charConvZHTEUCObj.m_1ByteOraCharReplacement = benchmark.getOraChar1ByteRep();
				if (oraChar2ByteReplacement == 0)
					charConvZHTEUCObj.m_2ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
			}
			fis.close();
			
			/*
			* PASS 1: Scan mapping data.
			*/
			fis = new FileInputStream(datafile);
			StreamTokenizer st = TokenParser.getTokenizer(fis);
			// The setter receives the parsed UCS replacement, not the benchmark-filled field
			// value.
			ZHTEUCMapSetter mapsetter = new ZHTEUCMapSetter(benchmark, charConvZHTEUCObj, 5, ucsCharReplacement);
			BigMappingParser chmPs = new BigMappingParser("character_data", st, mapsetter);
			
			if (!chmPs.parseMapping())
				return ;
			// The file is read a third time only when the header announced extra Unicode mappings.
			if (extraMappingExist)
			{
				fis.close();
				fis = new FileInputStream(datafile);
				st = TokenParser.getTokenizer(fis);
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvZHTEUCObj, 5);
				chmPs = new BigMappingParser("replacement_chars", st, extmapsetter);
				if (!chmPs.parseMapping())
					return ;
			}
			else if (benchmark is Object && benchmark.hasExtraMappings())
			{
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvZHTEUCObj, 5);
				extmapsetter.finish();
			}
			
			/*
			* UPDATE 1: Write the converter to the archive.
			*/
			if (charConvZHTEUCObj != null)
			{
				ConverterArchive ca = new ConverterArchive();
				try
				{
					if (isInJar)
						ca.insertObjtoFile(outDir, ConvClassName + ".glb", charConvZHTEUCObj);
					else
						ca.insertSingleObj(inDir, charConvZHTEUCObj, CONVERTERDIR + ConvClassName + ".glb");
					// Registration follows a successful insert; on IOException the message is
					// printed and the method returns without it.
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
