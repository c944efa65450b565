/*
 * Evaluates a strictly increasing piecewise-linear function and its inverse. The constructor turns
 * a start point and positive steps into ascending knot arrays x and y; each getter calls one
 * mapping routine with x,dx,y,dy for y-from-x or y,dy,x,dx for the inverse, and each routine finds
 * the segment with findArg and interpolates with scale. The variants differ in how arguments
 * outside the range and in odd-numbered segments are handled.
 */
using System;

using zalvoza.ocean.common;

namespace zalvoza.ocean.util
{
    public  class IncreasingSplineFunction
    {
        private int splines;

        private double[] y;

        private double[] x;

        private double[] dx;

        private double[] dy;

        public  IncreasingSplineFunction(double x0 , double[] dx , double y0 , double[] dy)
        {
            Err.ensure(dx.Length == dy.Length);

            splines = dx.Length;
            this.dx = dx;
            this.dy = dy;
            this.calculatePoints(x0, y0);
        }
        
        /// <summary>
        /// Positive steps keep x and y strictly ascending for findArg. Example: x0 0, dx {2,3}, y0
        /// 10, dy {4,6} give x {0,2,5} and y {10,14,20}.
        /// </summary>
        private void calculatePoints(double x0 , double y0)
        {
            x = new double[splines + 1];
            y = new double[splines + 1];

            x[0] = x0;
            y[0] = y0;
            for(int i = 0;i < splines;++i) {
                Err.ensure(dx[i] > 0);
                x[i + 1] = x[i] + dx[i];
                Err.ensure(dy[i] > 0);
                y[i + 1] = y[i] + dy[i];
            }
        }
        
        /// <summary>
        /// Returns -1 below the first knot, the last index above the last knot, otherwise i with
        /// args[i] &lt; arg &lt;= args[i+1], or 0 for args[0]; with x {0,2,5}, 3.5 and 5 both give
        /// 1.
        /// </summary>
        private int findArg(double[] args , double arg)
        {
            int minIdx = 0;
            int maxIdx = args.Length - 1;
            if (arg < args[minIdx]) {
                return minIdx - 1;
            } if (arg > args[maxIdx]) {
                return maxIdx;
            } 
            while(minIdx + 1 < maxIdx) {
                int mid = (minIdx + maxIdx) / 2;
                if (arg <= args[mid]) {
                    maxIdx = mid;
                } else {
                    minIdx = mid;
                }
            }
            
            return minIdx;
        }
        
        
        private double scale(double arg , double arg0 , double dArg , 
            double value0 , double dValue)
        {
            // In the example getY(3.5) is (3.5 - 2) * 6 / 3 + 14 = 17, and getX(17) maps back to
            // 3.5.
            return ((arg - arg0) * dValue) / dArg + value0;
        }
        
        
        private double glue(double arg , double arg0 , double dArg , 
            double value0 , double value1)
        {
            if (arg - arg0 <= dArg / 2.0) {
                return value0;            
            } 
            return value1;
        }
        
        
        private java.lang.Double mapOddToNull(double arg , double[] args , double[] dArgs , 
            double[] values , double[] dValues)
        {
            int idx = this.findArg(args, arg);
            // Outside the range and in segments 1, 3 and so on the answer is null:
            // getYOddToNull(1) is 12, but 3.5 and 5 fall in segment 1 and give null.
            if (idx < 0 || idx >= args.Length - 1) {
                return null;
            } 
            if (idx % 2 == 1) {
                return null;
            }
           
            return new java.lang.Double(this.scale(arg , args[idx] , dArgs[idx] , 
                values[idx] , dValues[idx]));
        }
        
        
        private double mapGlueOddToNearest(double arg , double[] args , double[] dArgs , 
            double[] values , double[] dValues)
        {
            int idx = this.findArg(args , arg);
            if (idx < 0) {
                return values[0];
            } 
            if (idx >= args.Length - 1) {
                return values[args.Length - 1];
            } 
            // getYGlueOddToNearest(3.5) gives 14, since 1.5 is not above half of 3, while 4 gives
            // 20.
            if (idx % 2 == 1) {
                return this.glue(arg , args[idx] , dArgs[idx] , values[idx] , values[idx + 1]);
            } 
            return this.scale(arg , args[idx] , dArgs[idx] , values[idx] , dValues[idx]);
        }
        
        
        private double map(double arg , double[] args , double[] dArgs , 
            double[] values , double[] dValues)
        {
            int idx = this.findArg(args, arg);
            
            // Arguments outside the range clamp to the first or last value.
            if (idx < 0) {
                return values[0];
            } 
            if (idx >= args.Length - 1) {
                return values[args.Length - 1];
            } 
            
            return this.scale(arg , args[idx] , dArgs[idx] , values[idx] , dValues[idx]);
        }

        public virtual java.lang.Double getYOddToNull(double xarg)
        {
            java.lang.Double r = this.mapOddToNull(xarg, x, dx, y, dy);
            return r;
        }

        public virtual java.lang.Double getXOddToNull(double yarg)
        {
            java.lang.Double r = this.mapOddToNull(yarg, y, dy, x, dx);
            return r;
        }

        public virtual double getYGlueOddToNearest(double xarg)
        {
            double r = this.mapGlueOddToNearest(xarg, x, dx, y, dy);
            return r;
        }

        public virtual double getXGlueOddToNearest(double yarg)
        {
            double r = this.mapGlueOddToNearest(yarg, y, dy, x, dx);
            return r;
        }

        public virtual double getY(double xarg)
        {
            double r = this.map(xarg, x, dx, y, dy);
            return r;
        }

        public virtual double getX(double yarg)
        {
            double r = this.map(yarg, y, dy, x, dx);
            return r;
        }
    }

}
