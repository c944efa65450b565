/*
 * Records a path of move, line, cubic and close segments and lets callers read them back one at a
 * time through a cursor. Each segment stores the point it starts from, followed by its own points.
 * The builder calls share two points: lastPoint, the pen position that the next segment starts
 * from, and firstPoint, the start of the current subpath that closePath returns to. reverse and
 * append build new segment lists out of existing ones. hasMoreSegments, getSegmentType,
 * getCurrSegmentPoints and nextSegment walk the list through currentSegment, which starts at 0 and
 * is never reset.
 */
namespace elmevio.sybelia.chart.draw.impl {
	public class BezierPath {
		/// <summary>
		/// Every constructor runs this first. The pen starts at (0,0), so the first moveTo, which
		/// reads lastPoint, has a start point to record.
		/// </summary>
		private void thisCtor() {
			pathSegments = elmevio.sybelia.chart.types.BezierPathSegments.EMPTY;
			currentSegment = 0;
			lastPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(0d).add(0d);
			firstPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(0d).add(0d);
		}

		private elmevio.sybelia.chart.types.BezierPathSegments pathSegments;
		/// <summary>
		/// Read cursor for the segment walk. Only nextSegment changes it and nothing sets it back,
		/// so a path can be walked once.
		/// </summary>
		private int currentSegment;
		/// <summary>
		/// Pen position: the end of the last segment. The next move, line or curve stores it as its
		/// start pair.
		/// </summary>
		private elmevio.sybelia.chart.types.Coords lastPoint;
		/// <summary>
		/// Start of the current subpath. moveTo sets it and closePath returns the pen to it.
		/// </summary>
		private elmevio.sybelia.chart.types.Coords firstPoint;

		private BezierPath() {
			thisCtor();
		}

		public BezierPath(
	double x, double y
) {
			thisCtor();
			// The initial move segment is stored with (0,0) as its start pair.
			moveTo(x, y);
		}

		public BezierPath(
	BezierPath p
) {
			thisCtor();
			// Copying goes through append without connect, so the segments are added one by one
			// and firstPoint and lastPoint are taken from p.
			append(p, false);
		}

		/// <summary>
		/// An empty path returns this same object, not a copy. Otherwise the segment at index 0 is
		/// removed and a move segment from the old end point is added. The list is then walked from
		/// index count-1 down to 0. Each segment has its pairs reversed and is replayed through the
		/// builder methods, so the result starts at the old end and runs back.
		/// </summary>
		public virtual BezierPath reverse() {
			int count = pathSegments.size();
			if (count == 0)
				return this; else {
				BezierPath reversed = new BezierPath();
				elmevio.sybelia.chart.types.BezierPathSegments segments = pathSegments;
				{
					reversed.firstPoint = lastPoint;
					// The start coords are (lastX, lastY, 0, 0). After pair reversal they become
					// (0, 0, lastX, lastY), so the replayed move goes to the old end point.
					elmevio.sybelia.chart.types.Coords startCoords = elmevio.sybelia.chart.types.Coords.EMPTY.add(lastPoint.get(0)).add(lastPoint.get(1)).add(0d).add(0d);
					elmevio.sybelia.chart.types.BezierPathSegment startSegment = elmevio.sybelia.chart.types.BezierPathSegment.create(startCoords, elmevio.sybelia.chart.types.PathSegmentType.createSegMoveTo());
					segments = segments.remove(0).add(startSegment);
				}
				for (int i = count - 1; i >= 0; i += -1) {
					elmevio.sybelia.chart.types.BezierPathSegment segment = this.reversePathSegment(
                    segments.get(i)
                );
					elmevio.sybelia.chart.types.Coords coords = segment.getCoords();
					elmevio.sybelia.chart.types.PathSegmentType type = segment.getType();
					// The values at index 2 onward of a reversed segment are replayed. A line
					// (x0,y0,x,y) becomes lineTo(x0,y0), and a curve keeps its control points in
					// swapped order and ends at its old start.
					if (type.isSegMoveTo())
						reversed.moveTo(coords.get(2), coords.get(3)); else if (type.isSegLineTo())
						reversed.lineTo(coords.get(2), coords.get(3)); else if (type.isSegCubicTo())
						reversed.curveTo(
						coords.get(2), coords.get(3), coords.get(4), coords.get(5), coords.get(6), coords.get(7)
                    ); else if (type.isSegClose())
						reversed.closePath(); else
						throw ocean.common.Err.errM(type);
				}
				return reversed;
			}
		}

		/// <summary>
		/// Swaps the order of the (x, y) pairs in a segment's coords and keeps its type. A segment
		/// with fewer than two values is returned unchanged.
		/// </summary>
		private elmevio.sybelia.chart.types.BezierPathSegment reversePathSegment(
elmevio.sybelia.chart.types.BezierPathSegment s
) {
			elmevio.sybelia.chart.types.Coords coords = s.getCoords();
			elmevio.sybelia.chart.types.Coords reversedCoords = elmevio.sybelia.chart.types.Coords.EMPTY;
			int size = coords.size();
			if (coords.size() < 2)
				return s; else {
				// Example: a cubic (x0,y0,x1,y1,x2,y2,x3,y3) starts at i=7 and yields
				// (x3,y3,x2,y2,x1,y1,x0,y0). A close segment's single pair stays as it is.
				for (int i = size - 1; i >= 0; i -= 2) {
					double x = coords.get(i - 1);
					reversedCoords = reversedCoords.add(x);
					double y = coords.get(i);
					reversedCoords = reversedCoords.add(y);
				}
				return s.setCoords(reversedCoords);
			}
		}

		/// <summary>
		/// Adds p's segments after this path's segments; an empty p changes nothing. With connect,
		/// p's leading move is dropped and a line from this pen position to p's firstPoint takes
		/// its place. Both paths then form one subpath whose close returns to this path's start. A
		/// leading segment of another type throws.
		/// </summary>
		public virtual void append(
	BezierPath p, bool connect
) {
			int count = p.pathSegments.size();
			if (count == 0)
				return;
			elmevio.sybelia.chart.types.BezierPathSegments segments = p.pathSegments;
			if (connect) {
				elmevio.sybelia.chart.types.BezierPathSegment first = p.pathSegments.get(0);
				elmevio.sybelia.chart.types.PathSegmentType type = first.getType();
				if (type.isSegMoveTo()) {
					segments = segments.remove(0);
					// From here on, count covers only the segments kept after the removed move.
					count += -1;
				} else if (!(type.isSegLineTo() || type.isSegCubicTo() || type.isSegClose()))
					throw ocean.common.Err.errM(type);
				elmevio.sybelia.chart.types.Coords connectCoords = elmevio.sybelia.chart.types.Coords.EMPTY.add(lastPoint.get(0)).add(lastPoint.get(1)).add(p.firstPoint.get(0)).add(p.firstPoint.get(1));
				elmevio.sybelia.chart.types.BezierPathSegment connectSegment = elmevio.sybelia.chart.types.BezierPathSegment.create(connectCoords, elmevio.sybelia.chart.types.PathSegmentType.createSegLineTo());
				pathSegments = pathSegments.add(connectSegment);
			}
			for (int i = 0; i < count; i++)
				pathSegments = pathSegments.add(segments.get(i));
			// Without connect p's moves are kept, so the last subpath starts where p's does.
			if (!connect)
				firstPoint = p.firstPoint;
			// The pen ends where p's pen ended, with or without connect.
			lastPoint = p.lastPoint;
		}

		/// <summary>
		/// Check this before each getSegmentType or getCurrSegmentPoints call, then call
		/// nextSegment to advance. Those readers index the list with currentSegment directly.
		/// </summary>
		public virtual bool hasMoreSegments() {
			bool hasMore = currentSegment < pathSegments.size();
			return hasMore;
		}

		public virtual void nextSegment() {
			currentSegment++;
		}

		public virtual elmevio.sybelia.chart.types.PathSegmentType getSegmentType() {
			elmevio.sybelia.chart.types.PathSegmentType type = pathSegments.get(currentSegment).getType();
			return type;
		}

		/// <summary>
		/// Returns the segment's points without the start pair at indices 0 and 1. That is four
		/// values for a move or line, six for a cubic and none for a close. Fewer than two stored
		/// values throws NegativeArraySizeException.
		/// </summary>
		public virtual double[] getCurrSegmentPoints() {
			elmevio.sybelia.chart.types.Coords coords = pathSegments.get(currentSegment).getCoords();
			int size = coords.size();
			int count = size - 2;
			if (count < 0)
				throw new java.lang.NegativeArraySizeException();
			double[] points = new double[count];
			for (int i = 2; i < size; i++) {
				double value = coords.get(i);
				points[i - 2] = value;
			}
			double[] result = points;
			return result;
		}

		/// <summary>
		/// Stores (lastX, lastY, x, y) and starts a new subpath at (x, y) by moving both the pen
		/// and firstPoint.
		/// </summary>
		public virtual void moveTo(
	double x, double y
) {
			double[] points = new double[4];
			points[0] = lastPoint.get(0);
			points[1] = lastPoint.get(1);
			points[2] = x;
			points[3] = y;
			elmevio.sybelia.chart.types.Coords coords = convertArray(
                points
            );
			pathSegments = pathSegments.add(elmevio.sybelia.chart.types.BezierPathSegment.create(coords, elmevio.sybelia.chart.types.PathSegmentType.createSegMoveTo()));
			lastPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(x).add(y);
			firstPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(x).add(y);
		}

		public virtual void lineTo(
	double x, double y
) {
			// Same layout as moveTo, but firstPoint is kept, so the segment stays in the current
			// subpath.
			double[] points = new double[4];
			points[0] = lastPoint.get(0);
			points[1] = lastPoint.get(1);
			points[2] = x;
			points[3] = y;
			elmevio.sybelia.chart.types.Coords coords = convertArray(
                points
            );
			pathSegments = pathSegments.add(elmevio.sybelia.chart.types.BezierPathSegment.create(coords, elmevio.sybelia.chart.types.PathSegmentType.createSegLineTo()));
			lastPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(x).add(y);
		}

		public virtual void curveTo(
	double x1, double y1, double x2, double y2, double x3, double y3
) {
			// Eight values: start point, both control points and end point. Only the end point
			// becomes the new pen position.
			double[] points = new double[8];
			points[0] = lastPoint.get(0);
			points[1] = lastPoint.get(1);
			points[2] = x1;
			points[3] = y1;
			points[4] = x2;
			points[5] = y2;
			points[6] = x3;
			points[7] = y3;
			elmevio.sybelia.chart.types.Coords coords = convertArray(
                points
            );
			pathSegments = pathSegments.add(elmevio.sybelia.chart.types.BezierPathSegment.create(coords, elmevio.sybelia.chart.types.PathSegmentType.createSegCubicTo()));
			lastPoint = elmevio.sybelia.chart.types.Coords.EMPTY.add(x3).add(y3);
		}

		/// <summary>
		/// Closing returns lastPoint to the start of the subpath, so a following segment starts
		/// there.
		/// </summary>
		public virtual void closePath() {
			// On an empty path the pen stays where it is. The close segment stores a single pair:
			// the point the pen is now at.
			if (pathSegments.size() != 0)
				lastPoint = firstPoint;
			pathSegments = pathSegments.add(elmevio.sybelia.chart.types.BezierPathSegment.create(lastPoint, elmevio.sybelia.chart.types.PathSegmentType.createSegClose()));
		}

		private elmevio.sybelia.chart.types.Coords convertArray(
	double[] coords
) {
			elmevio.sybelia.chart.types.Coords converted = elmevio.sybelia.chart.types.Coords.EMPTY;
			for (int i = 0, n = coords.Length; i < n; i++)
				converted = converted.add(coords[i]);
			elmevio.sybelia.chart.types.Coords result = converted;
			return result;
		}

		/// <summary>
		/// Returns a shallow member-wise copy. The copy shares the segment list and point objects
		/// with the original and keeps its cursor position.
		/// </summary>
		public virtual object MemberwiseClone() {
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object clone = base.MemberwiseClone();
			return clone;
		}

		public override string ToString() {
			string text = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return text;
		}
	};
};
