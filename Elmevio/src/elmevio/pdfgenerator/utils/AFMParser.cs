/*
 * Reads AFM font metrics text line by line into an AFM value. The top-level loop takes the first
 * token of each line as a keyword and hands the rest of the line to the matching reader.
 * StartCharMetrics and StartKernPairs pass the shared line reader to section loops, which consume
 * lines up to their End keyword before the top-level loop resumes. The returned object of each
 * setter and each add call is kept in place of the old one. Unknown keywords are ignored, and
 * fields never seen keep the values from createEmptyAFM.
 */
namespace elmevio.pdfgenerator.utils
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using com.ms.vjsharp.util;
	using ocean.common;
	using AFM = elmevio.pdfgenerator.types.AFM;
	using AFMBox = elmevio.pdfgenerator.types.AFMBox;
	using AFMCharMetric = elmevio.pdfgenerator.types.AFMCharMetric;
	using AFMCharMetrics = elmevio.pdfgenerator.types.AFMCharMetrics;
	using AFMKernPair = elmevio.pdfgenerator.types.AFMKernPair;
	using AFMKernPairs = elmevio.pdfgenerator.types.AFMKernPairs;
	using AFMLigature = elmevio.pdfgenerator.types.AFMLigature;
	using AFMLigatures = elmevio.pdfgenerator.types.AFMLigatures;
	using AFMPair = elmevio.pdfgenerator.types.AFMPair;
	
	public class AFMParser
	{
		
		
		
		
		
		
		
		
		
		
		
		/// <summary>
		/// Keywords recognized as the first token of a header line. Each is compared exactly with
		/// the token, case included.
		/// </summary>
		private const System.String tFontName = "FontName";
		private const System.String tFullName = "FullName";
		private const System.String tFamilyName = "FamilyName";
		private const System.String tWeight = "Weight";
		private const System.String tFontBBox = "FontBBox";
		private const System.String tVersion = "Version";
		private const System.String tNotice = "Notice";
		private const System.String tEncodingScheme = "EncodingScheme";
		private const System.String tMappingScheme = "MappingScheme";
		private const System.String tEscChar = "EscChar";
		private const System.String tCharacterSet = "CharacterSet";
		private const System.String tCharacters = "Characters";
		private const System.String tIsBaseFont = "IsBaseFont";
		private const System.String tVVector = "VVector";
		private const System.String tIsFixedV = "IsFixedV";
		private const System.String tIsCIDFont = "IsCIDFont";
		private const System.String tCapHeight = "CapHeight";
		private const System.String tXHeight = "XHeight";
		private const System.String tAscender = "Ascender";
		private const System.String tDescender = "Descender";
		private const System.String tUnderlinePosition = "UnderlinePosition";
		private const System.String tUnderlineThickness = "UnderlineThickness";
		private const System.String tItalicAngle = "ItalicAngle";
		private const System.String tCharWidth = "CharWidth";
		private const System.String tIsFixedPitch = "IsFixedPitch";
		private const System.String tStdHW = "StdHW";
		private const System.String tStdVW = "StdVW";
		
		
		/// <summary>
		/// These open and close the character-metrics section. The count after the opening keyword
		/// is stored, but only the closing keyword or the end of input ends the section.
		/// </summary>
		private const System.String tStartCharMetrics = "StartCharMetrics";
		private const System.String tEndCharMetrics = "EndCharMetrics";
		
		/// <summary>
		/// These open and close the kern-pair section, with the same rule: the section ends at the
		/// closing keyword or the end of input, not after the declared count.
		/// </summary>
		private const System.String tStartKernPairs = "StartKernPairs";
		private const System.String tEndKernPairs = "EndKernPairs";
		
		
		/// <summary>
		/// Keys inside a character-metric line (C, WX, WY, N, B, L) and the first token of a
		/// kern-pair line (KP, KPX, KPY).
		/// </summary>
		private const System.String tC = "C";
		private const System.String tWX = "WX";
		private const System.String tWY = "WY";
		private const System.String tN = "N";
		private const System.String tB = "B";
		private const System.String tL = "L";
		private const System.String tKP = "KP";
		private const System.String tKPX = "KPX";
		private const System.String tKPY = "KPY";
		
		/// <summary>
		/// The reader wrapping the stream is also checked with Err.errN. Parsing runs to the end of
		/// input, and only then is the reader closed.
		/// </summary>
		public static AFM parse(java.io.InputStream @is)
		{
			Err.errN(@is);
			TextFileReader reader = TextFileReader.tryCreate(@is);
			Err.errN(reader);
			AFM result = parse(reader);
			reader.close();
			return result;
		}
		
		/// <summary>
		/// Reads four integer tokens in the order lower-left x, lower-left y, upper-right x,
		/// upper-right y. E.g. tokens -168 -218 1000 898 give the box from (-168, -218) to (1000,
		/// 898).
		/// </summary>
		private static AFMBox readBox(SimpleParser parser)
		{
			int llx = SimpleParser.parseInteger(parser.getToken()).intValue();
			int lly = SimpleParser.parseInteger(parser.getToken()).intValue();
			int urx = SimpleParser.parseInteger(parser.getToken()).intValue();
			int ury = SimpleParser.parseInteger(parser.getToken()).intValue();
			AFMBox result = AFMBox.create(llx, lly, urx, ury);
			return result;
		}
		
		/// <summary>
		/// Reads two integer tokens, x then y, as on VVector and CharWidth lines.
		/// </summary>
		private static AFMPair readPair(SimpleParser parser)
		{
			int x = SimpleParser.parseInteger(parser.getToken()).intValue();
			int y = SimpleParser.parseInteger(parser.getToken()).intValue();
			AFMPair result = AFMPair.create(x, y);
			return result;
		}
		
		/// <summary>
		/// An L entry names the successor glyph and then the ligature glyph, e.g. tokens i fi give
		/// successor i and ligature fi.
		/// </summary>
		private static AFMLigature readLigature(SimpleParser parser)
		{
			System.String successor = parser.getToken();
			System.String ligature = parser.getToken();
			AFMLigature result = AFMLigature.create(successor, ligature);
			return result;
		}
		
		/// <summary>
		/// KP lines carry both adjustments: two glyph names, then x, then y.
		/// </summary>
		private static AFMKernPair readKernPairKP(SimpleParser parser)
		{
			System.String ch1 = parser.getToken();
			System.String ch2 = parser.getToken();
			java.lang.Integer x = SimpleParser.parseInteger(parser.getToken());
			java.lang.Integer y = SimpleParser.parseInteger(parser.getToken());
			AFMKernPair result = AFMKernPair.create(ch1, ch2, x, y);
			return result;
		}
		
		/// <summary>
		/// KPX lines carry only x, so y stays null.
		/// </summary>
		private static AFMKernPair readKernPairKPX(SimpleParser parser)
		{
			System.String ch1 = parser.getToken();
			System.String ch2 = parser.getToken();
			java.lang.Integer x = SimpleParser.parseInteger(parser.getToken());
			AFMKernPair result = AFMKernPair.create(ch1, ch2, x, null);
			return result;
		}
		
		/// <summary>
		/// KPY lines carry only y, so x stays null, and AFMMapper skips such pairs.
		/// </summary>
		private static AFMKernPair readKernPairKPY(SimpleParser parser)
		{
			System.String ch1 = parser.getToken();
			System.String ch2 = parser.getToken();
			java.lang.Integer y = SimpleParser.parseInteger(parser.getToken());
			AFMKernPair result = AFMKernPair.create(ch1, ch2, null, y);
			return result;
		}
		
		/// <summary>
		/// Walks one metric line's tokens, starting from the first token already read, until the
		/// parser returns null. Each key reads the tokens it needs, and any other token is passed
		/// over by the next getToken call. E.g. tokens C 65 WX 722 N A give code 65, width 722 and
		/// name A.
		/// </summary>
		private static AFMCharMetric readCharMetric(System.String token, SimpleParser parser)
		{
			// Without a C key the code stays 0. The other fields stay null and the ligature list
			// stays empty.
			int c = 0;
			java.lang.Integer wx = null;
			java.lang.Integer wy = null;
			System.String n = null;
			AFMBox bbox = null;
			AFMLigatures ligatures = new AFMLigatures();
			while (token != null)
			{
				if (StringImpl.equals(token, tC))
				{
					c = SimpleParser.parseInteger(parser.getToken()).intValue();
				}
				else if (StringImpl.equals(token, tWX))
				{
					wx = SimpleParser.parseInteger(parser.getToken());
				}
				else if (StringImpl.equals(token, tWY))
				{
					wy = SimpleParser.parseInteger(parser.getToken());
				}
				else if (StringImpl.equals(token, tN))
				{
					n = parser.getToken();
				}
				else if (StringImpl.equals(token, tB))
				{
					bbox = readBox(parser);
				}
				else if (StringImpl.equals(token, tL))
				{
					AFMLigature ligature = readLigature(parser);
					// The add result is kept, so ligatures accumulate in line order.
					ligatures = ligatures.add(ligature);
				}
				token = parser.getToken();
			}
			AFMCharMetric result = AFMCharMetric.create(c, wx, wy, n, bbox, ligatures);
			return result;
		}
		
		/// <summary>
		/// Reads one metric per line until a line whose first token is EndCharMetrics, or the end
		/// of input; the End line itself is consumed. A line whose first token is null still adds a
		/// metric that holds only the defaults.
		/// </summary>
		private static AFMCharMetrics readCharMetrics(TextFileReader reader)
		{
			System.String line = reader.readLine();
			SimpleParser parser = new SimpleParser(line);
			System.String token = parser.getToken();
			AFMCharMetrics result = new AFMCharMetrics();
			while (line != null && !StringImpl.equals(token, tEndCharMetrics))
			{
				AFMCharMetric metric = readCharMetric(token, parser);
				result = result.add(metric);
				line = reader.readLine();
				parser = new SimpleParser(line);
				token = parser.getToken();
			}
			return result;
		}
		
		/// <summary>
		/// Picks the reader by the line's first token. Any other token gives null.
		/// </summary>
		private static AFMKernPair readKernPair(System.String token, SimpleParser parser)
		{
			AFMKernPair result = null;
			if (StringImpl.equals(token, tKP))
			{
				result = readKernPairKP(parser);
			}
			else if (StringImpl.equals(token, tKPX))
			{
				result = readKernPairKPX(parser);
			}
			else if (StringImpl.equals(token, tKPY))
			{
				result = readKernPairKPY(parser);
			}
			return result;
		}
		
		/// <summary>
		/// Works like readCharMetrics: one pair per line until EndKernPairs or the end of input,
		/// with each add result kept.
		/// </summary>
		private static AFMKernPairs readKernPairs(TextFileReader reader)
		{
			System.String line = reader.readLine();
			SimpleParser parser = new SimpleParser(line);
			System.String token = parser.getToken();
			AFMKernPairs result = new AFMKernPairs();
			while (line != null && !StringImpl.equals(token, tEndKernPairs))
			{
				AFMKernPair pair = readKernPair(token, parser);
				result = result.add(pair);
				line = reader.readLine();
				parser = new SimpleParser(line);
				token = parser.getToken();
			}
			return result;
		}
		
		private static AFM parse(TextFileReader reader)
		{
			AFM afm = createEmptyAFM();
			for (System.String line = reader.readLine(); line != null; line = reader.readLine())
			{
				SimpleParser parser = new SimpleParser(line);
				System.String token = parser.getToken();
				// Lines whose first token is null are skipped.
				if (token != null)
				{
					if (StringImpl.equals(token, tFontName))
					{
						// Text fields such as FontName take the rest of the line, so names with
						// spaces stay whole. Numeric and boolean fields read only the next token.
						afm = afm.setFontName(parser.getRest());
					}
					else if (StringImpl.equals(token, tFullName))
					{
						afm = afm.setFullName(parser.getRest());
					}
					else if (StringImpl.equals(token, tFamilyName))
					{
						afm = afm.setFamilyName(parser.getRest());
					}
					else if (StringImpl.equals(token, tWeight))
					{
						afm = afm.setWeight(parser.getRest());
					}
					else if (StringImpl.equals(token, tFontBBox))
					{
						AFMBox fontBBox = readBox(parser);
						afm = afm.setFontBBox(fontBBox);
					}
					else if (StringImpl.equals(token, tVersion))
					{
						afm = afm.setVersion(parser.getRest());
					}
					else if (StringImpl.equals(token, tNotice))
					{
						afm = afm.setNotice(parser.getRest());
					}
					else if (StringImpl.equals(token, tEncodingScheme))
					{
						afm = afm.setEncodingScheme(parser.getRest());
					}
					else if (StringImpl.equals(token, tMappingScheme))
					{
						afm = afm.setMappingScheme(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tEscChar))
					{
						afm = afm.setEscChar(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tCharacterSet))
					{
						afm = afm.setCharacterSet(parser.getRest());
					}
					else if (StringImpl.equals(token, tCharacters))
					{
						afm = afm.setCharacters(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tIsBaseFont))
					{
						afm = afm.setIsBaseFont(SimpleParser.parseBoolean(parser.getToken()));
					}
					else if (StringImpl.equals(token, tVVector))
					{
						AFMPair vVector = readPair(parser);
						afm = afm.setVVector(vVector);
					}
					else if (StringImpl.equals(token, tIsFixedV))
					{
						afm = afm.setIsFixedV(SimpleParser.parseBoolean(parser.getToken()));
					}
					else if (StringImpl.equals(token, tIsCIDFont))
					{
						// IsCIDFont is stored as a plain bool, unlike the other flags, which are
						// passed on as objects.
						afm = afm.setIsCIDFont(SimpleParser.parseBoolean(parser.getToken()).booleanValue());
					}
					else if (StringImpl.equals(token, tCapHeight))
					{
						afm = afm.setCapHeight(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tXHeight))
					{
						afm = afm.setXHeight(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tAscender))
					{
						afm = afm.setAscender(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tDescender))
					{
						afm = afm.setDescender(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tUnderlinePosition))
					{
						afm = afm.setUnderlinePosition(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tUnderlineThickness))
					{
						afm = afm.setUnderlineThickness(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tItalicAngle))
					{
						// ItalicAngle is the one field read as a double.
						afm = afm.setItalicAngle(SimpleParser.parseDouble(parser.getToken()));
					}
					else if (StringImpl.equals(token, tCharWidth))
					{
						AFMPair charWidth = readPair(parser);
						afm = afm.setCharWidth(charWidth);
					}
					else if (StringImpl.equals(token, tIsFixedPitch))
					{
						afm = afm.setIsFixedPitch(SimpleParser.parseBoolean(parser.getToken()));
					}
					else if (StringImpl.equals(token, tStdHW))
					{
						afm = afm.setStdHW(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tStdVW))
					{
						afm = afm.setStdVW(SimpleParser.parseInteger(parser.getToken()));
					}
					else if (StringImpl.equals(token, tStartCharMetrics))
					{
						// The declared count is stored but does not limit the read, so it can
						// differ from the size of the list that readCharMetrics returns.
						afm = afm.setNCharMetrics(SimpleParser.parseInteger(parser.getToken()).intValue());
						AFMCharMetrics charMetrics = readCharMetrics(reader);
						afm = afm.setCharMetrics(charMetrics);
					}
					else if (StringImpl.equals(token, tStartKernPairs))
					{
						// As with the metrics, the declared count can differ from the number of
						// pairs read up to EndKernPairs.
						afm = afm.setNKernPairs(SimpleParser.parseInteger(parser.getToken()).intValue());
						AFMKernPairs kernPairs = readKernPairs(reader);
						afm = afm.setKernPairs(kernPairs);
					}
				}
			}
			return afm;
		}
		
		/// <summary>
		/// Gives the starting value that parse fills in: an empty first string, an all-zero box,
		/// false, two zeros with AFMCharMetrics.EMPTY and AFMKernPairs.EMPTY, and null for the
		/// rest. A keyword missing from the file therefore leaves its field at this value, which
		/// AFMMapper's null checks on Ascender and Descender expect.
		/// </summary>
		public static AFM createEmptyAFM()
		{
            AFM result = AFM.create(
                "", 
                null, 
                null, 
                null, 
                AFMBox.create(0, 0, 0, 0), 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                false, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                null, 
                0, 
                AFMCharMetrics.EMPTY, 
                0, 
                AFMKernPairs.EMPTY);
			return result;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object t = base.MemberwiseClone();
			return t;
		}
		
		public override System.String ToString()
		{
			System.String s = ObjectImpl.jloToString(this);
			return s;
		}
	}
}
