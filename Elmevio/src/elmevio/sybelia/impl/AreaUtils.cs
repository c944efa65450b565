/*
 * Tests whether a point hits a selection area by checking its rectangles one by one, stopping at
 * the first hit. Rectangles are half-open: left and top edges count, right and bottom do not. An
 * empty area yields false.
 */
using elmevio.renderschema;

namespace elmevio.sybelia.impl {
	public class AreaUtils {
		public static /*boolean*/ bool isInsideArea(SelectionArea area, long x, long y){
			/*boolean*/ bool retValue = false;
			/*int*/ int i;
			for (i=0; i<area.size(); i++){
				if (isInside(area.get(i), x, y)){
					retValue = true;
					break;
				}
			}
			return retValue;
		}
		private static /*boolean*/ bool isInside(Rect rect, long x1, long y1){
			long x = rect.getX();
			long y = rect.getY();
			long w = rect.getW();
			long h = rect.getH();
			int inside;
			// A 10-wide rect at x=0 holds x=0 through x=9 but not x=10.
			if (x1 < x || x1 >= x+w || y1 < y || y1 >= y+h) {
				inside = 0;
			}
			else {
				inside = 1;
			}
			/*boolean*/ bool retValue;
			retValue = inside != 0;
			return retValue;
		}
	}
}
