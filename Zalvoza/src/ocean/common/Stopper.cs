using com.ms.vjsharp.cor;
namespace ocean.common
{
	/// <summary>
	/// Measures wall-clock milliseconds from construction; startTime is fixed and lastTime marks the last
	/// ToString call.
	/// </summary>
	public class Stopper
	{
		private readonly Monitor @lock;
		private readonly long startTime;
		private long lastTime;
		public Stopper()
			: base()
		{
			this.@lock = new Monitor();
			this.startTime = java.lang.System.currentTimeMillis();
			this.lastTime = this.startTime;
		}
		public virtual long getTime()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			long result;
			try
			{
				result = java.lang.System.currentTimeMillis() - this.startTime;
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
		/// call on, e.g. "120 (450) ms". This resets lastTime, so calling it has a side effect.
		/// </summary>
		public override string ToString()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			string result;
			try
			{
				long now = java.lang.System.currentTimeMillis();
				string sinceLast = "" + ((object)(now - this.lastTime));
				string sinceStart = (this.lastTime != this.startTime) ? (" (" + ((object)(now - this.startTime)) + ")") : "";
				string text = sinceLast + sinceStart + " ms";
				this.lastTime = now;
				result = text;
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
