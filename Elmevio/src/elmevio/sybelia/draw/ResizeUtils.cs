/*
 * Computes an object's new rectangle while one of its borders or corners is dragged, and its
 * clamped left position while it slides sideways. Each public call builds a throwaway instance
 * from the page content rectangle: its extent becomes the width and height limits, and its left
 * corner becomes the margins. CalcNewSize dispatches on the dragged place. The dragged side or
 * corner takes the pointer coordinate and the opposite side stays fixed. Each changed axis is
 * clamped so the object spans at least MIN_SIZE and at most the page extent.
 */
using com.ms.vjsharp.cor;
using java.io;
using ocean.common;
using elmevio.sybelia.intf.types;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.reportschema.document;

namespace elmevio.sybelia.draw
{
	//==========================================================================
	public class ResizeUtils
	{
		private static readonly long MIN_SIZE = elmevio.reportschema.@base.LengthHelper.calcLogPx(elmevio.reportschema.@base.LengthHelper.createPt(5)); // nothing sets it: a plain 5pt
		
		/// <summary>
		/// Horizontal extent of the page content rectangle; the upper bound on an object's width
		/// and part of the sliding limit.
		/// </summary>
		private readonly long width;
		
		private readonly long height;
		
		private readonly long leftMargin;
		
		private readonly long topMargin;
		
		//-----------------------------------------------------------------------
		private ResizeUtils(ObjectSize currentContentSize)
		{
			// The extent is measured from the left corner, so a page rectangle from (100, 50) to
			// (1100, 850) gives margins 100 and 50, width 1000 and height 800.
			leftMargin = currentContentSize.getLeftCorner().getX();
			topMargin = currentContentSize.getLeftCorner().getY();
			width = currentContentSize.getRightCorner().getX() - leftMargin;
			height = currentContentSize.getRightCorner().getY() - topMargin;
		}
		
		//-----------------------------------------------------------------------
		public static long calcNewX(ObjectSize currentSize, Point point, ObjectSize pageSize)
		{
			ResizeUtils utils = new ResizeUtils(pageSize);
			long result = utils.CalcNewLeftTab(point, currentSize);
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		public static ObjectSize calcNewSize(BorderPlace place, ObjectSize objSize, Point point, ObjectSize pageSize)
		{
			ResizeUtils utils = new ResizeUtils(pageSize);
			ObjectSize result = utils.CalcNewSize(point, place, objSize);
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize CalcNewSize(Point point, BorderPlace place, ObjectSize objSize)
		{
			// For a side, only the dragged coordinate comes from the pointer and the rest from
			// objSize. For a corner, both pointer coordinates are used with the opposite corner
			// from objSize. An unknown place throws.
			ObjectSize result;
			if (place.isLeft())
			{
				result = this.calcLeftBorder(point.getX(), objSize.getLeftCorner().getY(), objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
			}
			else if (place.isRight())
			{
				result = this.calcRightBorder(objSize.getLeftCorner().getX(), objSize.getLeftCorner().getY(), point.getX(), objSize.getRightCorner().getY());
			}
			else if (place.isTop())
			{
				result = this.calcTopBorder(objSize.getLeftCorner().getX(), point.getY(), objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
			}
			else if (place.isBottom())
			{
				result = this.calcBottomBorder(objSize.getLeftCorner().getX(), objSize.getLeftCorner().getY(), objSize.getRightCorner().getX(), point.getY());
			}
			else if (place.isAngleTopLeft())
			{
				result = this.calcAngleTopLeft(point.getX(), point.getY(), objSize.getRightCorner().getX(), objSize.getRightCorner().getY());
			}
			else if (place.isAngleTopRight())
			{
				result = this.calcAngleTopRight(point.getX(), point.getY(), objSize.getLeftCorner().getX(), objSize.getRightCorner().getY());
			}
			else if (place.isAngleBottomLeft())
			{
				result = this.calcAngleBottomLeft(point.getX(), point.getY(), objSize.getRightCorner().getX(), objSize.getLeftCorner().getY());
			}
			else if (place.isAngleBottomRight())
			{
				result = this.calcAngleBottomRight(objSize.getLeftCorner().getX(), objSize.getLeftCorner().getY(), point.getX(), point.getY());
			}
			else
			{
				throw Err.errM(place);
			}
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcAngleTopRight(long x1, long y1, long x2, long y2)
		{
			// Here x1/y1 are the pointer, which moves the right and top edges, while x2 is the
			// fixed left edge and y2 the fixed bottom. The result is rebuilt as (x2, y1)-(x1, y2)
			// so its first point stays top-left.
			if (x1 - MIN_SIZE <= x2)
			{
				x1 = x2 + MIN_SIZE;
			}
			if (y1 + MIN_SIZE >= y2)
			{
				y1 = y2 - MIN_SIZE;
			}
			if (x1 - x2 > width)
			{
				x1 = x2 + width;
			}
			if (y2 - y1 > height)
			{
				y1 = y2 - height;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x2, y1), Point.create(x1, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcAngleTopLeft(long x1, long y1, long x2, long y2)
		{
			// The minimum checks run before the maximum checks, so when the page extent is smaller
			// than MIN_SIZE the page extent wins.
			if (x1 + MIN_SIZE >= x2)
			{
				x1 = x2 - MIN_SIZE;
			}
			if (y1 + MIN_SIZE >= y2)
			{
				y1 = y2 - MIN_SIZE;
			}
			if (x2 - x1 > width)
			{
				x1 = x2 - width;
			}
			if (y2 - y1 > height)
			{
				y1 = y2 - height;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcAngleBottomLeft(long x1, long y1, long x2, long y2)
		{
			// Here y1 is the pointer's bottom edge and y2 the fixed top, which explains the
			// reversed comparisons and the corner order (x1, y2)-(x2, y1).
			if (x1 + MIN_SIZE >= x2)
			{
				x1 = x2 - MIN_SIZE;
			}
			if (y1 - MIN_SIZE <= y2)
			{
				y1 = y2 + MIN_SIZE;
			}
			if (x2 - x1 > width)
			{
				x1 = x2 - width;
			}
			if (y1 - y2 > height)
			{
				y1 = y2 + height;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x1, y2), Point.create(x2, y1));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcAngleBottomRight(long x1, long y1, long x2, long y2)
		{
			if (x2 - MIN_SIZE <= x1)
			{
				x2 = x1 + MIN_SIZE;
			}
			if (y2 - MIN_SIZE <= y1)
			{
				y2 = y1 + MIN_SIZE;
			}
			if (x2 - x1 > width)
			{
				x2 = x1 + width;
			}
			if (y2 - y1 > height)
			{
				y2 = y1 + height;
			}
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcBottomBorder(long x1, long y1, long x2, long y2)
		{
			if (y2 - MIN_SIZE <= y1)
			{
				y2 = y1 + MIN_SIZE;
			}
			if (y2 - y1 > height)
			{
				y2 = height + y1;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcTopBorder(long x1, long y1, long x2, long y2)
		{
			// With y2 = 800 and a pointer at y1 = 795, if MIN_SIZE exceeds 5 then y1 becomes 800 -
			// MIN_SIZE. With height 600 and a pointer at y1 = 100, the span of 700 exceeds 600, so
			// y1 becomes 200.
			if (y1 + MIN_SIZE >= y2)
			{
				y1 = y2 - MIN_SIZE;
			}
			if (y2 - y1 > height)
			{
				y1 = y2 - height;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcRightBorder(long x1, long y1, long x2, long y2)
		{
			if (x1 + MIN_SIZE >= x2)
			{
				x2 = x1 + MIN_SIZE;
			}
			if (x2 - x1 > width)
			{
				x2 = width + x1;
			}
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private ObjectSize calcLeftBorder(long x1, long y1, long x2, long y2)
		{
			if (x1 + MIN_SIZE >= x2)
			{
				x1 = x2 - MIN_SIZE;
			}
			if (x2 - x1 > width)
			{
				x1 = x2 - width;
			}
			
			ObjectSize result = ObjectSize.create(Point.create(x1, y1), Point.create(x2, y2));
			
			return result;
		}
		
		//-----------------------------------------------------------------------
		private long CalcNewLeftTab(Point point, ObjectSize currentSize)
		{
			long val = point.getX();
			// This is the largest left x that keeps the object's right edge inside the page. For
			// example, leftMargin 100, width 1000 and an object from 300 to 500 give 100 + 1000 -
			// 200 = 900. A pointer at 950 then returns 900, and one at 50 returns 100.
			long maxTab = width + leftMargin - currentSize.getRightCorner().getX() + currentSize.getLeftCorner().getX();
			if (val < leftMargin)
			{
				val = leftMargin;
			}
			// This clamp runs last, so for an object wider than the page maxTab is below
			// leftMargin and the result ends up left of the margin.
			if (val > maxTab)
			{
				val = maxTab;
			}
			
			long result = val;
			
			return result;
		}
	}
}
