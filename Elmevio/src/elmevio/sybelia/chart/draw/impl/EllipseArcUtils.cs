namespace elmevio.sybelia.chart.draw.impl {
	/// <summary>
	/// Elliptical arc with centre (cx, cy), horizontal radius a and vertical radius b; angles are
	/// given in degrees and y grows downward.
	/// </summary>
	public class EllipseArcUtils {
		private readonly double cx;
		private readonly double cy;
		private readonly double a;
		private readonly double b;
		private readonly bool isPieSlice;
		private readonly double startAngle;
		private readonly double arcAngle;
		private readonly double eta1;
		private readonly double eta2;
		/// <summary>
		/// Full turn in radians, used to bring the end parameter into range of the start one.
		/// </summary>
		private const double twoPi = 6.283185307179586;

		/// <summary>
		/// Error estimation for cubic Bezier curves, from L. Maisonobe's paper "Drawing an elliptical
		/// arc using polylines, quadratic or cubic Bezier curves" (2003): the Low sets are for
		/// 0 &lt; b/a &lt; 1/4, the High sets for 1/4 &lt;= b/a &lt;= 1; safety turns the best
		/// estimate into an upper bound.
		/// </summary>
		private static readonly double[][] coeffs0Low = new double[][] {
			new double[] {  3.85268,   -21.229,      -0.330434,    0.0127842  },
			new double[] { -1.61486,     0.706564,    0.225945,    0.263682   },
			new double[] { -0.910164,    0.388383,    0.00551445,  0.00671814 },
			new double[] { -0.630184,    0.192402,    0.0098871,   0.0102527  } };
		private static readonly double[][] coeffs1Low = new double[][] {
			new double[] { -0.162211,    9.94329,     0.13723,     0.0124084  },
			new double[] { -0.253135,    0.00187735,  0.0230286,   0.01264    },
			new double[] { -0.0695069,  -0.0437594,   0.0120636,   0.0163087  },
			new double[] { -0.0328856,  -0.00926032, -0.00173573,  0.00527385 } };
		private static readonly double[][] coeffs0High = new double[][] {
			new double[] {  0.0899116, -19.2349,     -4.11711,     0.183362   },
			new double[] {  0.138148,   -1.45804,     1.32044,     1.38474    },
			new double[] {  0.230903,   -0.450262,    0.219963,    0.414038   },
			new double[] {  0.0590565,  -0.101062,    0.0430592,   0.0204699  } };
		private static readonly double[][] coeffs1High = new double[][] {
			new double[] {  0.0164649,   9.89394,     0.0919496,   0.00760802 },
			new double[] {  0.0191603,  -0.0322058,   0.0134667,  -0.0825018  },
			new double[] {  0.0156192,  -0.017535,    0.00326508, -0.228157   },
			new double[] { -0.0236752,   0.0405821,  -0.0173086,   0.176187   } };
		private static readonly double[] safety = new double[] { 0.001, 4.98, 0.207, 0.0067 };
		private const double defaultFlatness = 0.1;

		public EllipseArcUtils(
	double cx, double cy, double a, double b, double startAngle, double arcAngle, bool isPieSlice
) {
			this.cx = cx;
			this.cy = cy;
			this.a = a;
			this.b = b;
			this.isPieSlice = isPieSlice;
			this.startAngle = startAngle;
			this.arcAngle = arcAngle;
			// Converts degrees to radians: 90 becomes about 1.5708.
			double startRad = startAngle * 3.141592653589793 / 180d;
			double endRad = (startAngle + arcAngle) * 3.141592653589793 / 180d;
			// Turns the polar angle into the ellipse parameter eta, so the point at eta lies on
			// the ray at the given angle even when a and b differ.
			eta1 = java.lang.Math.atan2(
                java.lang.Math.sin(startRad) / b, java.lang.Math.cos(startRad) / a
            );
			eta2 = java.lang.Math.atan2(
                java.lang.Math.sin(endRad) / b, java.lang.Math.cos(endRad) / a
            );
			// Shifts eta2 by whole turns so that eta1 <= eta2 < eta1 + 2π.
			eta2 -= twoPi * java.lang.Math.floor((eta2 - eta1) / twoPi);
			// Extents above 180 degrees keep more than half a turn: without this, a 270 degree arc
			// could collapse to the short way around.
			if (endRad - startRad > 3.141592653589793 && eta2 - eta1 < 3.141592653589793)
				eta2 += twoPi;
		}

		/// <summary>
		/// Copies all fields, including the derived eta values, without recomputing them.
		/// </summary>
		public EllipseArcUtils(EllipseArcUtils arc) {
			cx = arc.cx;
			cy = arc.cy;
			a = arc.a;
			b = arc.b;
			isPieSlice = arc.isPieSlice;
			startAngle = arc.startAngle;
			arcAngle = arc.arcAngle;
			eta1 = arc.eta1;
			eta2 = arc.eta2;
		}

		/**
* Evaluates the rational functions used in the error estimate
*/
		private static double rationalFunction(
	double x, double[] cOrNull
) {
			// A null coefficient row contributes zero to the sum.
			if (cOrNull == null)
				return 0d;
			double[] coeffs = cOrNull;
			// Computes (c0*x² + c1*x + c2) / (x + c3).
			return ((x * (x * coeffs[0] + coeffs[1]) + coeffs[2]) / (x + coeffs[3]));
		}

		/**
* Computes an estimate of the error between an ellipse arc and its approximation
* based on cubic bezier curves.
*/
		private double estimateError(
	double etaA, double etaB
) {
			double eta = 0.5 * (etaA + etaB);
			double ratio = b / a;
			double dEta = etaB - etaA;
			double cos2 = java.lang.Math.cos(2d * eta);
			double cos4 = java.lang.Math.cos(4d * eta);
			double cos6 = java.lang.Math.cos(6d * eta);
			// Coefficient sets are chosen by the flatness ratio b/a, with 0.25 as the switch
			// point; a zero a gives an infinite or undefined ratio.
			double[][] coeffs0 = (ratio < .25) ? coeffs0Low : coeffs0High;
			double[][] coeffs1 = (ratio < .25) ? coeffs1Low : coeffs1High;
			double c0 = rationalFunction(
                ratio, coeffs0[0]
            ) + cos2 * rationalFunction(
                ratio, coeffs0[1]
            ) + cos4 * rationalFunction(
                ratio, coeffs0[2]
            ) + cos6 * rationalFunction(
                ratio, coeffs0[3]
            );
			double c1 = rationalFunction(
                ratio, coeffs1[0]
            ) + cos2 * rationalFunction(
                ratio, coeffs1[1]
            ) + cos4 * rationalFunction(
                ratio, coeffs1[2]
            ) + cos6 * rationalFunction(
                ratio, coeffs1[3]
            );
			// The error grows exponentially with the parameter span dEta, so halving the span
			// lowers the estimate sharply.
			double error = rationalFunction(ratio, safety) * a * java.lang.Math.exp(c0 + c1 * dEta);
			return error;
		}

		/**
* Gets the start angle in degrees this arc delivered at construction.
* @return the start angle
*/
		public virtual double getAngleStart() {
			double angle = startAngle;
			return angle;
		}

		/**
* Returns the angular extent in degrees this arc delivered at construction.
* @return the angular extent
*/
		public virtual double getAngleExtent() {
			double angle = arcAngle;
			return angle;
		}

		/**
* Returns a new arc with the specified start angle.
* @param newAngle the new start angle, in degrees
* @return a new arc
*/
		public virtual EllipseArcUtils setAngleStart(
	double newAngle
) {
			EllipseArcUtils arc = new EllipseArcUtils(cx, cy, a, b, newAngle, arcAngle, isPieSlice);
			return arc;
		}

		/**
* Returns a new arc with the specified angular extent.
* @param newAngle the new angular extent, in degrees
* @return a new arc
*/
		public virtual EllipseArcUtils setAngleExtent(
	double newAngle
) {
			EllipseArcUtils arc = new EllipseArcUtils(cx, cy, a, b, startAngle, newAngle, isPieSlice);
			return arc;
		}

		/**
* Returns a new arc with the specified pie slice flag.
* @param newIsPieSlice the new pie slice flag
* @return a new arc
*/
		public virtual EllipseArcUtils setIsPieSlice(
	bool newIsPieSlice
) {
			EllipseArcUtils arc = new EllipseArcUtils(cx, cy, a, b, startAngle, arcAngle, newIsPieSlice);
			return arc;
		}

		/**
* Gets X position of arc starting point
* @return X position of starting point
*/
		public virtual double getStartPointX() {
			double offset = a * java.lang.Math.cos(eta1);
			double x = cx + offset;
			return x;
		}

		/**
* Gets Y position of arc starting point
* @return Y position of starting point
*/
		public virtual double getStartPointY() {
			// Subtracted because screen y runs downward while the angle is measured
			// counterclockwise.
			double offset = b * java.lang.Math.sin(eta1);
			double y = cy - offset;
			return y;
		}

		/**
* Gets X position of arc ending point
* @return X position of ending point
*/
		public virtual double getEndPointX() {
			double offset = a * java.lang.Math.cos(eta2);
			double x = cx + offset;
			return x;
		}

		/**
* Gets Y position of arc ending point
* @return Y position of ending point
*/
		public virtual double getEndPointY() {
			double offset = b * java.lang.Math.sin(eta2);
			double y = cy - offset;
			return y;
		}

		/**
* Gets X position of arc center
* @return X position of center
*/
		public virtual double getCenterX() {
			double x = cx;
			return x;
		}

		/**
* Gets Y position of arc center
* @return Y position of center
*/
		public virtual double getCenterY() {
			double y = cy;
			return y;
		}

		/// <summary>
		/// The arc as cubic Bézier curves, one for each quarter turn or part of one (the error stays
		/// far below a pixel at that span); a pie slice starts at the centre, runs out to the arc and
		/// is closed back to the centre.
		/// </summary>
		public virtual BezierPath ConvertToBezier() {
			double x0 = getStartPointX();
			double y0 = getStartPointY();
			BezierPath path;
			if (isPieSlice) {
				path = new BezierPath(cx, cy);
				path.lineTo(x0, y0);
			} else {
				path = new BezierPath(x0, y0);
			}
			int n = (int) java.lang.Math.ceil((eta2 - eta1) / (0.5 * 3.141592653589793));
			if (n < 1)
				n = 1;
			double dEta = (eta2 - eta1) / n;
			double t = global::System.Math.Tan(0.5 * dEta);
			double alpha = java.lang.Math.sin(dEta) * (java.lang.Math.sqrt(4d + 3d * t * t) - 1d) / 3d;
			double etaA = eta1;
			double xA = x0;
			double yA = y0;
			// The derivative of the point (cx + a cos eta, cy - b sin eta).
			double dxA = -a * java.lang.Math.sin(etaA);
			double dyA = -b * java.lang.Math.cos(etaA);
			for (int i = 0; i < n; i++) {
				double etaB = etaA + dEta;
				double xB = cx + a * java.lang.Math.cos(etaB);
				double yB = cy - b * java.lang.Math.sin(etaB);
				double dxB = -a * java.lang.Math.sin(etaB);
				double dyB = -b * java.lang.Math.cos(etaB);
				path.curveTo(xA + alpha * dxA, yA + alpha * dyA, xB - alpha * dxB, yB - alpha * dyB, xB, yB);
				etaA = etaB;
				xA = xB;
				yA = yB;
				dxA = dxB;
				dyA = dyB;
			}
			if (isPieSlice)
				path.closePath();
			return path;
		}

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
