/*
 * Builds a GB18030 converter object from a character data file and stores it as a .glb archive
 * entry. buildGLB reads the file header for name, id and replacement characters, and fills any
 * zero replacement from the benchmark converter. It then reopens the file for the character_data
 * mapping pass and, when the header calls for it, a replacement_chars pass. The converter is
 * written and its charset registered with BootBuilder only after every parse succeeds.
 */
using System;

namespace oracle.gss.util.CharConvBuilder
{
	using java.io;
	using oracle.sql;
	using oracle.sql.converter;

	public class CharConvGB18030Builder:CharConvBuilder
	{
		public const bool DEBUG = false;
		
		public CharacterConverterGB18030 charConvGB18030Obj;
		
		public CharConvGB18030Builder()
		{
			charConvGB18030Obj = new CharacterConverterGB18030();
		}
		
		public virtual void  buildGLB(CharacterConverter benchmark, String inDir, String outDir, String datafile, bool isInJar)
		{
			FileInputStream fis = new FileInputStream(datafile);
			CharDataParser chdPs = new CharDataParser(fis);
			String charSetName = chdPs.getCharSetName();
			int charSetId = chdPs.getCharSetId();
			// A missing name or zero id stops the build before any mapping is parsed or written.
			if (charSetName == null || charSetId == 0)
			{
				System.Console.Error.WriteLine("Missing data in file " + datafile);
				System.Console.Error.WriteLine("No output file created");
				return ;
			}
			// Going through char keeps each replacement within 0..65535; 0 here means the file
			// gave no value.
			int ucsCharReplacement = (int)((System.Char)chdPs.getUcsReplacement());
			int oraCharReplacement = (int)((System.Char)chdPs.getOraCharReplacement());
			int oraChar2ByteReplacement = (int)((System.Char)chdPs.get2ByteOraCharReplacement());

			bool extraMappingExist = chdPs.haveExtraUnicodeMapping();
			
			String ConvClassName = formatCharConvClassName(charSetId);
			
			charConvGB18030Obj.m_oracleId = charSetId;
			charConvGB18030Obj.m_ucsCharReplacement = ucsCharReplacement;
			charConvGB18030Obj.m_1ByteOraCharReplacement = (char) oraCharReplacement;
			charConvGB18030Obj.m_2ByteOraCharReplacement = (char) oraChar2ByteReplacement;
			/*
			* Get benchmarking converter for information on any
			* unspecified values.
			*/
			if (benchmark != null)
			{
				if (ucsCharReplacement == 0)
					charConvGB18030Obj.m_ucsCharReplacement = benchmark.getUCS2CharRep();
				if (oraCharReplacement == 0)
					charConvGB18030Obj.m_1ByteOraCharReplacement = benchmark.getOraChar1ByteRep();
				if (oraChar2ByteReplacement == 0)
					charConvGB18030Obj.m_2ByteOraCharReplacement = benchmark.getOraChar2ByteRep();
			}
			fis.close();
			
			/*
			* PASS 1: Scan mapping data.
			*/
			fis = new FileInputStream(datafile);
			StreamTokenizer st = TokenParser.getTokenizer(fis);
			// The setter is built with the benchmark's code points first, so pairs parsed from the
			// file are added after them.
			MultiByte12MapSetter mapsetter = new MultiByte12MapSetter(benchmark, 
				(CharacterConverter12Byte) charConvGB18030Obj, 
				9,
				ucsCharReplacement);
			MappingParser chmPs = new MappingParser("character_data", st, mapsetter);
			
			// A failed parse returns with nothing written to the archive.
			if (!chmPs.parseMapping())
				return ;
			if (extraMappingExist)
			{
				fis.close();
				fis = new FileInputStream(datafile);
				st = TokenParser.getTokenizer(fis);
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvGB18030Obj, 9);
				chmPs = new MappingParser("replacement_chars", st, extmapsetter);
				if (!chmPs.parseMapping())
					return ;
			}
			else if (benchmark is Object && benchmark.hasExtraMappings())
			{
				// Without a replacement_chars section, ExtraMapSetter.finish runs with no parse
				// when the benchmark reports extra mappings; the is test passes only for a
				// non-null benchmark.
				ExtraMapSetter extmapsetter = new ExtraMapSetter(benchmark, charConvGB18030Obj, 9);
				extmapsetter.finish();
			}
			
			/*
			* UPDATE 1: Write the converter to the archive.
			*/
			if (charConvGB18030Obj != null)
			{
				ConverterArchive ca = new ConverterArchive();
				try
				{
					if (isInJar)
						ca.insertObjtoFile(outDir, ConvClassName + ".glb", charConvGB18030Obj);
					else
						ca.insertSingleObj(inDir, charConvGB18030Obj, CONVERTERDIR + ConvClassName + ".glb");
					// The charset is registered only after the archive insert returns; an
					// IOException skips it.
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
