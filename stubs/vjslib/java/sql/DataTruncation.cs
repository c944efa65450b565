// Stand-in for the Visual J# runtime (vjslib): java.sql.DataTruncation, written from the project's callers.
namespace java.sql
{
	public class DataTruncation : SQLWarning
	{
		private readonly int index, dataSize, transferSize;
		private readonly bool parameter, read;

		public DataTruncation(int index, bool parameter, bool read, int dataSize, int transferSize) : base("Data truncation", read ? "01004" : "22001")
		{
			this.index = index;
			this.parameter = parameter;
			this.read = read;
			this.dataSize = dataSize;
			this.transferSize = transferSize;
		}

		public virtual int getIndex() { return index; }
		public virtual bool getParameter() { return parameter; }
		public virtual bool getRead() { return read; }
		public virtual int getDataSize() { return dataSize; }
		public virtual int getTransferSize() { return transferSize; }
	}
}
