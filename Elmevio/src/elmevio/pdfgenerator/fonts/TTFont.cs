/*
 * Wraps a parsed TrueType font core as a PDF font that embeds only the characters actually used.
 * tryAddChar places each new Unicode code in the last of a list of charsets of at most
 * CHARSET_SIZE items, opening a new charset when the last one is full. Each charset becomes its
 * own Type0 font object with its own reference number, and charRefs caches the FontItem per code
 * so a repeated character reuses it. write then emits every charset in creation order, each
 * writing a glyph subset program, descriptor, descendant font, ToUnicode CMap and Type0
 * dictionary. The metric getters read the core's hhea, head and width data directly.
 */
using System;
using com.ms.vjsharp.cor;
using java.io;
using java.lang;
using java.util;
using ocean.common;
using elmevio.pdfgenerator;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.util;
using LinkedList = java.util.LinkedList;
namespace elmevio.pdfgenerator.fonts
{
	
	[JavaInterfaces("1;elmevio/pdfgenerator/fonts/Font;")]
	public class TTFont:Font
	{
		private const int SUBSET_PREFIX_SIZE = 6;
		private static int CHARSET_SIZE = 256; // nothing sets the subset size: T1Font's 256
		
		/// <summary>
		/// Charsets in creation order; only the last one receives new characters, and write emits
		/// them in this same order.
		/// </summary>
		private readonly LinkedList charsets = new LinkedList();
		/// <summary>
		/// Maps an Integer Unicode code to the FontItem already assigned, so each character lands
		/// in one charset only; codes that failed are not stored and are looked up again on the
		/// next call.
		/// </summary>
		private readonly HashMap charRefs = new HashMap();
		
		private readonly TTFontCore core;
		private readonly RefNumberGenerator refNumGen;
		
		/// <summary>
		/// Guards charsets and charRefs in tryAddChar and write; the metric getters do not take it.
		/// </summary>
		private readonly Monitor @lock = new Monitor();
		
		/// <summary>
		/// Numerator for scale(), which converts font units into 1/65536 of the em size.
		/// </summary>
		private const double DPI = 65536.0;
		
		public static TTFont tryCreate(System.String fontName, RefNumberGenerator refNumGen, TTFontCore core)
		{
			// The tables must be read before the OS/2 embedding flags are consulted; when fsType
			// equals the restricted-licence value, a warning is logged and null is returned, so
			// callers must handle a null font.
			core.checkTablesRead();
			if (core.getOS_2().getFsType() == 0x0002)
			{
				elmevio.log.fact.ElmevioLogFact.getInstance().log(elmevio.log.types.WarningMsgType.createPdfGeneration(), new StringBuffer().append(new StringBuffer().append("Font ").append(fontName).ToString()).append(" cannot be embedded due to licence rights").ToString());
				return null;
			}
			return new TTFont(refNumGen, core);
		}
		
		private TTFont(RefNumberGenerator refNumGen, TTFontCore core)
		{
			this.core = core;
			this.refNumGen = refNumGen;
			core.checkTablesRead();
		}
		
		public virtual TTFontReader.FontNames getFontNames()
		{
			TTFontReader.FontNames names = core.getFontNames();
			return names;
		}
		public virtual bool isBold()
		{
			bool bold = core.isBold();
			return bold;
		}
		public virtual bool isItalic()
		{
			bool italic = core.isItalic();
			return italic;
		}
		
		public virtual int getKerning(char glIndFirst, char glIndSecond)
		{
			
			int kerning = core.getKerning(glIndFirst, glIndSecond);
			
			return kerning;
		}
		
		/// <summary>
		/// Returns the cached item when the code was added before. Otherwise it tries the last
		/// charset, and if that refuses because it already holds CHARSET_SIZE items, a new charset
		/// is appended and tried once more. A refusal for a code with no glyph returns null without
		/// opening a charset. For example, with a size of 256 the 257th distinct code starts a
		/// second charset.
		/// </summary>
		public virtual FontItem tryAddChar(int uCode)
		{
			lock (@lock)
			{
				FontItem fontItem = (FontItem) charRefs.get(new Integer(uCode));
				if (fontItem != null)
				{
					return fontItem;
				}
				// if it is not added before
				if (charsets.size() == 0)
				{
					// The first charset is created lazily, so a font that never receives a
					// character writes no objects and write returns an empty array.
					charsets.add(new TTFontCharset(this));
				}
				// try to put it to the last charset
				TTFontCharset lastCharset = (TTFontCharset) charsets.getLast();
				if (lastCharset == null)
					return null;
				fontItem = lastCharset.tryAddChar(uCode);
				if (fontItem == null && lastCharset.isFull())
				{
					charsets.add(new TTFontCharset(this));
					lastCharset = (TTFontCharset) charsets.getLast();
					if (lastCharset == null)
						return null;
					fontItem = lastCharset.tryAddChar(uCode);
				}
				if (fontItem != null)
				{
					// Keyed by the item's code, which is the uCode the charset was given.
					this.charRefs.put(new Integer(fontItem.uCode), fontItem);
				}
				return fontItem;
			}
		}
		/// <summary>
		/// Returns one FontReference per charset, with the index matching creation order; each call
		/// writes all charsets again.
		/// </summary>
		public virtual FontReference[] write(TextFileWriter writer, Encryptor encrOrNull)
		{
			lock (@lock)
			{
				FontReference[] result = new FontReference[this.charsets.size()];
				Iterator i = this.charsets.iterator();
				int num = 0;
				while (i.hasNext())
				{
					TTFontCharset charset = (TTFontCharset) i.next();
					result[num] = charset.write(writer, encrOrNull);
					num++;
				}
				return result;
			}
		}
		

		/// <summary>
		/// Converts font units to 1/65536 em: with unitsPerEm 2048, 1638 units give 65536*1638/2048
		/// = 52416.
		/// </summary>
		private int scale(double arg)
		{
			return Utilities.doubleToInt(DPI * arg / core.getHead().getUnitsPerEm());
		}
		/// <summary>
		/// Half the hhea line gap is added above the ascender, and the other half below the
		/// descender in getDescent, so ascent plus descent covers the whole line height.
		/// </summary>
		public virtual int getAscent()
		{
			double ascent = core.getHhea().getAscent();
			double lineGap = core.getHhea().getLineGap();
			double diff = lineGap / 2.0;
			ascent = ascent + diff;
			return scale(ascent);
		}
		
		public virtual int getDescent()
		{
			// The hhea descender is negative, so it is negated to a positive depth; for example
			// -410 with a lineGap of 67 gives 410 + 33.5 = 443.5 before scaling.
			double descent = - core.getHhea().getDescent();
			double lineGap = core.getHhea().getLineGap();
			double diff = lineGap / 2.0;
			descent = descent + diff;
			return scale(descent);
		}
		
		public virtual int getWidth(char ch)
		{
			return core.getPtWidth(core.getGlyphIndex(ch));
		}
		
		// Inner class 
		[JavaFlags(34)]
		[JavaInterfaces("1;elmevio/pdfgenerator/fonts/FontCharset;")]
		private class TTFontCharset:FontCharset
		{
			/// <summary>
			/// Reserved at construction, before any of this charset's other objects are numbered;
			/// writeFont emits the Type0 dictionary under this number after all the others are
			/// written.
			/// </summary>
			public readonly int refNumber;
			
			private readonly LinkedList fontItemsList = new LinkedList();
			private TTFont enclosingInstance;
			
			public TTFontCharset(TTFont enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				this.refNumber = enclosingInstance.refNumGen.getRefNumber();
			}
			
			public virtual FontItem tryAddChar(int uCode)
			{
				// Refuses once CHARSET_SIZE items are held, which makes TTFont.tryAddChar open a
				// new charset.
				if (fontItemsList.size() == CHARSET_SIZE)
					return null;
				int glyphIndex = enclosingInstance.core.getGlyphIndex(uCode);
				// -1 marks a code the font has no glyph for; such codes are refused without taking
				// a slot.
				if (glyphIndex == - 1)
					return null;
				
				int ptWidth = enclosingInstance.core.getWidth(glyphIndex);
                FontItem fontItem = new FontItem(uCode, false, 0, glyphIndex, ptWidth, refNumber);
				fontItemsList.add(fontItem);
				return fontItem;
			}
			
			public virtual bool isFull()
			{
				return (fontItemsList.size() == CHARSET_SIZE);
			}
			
			/*
			* writes the Type0 font dictionary to a writer
			*    and returns its reference
			*/
			private SimpleReference writeFont(TextFileWriter writer, System.String subsetName, SimpleReference descRef, SimpleReference cmapRef)
			{
				StringBuffer b = new StringBuffer(512);
				b.append("" + refNumber + " 0 obj\n");
				b.append("<</Type /Font\n");
				b.append("/Subtype /Type0\n");
				b.append("/DescendantFonts [" + descRef.refNumber + " 0 R]\n");
				b.append("/ToUnicode " + cmapRef.refNumber + " 0 R\n");
				b.append("/BaseFont /" + subsetName + "\n");
				// Under the PDF standard, Identity-H makes the two-byte codes in content strings
				// map directly to CIDs of the descendant font.
				b.append("/Encoding /Identity-H\n");
				b.append(">>\n");
				b.append("endobj\n");
				
				int offset = writer.write(b.ToString());
				SimpleReference result = new SimpleReference(refNumber, offset);
				return result;
			}
			
			/*
			*  returns FontReference, and writes font to a writer
			*  encrOrNull is used in encryptod documents
			*
			*/
			public virtual FontReference write(TextFileWriter writer, Encryptor encrOrNull)
			{
				// One subset name per write call, shared by the descriptor, descendant and Type0
				// dictionary so they agree; a second write draws a new random prefix.
				System.String subsetName = getSubsetName();
				LinkedList list = fontItemsList;
				FontItem[] items = (FontItem[]) list.toArray(new FontItem[fontItemsList.size()]);
				// Items are sorted by ascending glyph index before they go to the program,
				// descendant and CMap writers.
				ocean.common.Sorter.sort(items, new MyComparator());
				
				TTFontProgram progByte = new TTFontProgram(enclosingInstance.core.tryGetReader(), enclosingInstance.core.getTableEntries(), enclosingInstance.core.getOS_2(), enclosingInstance.core.getLoca(), enclosingInstance.core.getGlyfTableOffset());
				
				// Objects are written in dependency order: the program reference feeds the
				// descriptor, the descriptor feeds the descendant, and the descendant together
				// with the CMap feeds the Type0 dictionary.
				SimpleReference progRef = progByte.write(enclosingInstance.refNumGen, writer, items, encrOrNull);
				
				// write the descriptor object
				TTFontDescriptor desc = new TTFontDescriptor(enclosingInstance.core.getOS_2(), enclosingInstance.core.getHead(), enclosingInstance.core.getPost(), enclosingInstance.core.getCmap());
				SimpleReference descRef = desc.write(enclosingInstance.refNumGen, writer, subsetName, progRef);
				
				// write the descendant object
				SimpleReference desdRef = TTFontDescendant.write(enclosingInstance.refNumGen, writer, subsetName, items, descRef, encrOrNull);
				
				// write CMap object
				SimpleReference cmapRef = TTCmap.write(enclosingInstance.refNumGen, writer, items, encrOrNull);
				
				// write font object
				SimpleReference mainRef = this.writeFont(writer, subsetName, desdRef, cmapRef);
				FontReference itemRef = new TTFontReference(mainRef, cmapRef, desdRef, descRef, progRef);
				return itemRef;
			}
			
			private System.String getSubsetName()
			{
				StringBuffer b = new StringBuffer();
				// SUBSET_PREFIX_SIZE random characters, then '+' and the font name, giving the
				// TAG+FontName form used for subset fonts in PDF.
				b.append(TextUtils.getRandomName(SUBSET_PREFIX_SIZE));
				b.append("+" + enclosingInstance.core.getFontNames().fontName);
				System.String result = b.ToString();
				return result;
			}
		}
		
		// Inner class
		[JavaFlags(42)]
		[JavaInterfaces("1;ocean/common/FullComparator;")]
		private class MyComparator:FullComparator
		{
			/// <summary>
			/// Orders FontItems by glyph index, so glyphs 5 and 12 give -7 and 5 sorts first.
			/// </summary>
			public virtual int compare(System.Object o1, System.Object o2)
			{
				if ((!(o1 is FontItem)) || (!(o1 is FontItem)))
					return 0;
				int x1 = ((FontItem) o1).glyphIndex;
				int x2 = ((FontItem) o2).glyphIndex;
				return (x1 - x2);
			}
			[JavaFlags(2)]
			public MyComparator()
			{
			}
		}
	}
}
