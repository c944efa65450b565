using System;
using ocean.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.reportschema.document;
using elmevio.sybelia.common;
using com.ms.vjsharp.util;
namespace elmevio.sybelia.layout.typeset
{
	
	
	
	public partial class LineAligner
	{
		/**
		* Pozitioneaza tokenele si masoara rezultatul
		* NB: modifica tokenii - setandu-le noile dimensiuni
		* Latimea (ocupata) e egala cu width, nu cu suma latimilor tokenelor
		*/
		public static PosTokenLine alignTokens(Tokens elems, long layWidth, RSTextAlign align, bool isLastLine)
		{
			
			Measure lineHeight = calcLineM(elems);
			
			PosTokens posToks = alignToLine(layWidth, lineHeight, elems, align, isLastLine);
			
			PosTokenLine lin = PosTokenLine.create(lineHeight.getHeight(), lineHeight.getBase(), posToks);
			return lin;
		}
		
		/**
		* Verifica daca linia contine doar imagini (ultimul token nu e luat in calcul)
		*/
		private static bool onlyImages(Tokens elems)
		{
			int size = elems.size();
			if (size <= 1)
			{
				return false;
			}
			for (int i = 0; i < size - 1; i++)
			{
				TokenPtr tokenPtr = elems.get(i).getPtr();
				if (tokenPtr.isImage())
				{
					continue;
				}
				if (tokenPtr.isText() || tokenPtr.isEmptyContent() || tokenPtr.isHTab() || tokenPtr.isParEnd() || tokenPtr.isPagebr() || tokenPtr.isBr() || tokenPtr.isParBrSym() || tokenPtr.isAnchor())
				{
					return false;
				}
				
				throw Err.err();
				
			}
			return true;
		}
		
		
		private static Measure calcLineM(Tokens elems)
		{
			long strokeX = 0;
			long maxB = 0;
			long maxNB = 0;
			int lastWhitesp = findLastWhitespace(elems);
			bool onlyIms = onlyImages(elems);
			for (int i = 0, size = elems.size(); i < size; ++i)
			{
				Token token = elems.get(i);
				long tw = token.getMeasure().getWidth();
				TokenPtr tokenPtr = token.getPtr();
				if (i < lastWhitesp)
				{
					if (tokenPtr.isParEnd() || tokenPtr.isBr() || tokenPtr.isPagebr() || tokenPtr.isEmptyContent() || tokenPtr.isParBrSym())
					{
						//br-s can be ignored at end - lastWhitesp is probably a bad name for this
						//isEmptyContent() can be ignored
						//although not very useful isParBrSym() can be ignored at the end of the line
						if (i == 0)
						{
							strokeX = strokeX + tw;
						}
					}
					else if (tokenPtr.isHTab() || tokenPtr.isText() || tokenPtr.isImage() || tokenPtr.isAnchor())
					{
						strokeX = strokeX + tw;
					}
					else
					{
						
						//? unreachable
						throw SybeliaErr.err();
						
					}
				}
				Measure curBaseM = token.tryGetBaseMeasure(); //base (real) measure
				
				if (curBaseM == null)
				{
					curBaseM = token.getMeasure();
				}
				
				maxB = System.Math.Max(maxB, curBaseM.getBase());
				if (!onlyIms)
				{
					maxNB = System.Math.Max(maxNB, curBaseM.getHeight() - curBaseM.getBase());
				}
			}
			
			Measure lineM = Measure.create(maxB, strokeX, maxB + maxNB);
			return lineM;
			
		}
		
		
		
		private static int findLastWhitespace(Tokens elems)
		{
			for (int i = elems.size() - 1; i >= 0; --i)
			{
				if (!elems.get(i).getWhitesp())
				{
					return i + 1;
				}
			}
			return elems.size();
		}
		
		private static PosTokens alignToLine(long width, Measure lineM, Tokens tokens, RSTextAlign align, bool isLastLine)
		{
			long minX = 0;
			long maxX = minX + width;
			long lineWidth = lineM.getWidth();
			
			double startX = calcStartX(minX, maxX, lineWidth, align);
			bool isJustif = align.eq(RSTextAlign.createJustify()) && !isLastLine;
			double spreadX = (!isJustif)?0.0f:calcSpread(minX, maxX, lineWidth, tokens);
			
			PosTokens lm = placeTokens(tokens, lineM, startX, spreadX);
			return lm;
		}
		
		
		/// <summary>
		/// The x of the first token: the left edge for left and justified lines, the right edge
		/// less the line width for right, the middle of the free space for center.
		/// </summary>
		private static double calcStartX(long minX, long maxX, long lineWidth, RSTextAlign align)
		{
			double startX;
			if (align.isRight())
			{
				startX = maxX - lineWidth;
			}
			else if (align.isCenter())
			{
				startX = minX + (maxX - minX - lineWidth) / 2.0;
			}
			else if (align.isLeft() || align.isJustify())
			{
				startX = minX;
			}
			else
			{
				throw ocean.common.Err.errM(align);
			}
			return startX;
		}
		
		/**
		* aliniaza - startX e xpos-ul primului token
		*/
		private static PosTokens placeTokens(Tokens tokens, Measure lineM, double startX, double spreadX)
		{
			PosTokens lm = new PosTokens();
			
			for (int i = 0; i < tokens.size(); ++i)
			{
				Token token = tokens.get(i);
				double width = token.getMeasure().getWidth();
				if (token.getWhitesp() && i < tokens.size() - 1)
				{
					width += spreadX;
				}
				
				PosToken lt = placeToken(token, Utilities.doubleToLong(width), Utilities.doubleToLong(startX));
				lm = lm.add(lt);
				
				startX += width;
			}
			
			return lm;
		}
		
		private static PosToken placeToken(Token token, long width, long x)
		{
			
			Measure tokM = token.getMeasure();
			if (tokM.getWidth() != width)
			{
				token = token.setMeasure(tokM.setWidth(width));
			}
			
			PosToken pt = PosToken.create(x, token);
			
			return pt;
		}
		
		/**
		* Spatiul suplimentar adaugat fiecarui white space la justify
		*/
		private static float calcSpread(long minX, long maxX, long lineWidth, Tokens elems)
		{
			int spreadCount = 0;
			for (int i = 0; i < elems.size() - 1; ++i)
			{
				if (elems.get(i).getWhitesp())
				{
					spreadCount++;
				}
			}
			
			if (spreadCount > 0)
			{
				long wader = maxX - minX - lineWidth;
				return (float) wader / spreadCount;
			}
			else
			{
				//nu exista white space - tot va ramine 0.0
				return 0.0f;
			}
			
		}
	}
}
