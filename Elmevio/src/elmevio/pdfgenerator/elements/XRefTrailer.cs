/*
 * Writes the cross-reference table, the trailer and the startxref pointer that end the PDF.
 * processRefs on the catalog, info and optional encryption references gathers object offsets into
 * an array. Those offsets are then printed as one fixed-width line per object after the free entry
 * for object 0. The trailer names the root and info objects, plus the encryption object when
 * present, and startxref records the value writer.write returned for the table block.
 */
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
using com.ms.vjsharp.lang;
using System;
using StringBuffer = java.lang.StringBuffer;
using NegativeArraySizeException = java.lang.NegativeArraySizeException;

namespace elmevio.pdfgenerator.elements
{
    public class XRefTrailer
    {
        /// <summary>
        /// Offsets are zero-padded to ten digits, the fixed width of an xref entry's offset field.
        /// </summary>
        private const int OFFSET_SIZE = 10;

        public static void write(RefNumberGenerator refNumGen, TextFileWriter writer, CatalogReference catalogRef, SimpleReference infoRef, SimpleReference encRefOrNull, 
            Encryptor encrOrNull)
        {
            bool isEncr = encRefOrNull != null;

            // The last issued number is the highest object number, so the table covers 0 through
            // num. With num 3 the header is 0 4, followed by the free entry and three in-use
            // lines.
            int num = refNumGen.getLastNumber();
            StringBuffer strb = new StringBuffer(128);
            strb.append("xref\n");
            strb.append(new StringBuffer().append(new StringBuffer().append("0 ").append(num + 1).ToString())
                .append("\n").ToString());
            strb.append("0000000000 65535 f \n");
            int len = num;
            if (len < 0)
            {
                throw new NegativeArraySizeException();
            }
            // iArr[i] holds the offset of object i + 1; any entry that no reference fills stays 0.
            int[] iArr = new int[len];
            catalogRef.processRefs(iArr);
            infoRef.processRefs(iArr);

            if (isEncr)
            {
                encRefOrNull.processRefs(iArr);
            }
            for (int i = 0; i < iArr.Length; i++)
            {
                String paddedOffset =
                    TextUtils.prefaceNumber(iArr[i], OFFSET_SIZE);
                strb.append(new StringBuffer().append(paddedOffset).append(
                    " 00000 n \n").ToString());
            }
            strb.append("trailer\n");
            strb.append(new StringBuffer().append(new StringBuffer().append("<</Root ").append(
                catalogRef.mainRef.refNumber).ToString()).append(" 0 R\n").ToString());
            strb.append(new StringBuffer().append(new StringBuffer().append("/Size ").append(
                num + 1).ToString()).append("\n").ToString());
            strb.append(new StringBuffer().append(new StringBuffer().append("/Info ").append(
                infoRef.refNumber).ToString()).append(" 0 R\n").ToString());

            if (isEncr)
            {
                strb.append(new StringBuffer().append(new StringBuffer().append("/Encrypt ").append(
                    encRefOrNull.refNumber).ToString()).append(" 0 R\n").ToString());
            }
            // /ID depends on the encryptor, not on encRefOrNull, so the two checks are separate.
            if (encrOrNull != null)
            {
                strb.append("/ID ").append(encrOrNull.printFullId()).append("\n");
            }
            strb.append(">>\n");

            String str = strb.ToString();
            int write = writer.write(str);

            // startxref is written after the trailer, as a separate write, using the value
            // returned by the write above.
            StringBuffer strb2 = new StringBuffer();
            strb2.append("startxref\n");
            strb2.append(new StringBuffer().append(new StringBuffer().append("").append(write).ToString())
                .append("\n").ToString());

            str = strb2.ToString();
            writer.write(str);
        }

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
