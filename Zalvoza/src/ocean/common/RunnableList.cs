/*
 * Holds procs in first-in first-out order as a singly linked chain that always ends in an empty
 * Elem: first points at the oldest job and last at the empty tail, so the list is empty exactly
 * when they are the same. put fills the tail and appends a new empty one, and get takes the job at
 * first and steps past it. Every method takes the list's own lock.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	public class RunnableList
	{
		private RunnableList.Elem first;
		private RunnableList.Elem last;
		private readonly Monitor @lock;
		public virtual bool empty()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			bool result;
			try
			{
				result = ((this.first == this.last) ? true : false);
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}
		public virtual Proc get()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			Proc job;
			try
			{
				// Meant to follow a false empty(): after put(a) on a new list, first is the filled
				// element and last is the new tail, so get returns a and moves first onto that
				// tail, leaving the list empty.
				job = this.first.job;
				this.first = this.first.next;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return job;
		}
		public virtual void put(Proc r)
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			try
			{
				this.last.job = r;
				this.last.next = new RunnableList.Elem();
				this.last = this.last.next;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		public RunnableList()
		{
			this.first = new RunnableList.Elem();
			this.last = this.first;
			this.@lock = new Monitor();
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
		[JavaFlags(42)]
		private class Elem
		{
			[JavaFlags(0)]
			public Proc job;
			[JavaFlags(0)]
			public RunnableList.Elem next;
			[JavaFlags(2)]
			public Elem()
			{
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
}
