/*
 * Fills a CharacterConverterJAEUC from a character data file and writes it into the converter
 * archive as a .glb entry named from the charset id. The header is read first, and replacement
 * characters left at 0 are taken from the benchmark when one is given. The file is then read from
 * the start again for the character_data pairs, which JAEUCMapSetter applies, and once more for
 * replacement_chars if the header announced them. A failed parse ends the build before the archive
 * is touched.
 */
using System;

namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using oracle.sql;
	using oracle.sql.converter;

	public class CharConvJAEUCBuilder:CharConvBuilder
	{
		public static readonly String CHARCONVSUPERSUPERCLASS = 
			"CharacterConverter";
		public static readonly String CHARCONVSUPERCLASS = "CharacterConverterJAEUC";
		public const bool DEBUG = false;
		
		public CharacterConverterJAEUC charConvJAEUCObj;
		
		public CharConvJAEUCBuilder()
		{
			charConvJAEUCObj = new CharacterConverterJAEUC();
		}
		
		public virtual void  buildGLB(CharacterConverter benchmark, String inDir, String outDir, String datafile, bool isInJar)
		{
			FileInputStream fis = new FileInputStream(datafile);
			CharDataParser chdPs = new CharDataParser(fis);
			String charSetName = chdPs.getCharSetName();
			int charSetId = chdPs.getCharSetId();
			// Without a name and a nonzero id there is no output; the method reports and returns.
			if (charSetName == null || charSetId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + datafile);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}
			int ucsCharReplacement = (int)((System.Char)chdPs.getUcsReplacement());
			int oraCharReplacement = (int)((System.Char)chdPs.getOraCharReplacement());
			int oraChar2ByteReplacement = (int)((System.Char)chdPs.get2ByteOraCharReplacement());

			bool extraMappingExist = chdPs.haveExtraUnicodeMapping();
			
			// The name comes from the id alone, so two data files with the same id target the same
			// .glb name.
			String ConvClassName = formatCharConvClassName(charSetId);
			
			charConvJAEUCObj.m_oracleId = charSetId;
			charConvJAEUCObj.m_ucsCharReplacement = ucsCharReplacement;
			charConvJAEUCObj.m_1ByteOraCharReplacement = (char) oraCharReplacement;
			charConvJAEUCObj.m_2ByteOraCharReplacement = (char) oraChar2ByteReplacement;
			/*
			* Get benchmarking converter for information on any
			* unspecified values.
			*/
			if (benchmark != null)
			{
				// A replacement takes the benchmark's value only when it is 0 and a benchmark
				// exists; with no benchmark a 0 stays in the converter.
				if (ucsCharReplacement == 0)
					charConvJAEUCObj.m_ucsCharReplacement = benchmark.getUCS2CharRep();
				if (oraCharReplacement == 0)
					charConvJAEUCObj.m_1ByteOraCharReplacement = benchmark.getOraChar1ByteRep();
				if (oraChar2ByteReplacement == 0)
					charConvJAEUCObj.m_2ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
			}
			fis.close();
			
			/*
			* PASS 1: Scan mapping data.
			*/
			fis = new FileInputStream(datafile);
			// A fresh stream and tokenizer start the mapping pass from the top of the file, since
			// the header read used up the first stream.
			StreamTokenizer st = TokenParser.getTokenizer(fis);
			JAEUCMapSetter mapsetter = new JAEUCMapSetter(benchmark, charConvJAEUCObj, 2, ucsCharReplacement);
			MappingParser chmPs = new MappingParser("character_data", st, mapsetter);
			
			if (!chmPs.parseMapping())
				return ;
			if (extraMappingExist)
			{
				fis.close();
				fis = new FileInputStream(datafile);
				st = TokenParser.getTokenizer(fis);
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvJAEUCObj, 2);
				chmPs = new MappingParser("replacement_chars", st, extmapsetter);
				if (!chmPs.parseMapping())
					return ;
			}
			else if (benchmark is Object && benchmark.hasExtraMappings())
			{
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvJAEUCObj, 2);
				extmapsetter.finish();
			}
			
			/*
			* UPDATE 1: Write the converter to the archive.
			*/
			if (charConvJAEUCObj != null)
			{
				ConverterArchive ca = new ConverterArchive();
				try
				{
					// isInJar picks the target: a file named after the converter under outDir, or
					// the CONVERTERDIR path given together with inDir.
					if (isInJar)
						ca.insertObjtoFile(outDir, ConvClassName + ".glb", charConvJAEUCObj);
					else
						ca.insertSingleObj(inDir, charConvJAEUCObj, CONVERTERDIR + ConvClassName + ".glb");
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
