// Stand-in for the Visual J# runtime (vjslib): java.io.DataOutput, written from the project's callers.
namespace java.io
{
	public interface DataOutput
	{
		void write(int b);
		void write(sbyte[] b, int off, int len);
		void writeBoolean(bool v);
		void writeByte(int v);
		void writeShort(int v);
		void writeChar(int v);
		void writeChars(string s);
		void writeInt(int v);
		void writeLong(long v);
		void writeDouble(double v);
		void writeUTF(string s);
	}
}
