// Stand-in for the Visual J# runtime (vjslib): java.io.DataInput, written from the project's callers.
namespace java.io
{
	public interface DataInput
	{
		void readFully(sbyte[] b);
		bool readBoolean();
		sbyte readByte();
		short readShort();
		int readUnsignedShort();
		char readChar();
		int readInt();
		long readLong();
		double readDouble();
		string readUTF();
	}
}
