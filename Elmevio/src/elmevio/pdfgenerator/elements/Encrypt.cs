/*
 * Writes the PDF encryption dictionary as its own object, but only when an encryptor is given, and
 * returns a reference holding its object number and the offset where it was written.
 */
using elmevio.pdfgenerator.references;
using elmevio.pdfgenerator.utils;
namespace elmevio.pdfgenerator.elements
{

	public class Encrypt
	{

		public static SimpleReference tryWrite(RefNumberGenerator refNumGen, TextFileWriter writer, Encryptor encrOrNull)
		{
			// With no encryptor, nothing is written and no object number is used.
			if (encrOrNull == null)
				return null;
			else
			{
				Encryptor encr = encrOrNull;
				int encryptRefNumber = refNumGen.getRefNumber();
				ByteBufferBuilder buf = new ByteBufferBuilder(512);
				buf.append(encryptRefNumber + " 0 obj\n");
				buf.append("<</Filter /Standard\n");
				buf.append("/P " + encr.getFlags() + "\n");
				buf.append("/R 4\n");
				buf.append("/V 4\n");
				buf.append("/Length 128\n");
				// The StdCF filter uses AES-128 and is applied to both streams and strings.
				buf.append("/CF <</StdCF <</CFM /AESV2 /AuthEvent /DocOpen /Length 16>>>>\n");
				buf.append("/StmF /StdCF\n");
				buf.append("/StrF /StdCF\n");
				buf.append("/O (");
				// O and U are raw bytes, so they are escaped before going inside the literal
				// string.
				TextUtils.writeEscapedBytes(encr.getEntryO(), buf);
				buf.append(")\n");
				buf.append("/U (");
				TextUtils.writeEscapedBytes(encr.getEntryU(), buf);
				buf.append(")\n");
				buf.append(">>\n");
				buf.append("endobj\n");
				// The returned offset is stored in the reference for the cross-reference table.
				int encryptionOffset = writer.write(buf.dispose());
				return new SimpleReference(encryptRefNumber, encryptionOffset);
			}
		}
	}
}
