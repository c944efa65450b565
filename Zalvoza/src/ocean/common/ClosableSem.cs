/*
 * Counting semaphore that can be closed. A negative count is the number of blocked waiters, and
 * int.MinValue marks it closed, after which waitSem returns false and release does nothing.
 */
namespace ocean.common {

public class ClosableSem {
	public ClosableSem(int max) {
		@lock = new Monitor();
		c = max;
	}

	public ClosableSem() : this(0) {
	}

	public virtual bool waitSem() {
		lock(@lock) {
			if(c==int.MinValue) return false;

			c--;

			if(c<0) {
				@lock.waitFully();
				if(c==int.MinValue) return false;
			}

			return true;
		}
	}

	public virtual void release() {
		lock(@lock) {
			if(c==int.MinValue) return;

			if(c<0) System.Threading.Monitor.Pulse(@lock);

			c++;
		}
	}

	public virtual void close() {
		lock(@lock) {
			c = int.MinValue;
			System.Threading.Monitor.PulseAll(@lock);
		}
	}


	public virtual int getLevel() {
		lock(@lock) {
			return c;
		}
	}

	private Monitor @lock;

	private int c;
}

}
