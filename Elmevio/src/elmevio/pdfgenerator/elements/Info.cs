/*
 * Writes the document information dictionary as one numbered object and returns its reference
 * number together with the byte offset where the writer placed it. Each text value goes through
 * writeEncString with this object's number and generation 0, so with an encryptor present the
 * strings are encrypted for this object. getDate supplies a timestamp of the form YYYYMMDDHHmmSS
 * followed by a zone sign and an HH'mm' offset.
 */
namespace elmevio.pdfgenerator.elements
{
	using references = elmevio.pdfgenerator.references;
	using utils = elmevio.pdfgenerator.utils;
	public class Info
	{
		public static references.SimpleReference write(utils.RefNumberGenerator refNumGen, utils.TextFileWriter writer, utils.Encryptor encrOrNull)
		{
			int refNumber = refNumGen.getRefNumber();
			utils.ByteBufferBuilder bufBuilder = new utils.ByteBufferBuilder(512);
			string date = "D:" + getDate();
			bufBuilder.append("" + refNumber + " 0 obj\n");
			bufBuilder.append("<</Producer (");
			utils.TextUtils.writeEncString(PRODUCER, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append("/Creator (");
			utils.TextUtils.writeEncString(CREATOR, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append("/Subject (");
			utils.TextUtils.writeEncString(SUBJECT, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append("/Title (");
			utils.TextUtils.writeEncString(TITLE, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append("/CreationDate (");
			// The creation and modification dates share the one timestamp computed above.
			utils.TextUtils.writeEncString(date, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append("/ModDate (");
			utils.TextUtils.writeEncString(date, bufBuilder, encrOrNull, refNumber, 0);
			bufBuilder.append(")\n");
			bufBuilder.append(">>\n");
			bufBuilder.append("endobj\n");
			// The returned offset is kept in the reference so the object can later be found in the
			// output by its position.
			int offset = writer.write(bufBuilder.dispose());
			references.SimpleReference @out = new references.SimpleReference(refNumber, offset);
			return @out;
		}
		private static string getDate()
		{
			java.util.GregorianCalendar cal = new java.util.GregorianCalendar();
			java.lang.StringBuffer buf = new java.lang.StringBuffer(32);
			int year = cal.get(1);
			// Calendar months count from zero, so one is added to get 1 to 12.
			int month = cal.get(2) + 1;
			int day = cal.get(5);
			int hour = cal.get(11);
			int minute = cal.get(12);
			int second = cal.get(13);
			// Field 15 is the zone offset in milliseconds; the sign written below matches the raw
			// offset's sign.
			int zone = cal.get(15);
			// Example: an offset of -18,000,000 ms gives zhours -5 and zmins 0, written as
			// "-05'00'"; 19,800,000 ms gives 5 and 30, written as "+05'30'".
			int zhours = zone / (60 * 60 * 1000);
			int zmins = (zone % (60 * 60 * 1000)) / 60000;
			// A zero offset keeps Z, which is still followed by 00'00'.
			string zsign = "Z";
			if (zone > 0)
				zsign = "+";
			else if (zone < 0)
				zsign = "-";
			buf.append(utils.TextUtils.prefaceNumber(year, 4));
			buf.append(utils.TextUtils.prefaceNumber(month, 2));
			buf.append(utils.TextUtils.prefaceNumber(day, 2));
			buf.append(utils.TextUtils.prefaceNumber(hour, 2));
			buf.append(utils.TextUtils.prefaceNumber(minute, 2));
			buf.append(utils.TextUtils.prefaceNumber(second, 2));
			buf.append(zsign);
			// The sign is already written, so hours and minutes are printed as magnitudes.
			buf.append(utils.TextUtils.prefaceNumber(zhours <= 0?- zhours:zhours, 2));
			buf.append("'");
			buf.append(utils.TextUtils.prefaceNumber(zmins <= 0?- zmins:zmins, 2));
			buf.append("'");
			string date = buf.ToString();
			return date;
		}
		private const string PRODUCER = "Dalnerix S.A.";
		private const string CREATOR = "PdfGenerator for ElmeVio OCEAN";
		private const string SUBJECT = "Report";
		private const string TITLE = "Report";
	}
}
