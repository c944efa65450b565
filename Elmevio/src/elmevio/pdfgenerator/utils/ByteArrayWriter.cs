/*
 * An in-memory TextFileWriter: output passes through a BufferedOutputStream of BUF_SIZE into a
 * ByteArrayOutputStream, which getByteArray reads.
 */
using java.io;
using ocean.common;
using com.ms.vjsharp.lang;
namespace elmevio.pdfgenerator.utils
{
	public class ByteArrayWriter:TextFileWriter
	{
		private ByteArrayOutputStream bos;
		
		// create that writes to a memory 
		public static ByteArrayWriter create()
		{
			ByteArrayOutputStream bos = new ByteArrayOutputStream();
			BufferedOutputStream output = new BufferedOutputStream(bos, BUF_SIZE);
			ByteArrayWriter writer = new ByteArrayWriter(output, bos);
			return writer;
		}
		
		private ByteArrayWriter(BufferedOutputStream output, ByteArrayOutputStream bos):base(output)
		{
			this.bos = bos;
		}
		
		public virtual sbyte[] getByteArray()
		{
			// Holds only the bytes the buffered stream has already passed on to bos, so the writer
			// must be flushed before reading.
			sbyte[] result = bos.toByteArray();
			ocean.common.Err.errN(result);
			return result;
		}
	}
}
