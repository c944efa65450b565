/*
 * Works out the reading direction of a laid-out token and uses it to turn character offsets and
 * begin/end requests into physical positions. getTokenDirection prefers the text token's own
 * character direction and falls back to the paragraph direction. Tokens inside a chart are always
 * treated as left-to-right. getPosRelatedToDirection and getBound then mirror offsets or edges
 * when the result is right-to-left.
 */
using elmevio.sybelia.common;
using elmevio.sybelia.rdom.intf;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using Err = ocean.common.Err;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;

namespace elmevio.sybelia.ldom.intf
{
	/// <summary>
	/// Summary description for LTokenDirHelper.
	/// </summary>
	public class LTokenDirHelper
	{
		#region Methods - public
		/// <summary>
		/// Right-to-left counts from the other end: with text length 10, position 3 becomes 7.
		/// </summary>
		public static int getPosRelatedToDirection(LDOM.LTokenObj token, int pos)
		{
			RSDirection direction = getTokenDirection(token);
			sybelia_doc.LText @string = token.getToken().tryGetDisplayText();
			SybeliaErr.errN(@string);

			int result;
			if (direction.isLeftToRight())
			{
				result = pos;
			}
			else if (direction.isRightToLeft())
			{
				result = WeightTextHelper.getRSLength(@string.getText()) - pos;
			}
			else
			{
				throw Err.errM(direction);
			}
			return result;
		}
		/// <summary>
		/// A chart parent overrides even a text token's own character direction.
		/// </summary>
		public static RSDirection getTokenDirection(LDOM.LTokenObj token)
		{
			RSDirection result = tryGetTokenCharsDirection(token);
			
			TextRegion parOrChart = token.getParent().getParent();
			if (parOrChart.isPar())
			{
				result = LTokenDirHelper.getDirection(getParDir(parOrChart.asPar().getNode()), result);
			}
			else if (parOrChart.isChart())
			{
				result = RSDirection.createLeftToRight();
			}
			else
			{
				throw Err.errM(parOrChart);
			}
			return result;
		}
		/// <summary>
		/// Right-to-left swaps begin and end: for rect x 50 and width 20, begin gives 50 when
		/// left-to-right and 70 when right-to-left.
		/// </summary>
		public static long getBound(LDOM.LTokenObj token, bool begin)
		{
			//left to right
			RSDirection direction = getTokenDirection(token);
			if (direction.isLeftToRight())
			{
			}
			//right to left
			else if (direction.isRightToLeft())
			{
				begin = !begin;
			}
			else
			{
				throw Err.errM(direction);
			}
            
			sybelia_doc.Rect r = ((Region)token).getRect();
			long pos = begin? r.getX(): r.getX() + r.getW();
			return pos;
		}
		public static RSDirection getParDir(ParNode node)
		{
			RSDirection dir = node.getRS().getDirection();
			return dir;
		}
		#endregion
		#region Methods - private
		/// <summary>
		/// Non-text tokens such as breaks, tabs, images and anchors have no direction of their own
		/// and return null; any other pointer kind is an error.
		/// </summary>
		private static RSDirection tryGetTokenCharsDirection(LDOM.LTokenObj token)
		{
			elmevio.sybelia.sybelia_doc.TokenPtr ptr = token.getToken().getPtr();
			RSDirection result;

			if (ptr.isParEnd() || ptr.isBr() || ptr.isHTab() || ptr.isPagebr() || ptr.isImage() || ptr.isEmptyContent() || ptr.isParBrSym() || ptr.isAnchor())
			{
				result = null;
			}
			else if (ptr.isText())
			{
				result = ptr.asText().getCharsDir();
			}
			else
			{
				throw Err.errM(ptr);
			}
			return result;
		}

		/// <summary>
		/// The token's own direction wins whenever it is present.
		/// </summary>
		private static RSDirection getDirection(RSDirection parDir, RSDirection tokenDirOrNull)
		{
			RSDirection direction;
			if (tokenDirOrNull == null)
			{
				direction = parDir;
			}
			else
			{
				direction = tokenDirOrNull;
			}
			return direction;
		}
		#endregion
	}
}
