/*
 * Wraps a fixed list of DataTransfer objects with size and indexed get. The array constructor
 * copies the references into its own array, so later changes to the caller's array are not seen.
 */
namespace zalvoza.ocean.datatypes
{
    public class DataTransfers
    {
        private readonly DataTransfer[] dts;

        public DataTransfers(DataTransfer dt)
        {
            int len = 1;
            DataTransfer[] d0 = new DataTransfer[len];
            d0[0] = dt;
            this.dts = d0;
        }

        public DataTransfers(DataTransfer[] dts)
        {
            int len = dts.Length;
            this.dts = new DataTransfer[len];

            for (int i = 0; i < len; ++i)
            {
                this.dts[i] = dts[i];
            }
        }

        public virtual int size()
        {
            int length = dts.Length;
            return length;
        }

        public virtual DataTransfer get(int i)
        {
            // An index outside 0 to size()-1 throws the array's index exception.
            DataTransfer dataTransfer = dts[i];
            return dataTransfer;
        }
    }
}
