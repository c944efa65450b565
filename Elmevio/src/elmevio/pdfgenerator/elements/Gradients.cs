/*
 * Records where gradient-filled areas go, then writes one gradient object for each area.
 * addRefNumber reserves a reference number and appends it, with the area's position and size, to
 * five parallel arrays at the same index. tryWrite matches each index with the function reference
 * at the same position in its argument and writes the objects. A page can use the number from
 * addRefNumber to draw the shading before the objects are written.
 */
namespace elmevio.pdfgenerator.elements
{
	using common = ocean.common;
	using fonts = elmevio.pdfgenerator.fonts;
	using references = elmevio.pdfgenerator.references;
	using utils = elmevio.pdfgenerator.utils;
	public class Gradients
	{
		virtual public int addRefNumber(double xc, double yc, double wc, double hc)
		{
			int refNum = refNumGen.getRefNumber();
			refNumbers = refNumbers.add((double) refNum);
			x = x.add(xc);
			y = y.add(yc);
			w = w.add(wc);
			h = h.add(hc);
			return refNum;
		}
		virtual public references.SimpleReference[] tryWrite(utils.TextFileWriter write, references.SimpleReference[] funcRefsOrNull)
		{
			if (funcRefsOrNull == null)
				return null;
			double xc = 0;
			double yc = 0;
			double wc = 0;
			double hc = 0;
			java.util.ArrayList arr = new java.util.ArrayList();
			arr.clear();
			int i;
			references.SimpleReference funcRef;
			for (i = 0; i < funcRefsOrNull.Length; i++)
			{
				xc = x.get(i);
				yc = y.get(i);
				wc = w.get(i);
				hc = h.get(i);
				funcRef = funcRefsOrNull[i];
				// Returning null at the first missing function reference leaves the objects for
				// lower indices already written to the output.
				if (funcRef == null)
					return null;
				// The reference number was stored as a double next to the coordinates and is
				// turned back into an int here.
				int refNum = com.ms.vjsharp.util.Utilities.doubleToInt(refNumbers.get(i));
				int funcRefNum = funcRef.getRefNumber();
				Gradient grad = new Gradient(refNum, funcRefNum, xc, yc, wc, hc);
				arr.add(grad.write(write));
			}
			int tmp = arr.size();
			if (tmp < 0)
				throw new java.lang.NegativeArraySizeException();
			return (references.SimpleReference[]) arr.toArray(new references.SimpleReference[tmp]);
		}
		public Gradients(utils.RefNumberGenerator refNumGen)
		{
			@lock = new common.Monitor();
			refNumbers = new elmevio.renderschema.NumberArray();
			x = new elmevio.renderschema.NumberArray();
			y = new elmevio.renderschema.NumberArray();
			w = new elmevio.renderschema.NumberArray();
			h = new elmevio.renderschema.NumberArray();
			this.refNumGen = refNumGen;
			refNumbers = elmevio.renderschema.NumberArray.EMPTY;
		}
		private readonly common.Monitor @lock;
		private readonly utils.RefNumberGenerator refNumGen;
		private elmevio.renderschema.NumberArray refNumbers;
		private elmevio.renderschema.NumberArray x;
		private elmevio.renderschema.NumberArray y;
		private elmevio.renderschema.NumberArray w;
		private elmevio.renderschema.NumberArray h;
	}
}
