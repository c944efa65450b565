/*
 * Writes one axial (ShadingType 2) RGB shading object whose colour runs along a vertical axis over
 * a rectangle. Its colours come from a separately numbered function object. write returns the
 * object's number and its offset in the output, for the cross-reference table.
 */
using System.Text;
 
using ocean.common;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using elmevio.renderschema;
namespace elmevio.pdfgenerator.elements
{

	public class Gradient
	{
		private readonly Monitor @lock;

		private int Number;
		private int funcrefNumber;
		private NumberArray refNumbers;

		private double x;
		private double y;
		private double w;
		private double h;

		public Gradient(int refNumber, int frefNumber, double xc, double yc, double wc, double hc)
		{
            @lock = new Monitor();
			refNumbers = new NumberArray();
			this.Number = refNumber;
			this.funcrefNumber = frefNumber;
			x = xc;
			y = yc;
			w = wc;
			h = hc;
		}

		public virtual SimpleReference write(TextFileWriter write)
		{
			TextFileWriter writer = write;
			StringBuilder buf = new StringBuilder();
			// BBox spans the rectangle and Coords run straight up its left edge, e.g. x 10, y 20,
			// h 50 give Coords [10 20 10 70].
			buf.Append(Number + " 0 obj\n" + "<</ShadingType 2\n" + "/ColorSpace /DeviceRGB\n" + "/BBox [" + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y) + ' ' + TextUtils.roundNumber(x + w) + ' ' + TextUtils.roundNumber(y + h) + "] \n" + "/Coords [" + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y) + ' ' + TextUtils.roundNumber(x) + ' ' + TextUtils.roundNumber(y + h) + "] \n" + "/AntiAlias true\n");
			buf.Append("/Function " + funcrefNumber + " 0 R\n");
			// Extend true at both ends continues the end colours past the axis.
			buf.Append("/Extend [true true]\n" + ">>\n" + "endobj\n");
			int gofs = writer.write(buf.ToString());
			SimpleReference res = new SimpleReference(Number, gofs);
			return res;
		}
	}
}
