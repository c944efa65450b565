/*
 * Assigns Unicode codes to Type 1 font charsets of 256 single-byte slots each and writes each
 * charset as a PDF font object. tryAddChar caches one FontItem per code and fills the last
 * charset, appending a new one once the last one rejects a code for being full. Each charset takes
 * its object number from the shared RefNumberGenerator when it is created. write emits the
 * charsets in creation order, one FontReference each, and the ascent, descent and width queries
 * scale AFMMapper metrics by 65536/1000.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.util;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using java.lang;
using java.util;
using ocean.common;
using LinkedList = java.util.LinkedList;

namespace elmevio.pdfgenerator.fonts
{
	[JavaInterfaces("1;elmevio/pdfgenerator/fonts/Font;")]
	public class T1Font : Font
	{
		const int UNITS_PER_EM = 1000;

		const double DPI = 65536.0;

		static int CHARSET_SIZE;

		static string NOT_DEF;

		private readonly LinkedList charsets;

		private readonly HashMap charRefs;

		private readonly AFMMapper afmMapper;

		private static readonly HashMap alternativeNames;

		static T1Font()
		{
			// A charset's codes are single bytes, 0 to 255, named in its Differences array.
			CHARSET_SIZE = 256;
			NOT_DEF = ".notdef";
			alternativeNames = new HashMap(); // nothing reads it: left empty
		}

		private readonly RefNumberGenerator refNumGen;

		/// <summary>
		/// Guards charsets and charRefs: getKerning, tryAddChar and write hold it, while the metric
		/// getters call afmMapper without it.
		/// </summary>
		private readonly Monitor @lock;

		public T1Font(RefNumberGenerator refNumGen, AFMMapper afmMapper)
			: base()
		{
			charsets = new LinkedList();
			charRefs = new HashMap(CHARSET_SIZE);
			@lock = new Monitor();
			this.afmMapper = afmMapper;
			this.refNumGen = refNumGen;
		}

		public virtual int getKerning(char c1, char c2)
		{
			System.Threading.Monitor.Enter(@lock);
			try
			{
				return afmMapper.getKerning(c1, c2);
			}
			finally
			{
				System.Threading.Monitor.Exit(@lock);
			}
		}

		public virtual FontItem tryAddChar(int uCode)
		{
			System.Threading.Monitor.Enter(@lock);
			try
			{
				// A code added before returns its cached item, so a repeated character keeps one
				// slot in one charset.
				FontItem item = (FontItem)charRefs.@get(new Integer(uCode));
				if (item != null)
				{
					return item;
				}
				if (charsets.size() == 0)
				{
					charsets.@add(new T1Font.T1FontCharset(this));
				}
				T1Font.T1FontCharset set = (T1Font.T1FontCharset)charsets.getLast();
				if (set == null)
				{
					return null;
				}
				item = set.tryAddChar(uCode);
				int system_int;
				if (item != null)
				{
					system_int = 0;
				}
				else
				{
					system_int = 1;
				}
				// accepted is true when the last charset returned no item, which happens only once
				// it holds 256 codes; then a fresh charset is appended and the code is retried in
				// its slot 0. Example: the 257th distinct code is rejected by the first charset
				// and lands at slot 0 of a second one.
				bool accepted = system_int != 0;
				if (accepted && set.isFull())
				{
					charsets.@add(new T1Font.T1FontCharset(this));
					set = (T1Font.T1FontCharset)charsets.getLast();
					if (set == null)
					{
						return null;
					}
					item = set.tryAddChar(uCode);
					int system_int2;
					if (item != null)
					{
						system_int2 = 0;
					}
					else
					{
						system_int2 = 1;
					}
					accepted = system_int2 != 0;
				}
				// Here accepted is false exactly when an item exists, and only then is the item
				// cached under its code.
				if (!accepted)
				{
					charRefs.put(new Integer(item.uCode), item);
				}
				return item;
			}
			finally
			{
				System.Threading.Monitor.Exit(@lock);
			}
		}

		public virtual FontReference[] write(TextFileWriter writer, Encryptor encrOrNull)
		{
			System.Threading.Monitor.Enter(@lock);
			try
			{
				int createSize0 = charsets.size();
				if (createSize0 >= 0)
				{
				}
				else
				{
					throw new NegativeArraySizeException();
				}
				// Each charset writes its own object through writer; result[i] belongs to the i-th
				// charset created.
				FontReference[] result = new FontReference[createSize0];
				for (int i = 0; i < charsets.size(); i++)
				{
					result[i] = ((T1Font.T1FontCharset)((AbstractSequentialList)charsets).@get(i)).write(writer, encrOrNull);
				}
				return result;
			}
			finally
			{
				System.Threading.Monitor.Exit(@lock);
			}
		}

		public virtual int getAscent()
		{
			int result = scale(afmMapper.getAscender());
			return result;
		}

		public virtual int getDescent()
		{
			// The descender is negated, so a negative AFM descender yields a positive descent.
			int result = scale(-afmMapper.getDescender());
			return result;
		}

		public virtual int getWidth(char ch)
		{
			int width = afmMapper.getWidth(ch);
			// A character with no AFM width (0) is measured as a full em of 1000 units, which
			// scales to 65536.
			if (width == 0)
			{
				width = UNITS_PER_EM;
			}
			int result = scale(width);
			return result;
		}

		static int scale(double arg)
		{
			// Example: an AFM width of 500 gives 500 * 65536 / 1000 = 32768 before doubleToInt.
			int result = Utilities.doubleToInt(arg * DPI / UNITS_PER_EM);
			return result;
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			global::System.Object obj = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}

		[JavaInterfaces("1;elmevio/pdfgenerator/fonts/FontCharset;")]
		[InnerAttribute]
		[JavaFlags(34)]
		class T1FontCharset : FontCharset
		{
			public readonly int refNumber;

			private int size;

			/// <summary>
			/// Slot i holds the Unicode code written as byte code i; size counts the filled slots,
			/// from 0 to 256.
			/// </summary>
			private int[] uCodes;

			private T1Font owner;

			public T1FontCharset(T1Font owner)
				: base()
			{
				this.owner = owner;
				global::com.ms.vjsharp.lang.ObjectImpl.getClass(owner);
				refNumber = owner.refNumGen.getRefNumber();
				size = 0;
				int createSize0 = global::elmevio.pdfgenerator.fonts.T1Font.CHARSET_SIZE;
				if (createSize0 >= 0)
				{
				}
				else
				{
					throw new NegativeArraySizeException();
				}
				this.uCodes = new int[createSize0];
			}

			public virtual FontItem tryAddChar(int uCode)
			{
				FontItem result;
				if (size == T1Font.CHARSET_SIZE)
				{
					result = null;
				}
				else
				{
					// The slot index is the character's code inside this charset, and it goes into
					// the FontItem together with this charset's refNumber and the code's AFM
					// width.
					int startChar = size;
					uCodes[size++] = uCode;
					int uWidth = owner.afmMapper.getWidth(uCode);
					result = new FontItem(uCode, true, startChar, -1, uWidth, refNumber);
				}
				return result;
			}

			public virtual bool isFull()
			{
				bool result = (size == T1Font.CHARSET_SIZE ? 1 : 0) != 0;
				return result;
			}

			public virtual FontReference write(TextFileWriter writer, Encryptor encrOrNull)
			{
				StringBuffer buf = new StringBuffer(1024);
				// Builds the object as text: a Type1 font with FirstChar 0 and LastChar size-1, an
				// Encoding whose Differences array names the glyph in each slot from code 0 up,
				// and a Widths array with one entry per slot.
				buf.append(new StringBuffer().append(new StringBuffer().append("").append(refNumber).ToString()).append(" 0 obj\n").ToString());
				buf.append("<</Type /Font\n");
				buf.append(new StringBuffer().append(new StringBuffer().append("/BaseFont /").append(owner.afmMapper.getFontName()).ToString()).append("\n").ToString());
				buf.append("/Subtype /Type1\n");
				buf.append(new StringBuffer().append(new StringBuffer().append("/FirstChar ").append(0).ToString()).append("\n").ToString());
				buf.append(new StringBuffer().append(new StringBuffer().append("/LastChar ").append(size - 1).ToString()).append("\n").ToString());
				buf.append("/Encoding <</Type /Encoding\n");
				buf.append("/Differences [0 ");
				for (int i = 0; i < size; i++)
				{
					string name = owner.afmMapper.getUnicodeMapper().getName(uCodes[i]);
					if (name == null)
					{
						// A code the Unicode mapper cannot name still takes its slot as .notdef,
						// so the Differences entries stay one per slot.
						name = T1Font.NOT_DEF;
					}
					buf.append(new StringBuffer().append(" /").append(name).ToString());
				}
				buf.append("]\n");
				buf.append(">>\n");
				buf.append("/Widths [");
				for (int i = 0; i < size; i++)
				{
					// These are the raw AFM widths, unscaled and with 0 kept, unlike the values
					// getWidth returns.
					buf.append(new StringBuffer().append(" ").append(owner.afmMapper.getWidth(uCodes[i])).ToString());
				}
				buf.append("]\n");
				buf.append(">>\n");
				buf.append("endobj\n");
				// The position that writer.write returns is stored with refNumber in the
				// SimpleReference inside the returned T1FontReference.
				int pos = writer.write(buf.ToString());
				FontReference result = new T1FontReference(new SimpleReference(refNumber, pos));
				return result;
			}

			[JavaFlags(4227076)]
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
			public virtual object MemberwiseClone()
			{
				global::System.Object obj = global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}

			[JavaFlags(4227073)]
			public override string ToString()
			{
				string result = global::com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
				return result;
			}
		}
	}
}
