/*
 * Collects Disposable handles and disposes them all together under one lock, then empties itself
 * so it can be filled again.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	[JavaInterfaces("1;ocean/common/Disposable;")]
	public class MultiDisposer : Disposable
	{
		private readonly LinkedList list;
		private readonly Monitor @lock;
		public MultiDisposer()
			: base()
		{
			this.@lock = new Monitor();
			this.list = new LinkedList();
		}
		public virtual void add(Disposable d)
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			try
			{
				// Adding at the front makes dispose run the handles in reverse order of adding,
				// newest first.
				this.list.addFirst(d);
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		public virtual void dispose()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			try
			{
				java.util.Iterator iterator = this.list.iterator();
				while (iterator.hasNext())
				{
					Disposable disposable = (Disposable)iterator.next();
					// If one dispose throws, the rest are skipped and clear is not reached, so the
					// list keeps all its handles.
					disposable.dispose();
				}
				this.list.clear();
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}
