/*
 * Records pairs of colors for PDF shading functions and later writes each pair as an indirect
 * object. addfunction takes a reference number from the shared RefNumberGenerator, then appends
 * that number and both colors' channels to seven parallel arrays, so index i in every array
 * describes one function. tryWrite walks those arrays in insertion order and returns one reference
 * per object written.
 */
using elmevio.renderschema;

using ocean.common;
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using System.Text;
using System.Collections;

namespace elmevio.pdfgenerator.elements
{
	public class Functions
	{
		private readonly Monitor @lock;

		private readonly RefNumberGenerator refNumGen;

		/// <summary>
		/// Parallel to the six channel arrays; its size sets how many objects tryWrite emits.
		/// </summary>
		private NumberArray refNumbers;
		private NumberArray firstRed;
		private NumberArray firstGreen;
		private NumberArray firstBlue;
		private NumberArray secoundRed;
		private NumberArray secoundGreen;
		private NumberArray secoundBlue;

		public Functions(RefNumberGenerator refNumGen)
		{
            @lock = new Monitor();
			refNumbers = new NumberArray();
			firstRed = new NumberArray();
			firstGreen = new NumberArray();
			firstBlue = new NumberArray();
			secoundRed = new NumberArray();
			secoundGreen = new NumberArray();
			secoundBlue = new NumberArray();
			this.refNumGen = refNumGen;
		}

		public virtual void  addfunction(Color first, Color secound)
		{
			int refNo = refNumGen.getRefNumber();
			// NumberArray.add returns the array to keep, so each result is assigned back to its
			// field.
			refNumbers = refNumbers.add(refNo);
			firstRed = firstRed.add(first.red);
			firstGreen = firstGreen.add(first.green);
			firstBlue = firstBlue.add(first.blue);
			secoundRed = secoundRed.add(secound.red);
			secoundGreen = secoundGreen.add(secound.green);
			secoundBlue = secoundBlue.add(secound.blue);
		}

		public virtual SimpleReference[] tryWrite(TextFileWriter w)
		{
			TextFileWriter write = w;
			ArrayList result = new ArrayList();
			int count = refNumbers.size();
			result.Clear();
			for (int i = 0; i < count; i++)
			{
				StringBuilder buf = new StringBuilder();
				StringBuilder fcolorbuf = new StringBuilder();
				StringBuilder scolorbuf = new StringBuilder();
				// Channels are scaled from 0–255 to the 0–1 range PDF colors use before
				// roundNumber formats them, e.g. 255 gives 1 and 51 gives 0.2.
				fcolorbuf.Append(TextUtils.roundNumber((firstRed.get(i) / 255.0))).Append(' ').Append(TextUtils.roundNumber((firstGreen.get(i) / 255.0))).Append(' ').Append(TextUtils.roundNumber((firstBlue.get(i) / 255.0)));
				scolorbuf.Append(TextUtils.roundNumber((secoundRed.get(i) / 255.0))).Append(' ').Append(TextUtils.roundNumber((secoundGreen.get(i) / 255.0))).Append(' ').Append(TextUtils.roundNumber((secoundBlue.get(i) / 255.0)));
				// Type 2 interpolates exponentially from C0 at 0 to C1 at 1 with exponent 1.4, so
				// at 0.5 the color is about 38% of the way to C1.
				buf.Append((int) refNumbers.get(i) + " 0 obj\n" + "<<\n" + "/FunctionType 2\n" + "/Domain [0 1]\n" + "/C0 [" + fcolorbuf + "]\n" + "/C1 [" + scolorbuf + "]\n" + "/N 1.4\n" + ">>\n" + "endobj\n");
				int sofs = write.write(buf.ToString());
				// Pairs the object's number with the value write returned, in the order the
				// objects were written.
				result.Add(new SimpleReference((int) refNumbers.get(i), sofs));
			}
			SimpleReference[] res = (SimpleReference[]) result.ToArray(typeof(SimpleReference));
			return res;
		}
	}
}
