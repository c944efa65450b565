/*
 * Maps document coordinates to device pixels: each value goes through the DpiTranslator, is
 * multiplied by zoom, and is then shifted by the rx, ry offset. The Relative variants skip the DPI
 * step for values already in pixels. Instances are never changed, because translate, scale and
 * changeResolution each return a new translator. That way one can be derived per region without
 * touching the caller's.
 */
using System.Drawing;

namespace elmevio.ui.elmevioCompLib.dotnet.helpers {
    public class PositionTranslator {
        private readonly float rx;
        private readonly float ry;
        public readonly float zoom;
        public readonly DpiTranslator dpt;

        public PositionTranslator(DpiTranslator dpt, float rx, float ry, float zoom) {
            this.dpt = dpt;
            this.rx = rx;
            this.ry = ry;
            this.zoom = zoom;
        }

        public PositionTranslator translate(int dx, int dy) {
            return new PositionTranslator(dpt, rx + dx, ry + dy, zoom);
        }

        public PositionTranslator scale(float scale) {
            return new PositionTranslator(dpt, this.rx, this.ry, scale * zoom);
        }

        /// <summary>
        /// The offsets are in pixels of the old resolution, so they are rescaled with it while DPI
        /// and zoom stay. For example, going from resolution 96 to 192 turns rx 10 into 20.
        /// </summary>
        public PositionTranslator changeResolution(float newRes) {
            var scale = newRes / dpt.GetResolution();

            var rx = this.rx * scale;
            var ry = this.ry * scale;

            return new PositionTranslator(new DpiTranslator(dpt.GetDPI(), newRes), rx, ry, zoom);
        }

        public float translateX(long x) {
            return this.dpt.GetPx(x) * this.zoom + rx;
        }

        public float translateY(long y) {
            return this.dpt.GetPx(y) * this.zoom + ry;
        }

        public float translateY(float y) {
            return this.dpt.GetPx(y) * this.zoom + ry;
        }

        public PointF translatePoint(float x, float y) {
            var nx = this.dpt.GetPx(x) * this.zoom + rx;
            var ny = this.dpt.GetPx(y) * this.zoom + ry;

            return new PointF(nx, ny);
        }

        public PointF translateRelativePoint(float x, float y) {
            var nx = x * this.zoom + rx;
            var ny = y * this.zoom + ry;

            return new PointF(nx, ny);
        }

        public PointF translatePoint(int x, int y) {
            return this.translatePoint((float)x, (float)y);
        }

        public PointF translateRelativePoint(int x, int y) {
            return this.translateRelativePoint((float)x, (float)y);
        }

        public PointF translatePoint(long x, long y) {
            return this.translatePoint((float)x, (float)y);
        }

        public PointF translateRelativePoint(long x, long y) {
            return this.translateRelativePoint((float)x, (float)y);
        }
      
        public RectangleF translateRectangle(int x, int y, int w, int h){
            PointF uloha = this.translatePoint(x, y);
            
            // Width and height get DPI conversion and zoom but no offset, since they are sizes and
            // not positions.
            float nw = this.dpt.GetPx(w) * this.zoom;
            float nh = this.dpt.GetPx(h) * this.zoom;

            return new RectangleF(uloha.X, uloha.Y, nw, nh);
        }

        public RectangleF translateRelativeRectangle(int x, int y, int w, int h) {
            PointF uloha = this.translateRelativePoint(x, y);

            // These sizes are already in pixels, so only zoom applies.
            float nw = w * this.zoom;
            float nh = h * this.zoom;

            return new RectangleF(uloha.X, uloha.Y, nw, nh);
        }

        public RectangleF translateRectangle(long x, long y, long w, long h) {
            // Values are narrowed to int before conversion, so the long forms give the same result
            // as the int forms for values in int range.
            return this.translateRectangle((int)x, (int)y, (int)w, (int)h);
        }

        public RectangleF translateRelativeRectangle(long x, long y, long w, long h) {
            return this.translateRelativeRectangle((int)x, (int)y, (int)w, (int)h);
        }
    }
}
