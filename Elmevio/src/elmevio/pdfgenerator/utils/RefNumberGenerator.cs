using System;
using com.ms.vjsharp.lang;

namespace elmevio.pdfgenerator.utils
{

    /// <summary>
    /// Thread-safe counter for generating reference (object) numbers.
    /// By default the counter starts at 0 and is guaranteed to give increasing numbers.
    /// The guarantees does not stand after reset().
    /// </summary>
    /// <seealso cref="getRefNumber()">
    /// </seealso>
    /// <seealso cref="reset()">
    /// </seealso>
    public class RefNumberGenerator
	{
		private int number;
        private readonly object @lock = new object();
		public RefNumberGenerator():base()
		{
			reset();
		}
		
	    /// <summary>
	    /// Returns next number. Note: The next number is also an object number.
	    /// </summary>
	    /// <seealso cref="getLastNumber()">
	    /// </seealso>
	    /// <seealso cref="reset()">
	    /// </seealso>
		public virtual int getRefNumber()
		{
			lock (@lock)
			{
				return ++number;
			}
		}
		
	    /// <summary>
	    /// Returns last given number.
	    /// </summary>
	    /// <seealso cref="getRefNumber()">
	    /// </seealso>
	    /// <seealso cref="reset()">
	    /// </seealso>
		public virtual int getLastNumber()
		{
			lock (@lock)
			{
				return number;
			}
		}
		
	    /// <summary>
	    /// Restarts the counter.
	    /// </summary>
	    /// <seealso cref="getRefNumber()">
	    /// </seealso>
	    /// <seealso cref="getLastNumber()">
	    /// </seealso>
		public virtual void  reset()
		{
			lock (@lock)
			{
				number = 0;
			}
		}

		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
