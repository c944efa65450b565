using com.ms.vjsharp.cor;
namespace ocean.common
{
	/// <summary>
	/// Measures wall-clock milliseconds from construction; st is fixed and lt marks the last
	/// ToString call.
	/// </summary>
	public class Stopper
	{
		private readonly Monitor @lock;
		private readonly long st;
		private long lt;
		public Stopper()
			: base()
		{
			this.@lock = new Monitor();
			this.st = java.lang.System.currentTimeMillis();
			this.lt = this.st;
		}
		public virtual long getTime()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			long result;
			try
			{
				result = java.lang.System.currentTimeMillis() - this.st;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}
		/// <summary>
		/// Returns counter per second. A zero elapsed time gives -1.0 instead of dividing by zero.
		/// Example: counter 500 over 2000 ms gives 250.0.
		/// </summary>
		public virtual double getPerSecond(long counter)
		{
			long time;
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			double result;
			try
			{
				time = this.getTime();
				if (time == 0L)
				{
					result = -1.0;
					return result;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			result = 1000.0 * (double)counter / (double)time;
			return result;
		}
		/// <summary>
		/// Reports time since the last call, plus total since start in brackets from the second
		/// call on, e.g. "120 (450) ms". This resets lt, so calling it has a side effect.
		/// </summary>
		public override string ToString()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			string result;
			try
			{
				long num = java.lang.System.currentTimeMillis();
				string value = "" + ((object)(num - this.lt));
				string value2 = (this.lt != this.st) ? (" (" + ((object)(num - this.st)) + ")") : "";
				string value3 = value + value2 + " ms";
				this.lt = num;
				result = value3;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
