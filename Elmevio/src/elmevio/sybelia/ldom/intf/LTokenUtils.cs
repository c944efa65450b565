/*
 * Maps between pixel positions and caret positions for one laid-out token. getTextX turns a
 * character offset into an x coordinate using the token's direction. locateCaret goes the other
 * way: it picks the caret builder for the token's pointer kind. Single-element tokens get a left
 * or right side from the click position. Text tokens are searched character by character with
 * measured substring widths, and right-to-left text has its index and side mirrored.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.rdom.intf;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using Err = ocean.common.Err;

namespace elmevio.sybelia.ldom.intf
{
	/// <summary>
	/// Summary description for LTokenUtils.
	/// </summary>
	public class LTokenUtils
	{
		#region Methods - public
		/// <summary>
		/// The offset is mirrored for right-to-left tokens first, so the width is measured from the
		/// token's left edge.
		/// </summary>
		public static long getTextX(LDOM.LTokenObj token, int pos, TextMetrics tm)
		{
			sybelia_doc.LText str = token.getToken().tryGetDisplayText();
			SybeliaErr.ensure(str != null);
			pos = LTokenDirHelper.getPosRelatedToDirection(token, pos);

			long x = ((Region)token).getRect().getX() + WeightTextHelper.getSubstringWidth(str.getText(), pos, tm, str.getFont());
			return x;
		}
		private static string getSubstring(string @string, int pos)
		{
			string result = pos == com.ms.vjsharp.lang.StringImpl.length(@string)? @string: com.ms.vjsharp.lang.StringImpl.substring(@string, 0, pos);
			return result;
		}
		/// <summary>
		/// Breaks, page breaks, images, tabs and anchors become a caret before or after their
		/// paragraph element, depending on which side of the token was hit. Paragraph ends, empty
		/// content and paragraph break symbols use element-level carets instead.
		/// </summary>
		public static RSCaretElemPtr locateCaret(LDOM.LTokenObj token, long x, TextMetrics tm)
		{
			sybelia_doc.TokenPtr tokenPtr = token.getToken().getPtr();
			RSCaretElemPtr caret;
			if (tokenPtr.isBr())
			{
				caret = CaretBuilder.mkParOther(tokenPtr.asBr().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isPagebr())
			{
				caret = CaretBuilder.mkParOther(tokenPtr.asPagebr().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isParEnd())
			{
				//par end is inserted at the end of the paragraph only
				Side side = getSide(token, x);
				if (side.isLeft())
				{
					caret = CaretBuilder.mkParEnd();
				}
				else if (side.isRight())
				{
					caret = CaretBuilder.mkAfterElem();
				}
				else
				{
					throw Err.errM(side);
				}
			}
			//text
			else if (tokenPtr.isText())
			{
				sybelia_doc.TokenTextPtr textPtr = tokenPtr.asText();
				// Variable text is treated as one element and gets only a side, not a character
				// position.
				if (textPtr.getIsVar())
				{
					Side side = getVarTextSide(token, textPtr, x);
					caret = CaretBuilder.mkParOther(textPtr.getParPos(), side);
				}
				else
				{
					caret = locateCaretInText(token, textPtr, x, tm);
				}
			}
			//empty content
			else if (tokenPtr.isEmptyContent())
			{
				//empty content can appear only as a single token in line
				Side side = getSide(token, x);
				if (side.isLeft())
				{
					caret = CaretBuilder.mkBeforeElem();
				}
				else if (side.isRight())
				{
					caret = CaretBuilder.mkAfterElem();
				}
				else
				{
					throw SybeliaErr.errM(side);
				}
			}
			//image
			else if (tokenPtr.isImage())
			{
				caret = CaretBuilder.mkParOther(tokenPtr.asImage().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isHTab())
			{
				caret = CaretBuilder.mkParOther(tokenPtr.asHTab().getParPos(), getSide(token, x));
			}
			else if (tokenPtr.isParBrSym())
			{
				//par break sym can appear only as a single token in line
				Side side = getSide(token, x);
				if (side.isLeft())
				{
					caret = CaretBuilder.mkBeforeElem();
				}
				else if (side.isRight())
				{
					caret = CaretBuilder.mkAfterElem();
				}
				else
				{
					throw SybeliaErr.errM(side);
				}
			}
			else if (tokenPtr.isAnchor())
			{
				caret = CaretBuilder.mkParOther(tokenPtr.asAnchor().getParPos(), getSide(token, x));
			}
			else
			{
				throw SybeliaErr.err();
			}
			
			return caret;
		}

		private static int getParPos(sybelia_doc.TokenPtr ptr)
		{
			int result;
			if (ptr.isBr())
			{
				result = ptr.asBr().getParPos();
			}
			else if (ptr.isPagebr())
			{
				result = ptr.asPagebr().getParPos();
			}
			else if (ptr.isText())
			{
				result = ptr.asText().getParPos();
			}
			else if (ptr.isParEnd() || ptr.isEmptyContent() || ptr.isParBrSym())
			{
				result = -1;
			}
			else if (ptr.isImage())
			{
				result = ptr.asImage().getParPos();
			}
			else if (ptr.isHTab())
			{
				result = ptr.asHTab().getParPos();
			}
			else if (ptr.isAnchor())
			{
				result = ptr.asAnchor().getParPos();
			}
			else
			{
				throw SybeliaErr.err();
			}
			return result;
		}

		//locateCaret private
		private static RSCaretElemPtr locateCaretInText(LDOM.LTokenObj token, sybelia_doc.TokenTextPtr ptr, long x, TextMetrics tm)
		{
			//locate
			sybelia_doc.LText displayText = token.getToken().tryGetDisplayText();
			Err.errN(displayText);
			sybelia_doc.WeightText text = displayText.getText();
			RSFont font = displayText.getFont();
			long xShift = x - ((Region)token).getRect().getX();

			//the following code calculate a pos in logical space: [charStart, charEnd]
			int charStart = ptr.getCharStart();
			int charEnd = ptr.getCharEnd();
			int pos;
			for (pos = charStart + 1; pos <= charEnd; pos++)
			{
				if (WeightTextHelper.getSubstringWidth(text, pos - charStart, tm, font) >= xShift)
				{
					break;
				}
			}

			long w1, w2;
			w1 = WeightTextHelper.getSubstringWidth(text, (pos - 1 - charStart), tm, font);
			w2 = WeightTextHelper.getSubstringWidth(text, (pos - charStart), tm, font);
			bool first = xShift - w1 < w2 - xShift;

			RSCaretElemPtr result;
			RSDirection direction = LTokenDirHelper.getTokenDirection(token);
			if (direction.isLeftToRight())
			{
				result = CaretBuilder.mkParText(ptr.getParPos(), pos -1, first);
			}
			else if (direction.isRightToLeft())
			{
				// Right-to-left mirrors the character index within [charStart, charEnd] and flips
				// which edge counts as first.
				result = CaretBuilder.mkParText(ptr.getParPos(), getCharPos(charStart, charEnd, pos - 1), ! first);
			}
			else
			{
				throw Err.errM(direction);
			}
			return result;
		}
		/// <summary>
		/// Mirrors an index inside the range: start 5, end 9 and pos 6 give 8.
		/// </summary>
		private static int getCharPos(int start, int end, int pos)
		{
			int result = end + start - pos;
			return result;
		}
		/// <summary>
		/// A piece that begins the element but does not end it always gives left, and one that ends
		/// but does not begin always gives right. Whole elements or middle pieces use the click
		/// position.
		/// </summary>
		private static Side getVarTextSide(LDOM.LTokenObj token, sybelia_doc.TokenTextPtr text, long x)
		{
			bool startParElem = text.getCharStart() == 0? true: false;
			bool endParElem = text.getCharEnd() == text.getParElemTextLen() - 1;
            
			Side result;
			if (startParElem && ! endParElem)
			{
				result = Side.createLeft();
			}
			else if (endParElem && ! startParElem)
			{
				result = Side.createRight();
			}
			else
			{
				//can be right or left
				result=getSide(token, x);
			}
			return result;
		}
		/// <summary>
		/// leftRight is 0 for a click past the middle and 1 otherwise, and right-to-left flips it.
		/// For rect x 100, width 40 and click 125, left-to-right gives Right and right-to-left
		/// gives Left.
		/// </summary>
		private static Side getSide(LDOM.LTokenObj token, long x)
		{
			RSDirection direction = LTokenDirHelper.getTokenDirection(token);

			sybelia_doc.Rect rect = ((Region)token).getRect();
			int leftRight = x - rect.getX() > rect.getW()/2? 0 : 1;
            
			Side result;
			if ((leftRight ^ (isRightToLeft(direction)? 1: 0)) != 0)
			{
				result = Side.createLeft();
			}
			else
			{
				result = Side.createRight();
			}
			return result;
		}
		private static bool isRightToLeft(RSDirection direction)
		{
			bool result;
			if (direction.isLeftToRight())
			{
				result = false;
			}
			else if (direction.isRightToLeft())
			{
				result = true;
			}
			else
			{
				throw Err.errM(direction);
			}
			return result;
		}
		#endregion
	}
}
