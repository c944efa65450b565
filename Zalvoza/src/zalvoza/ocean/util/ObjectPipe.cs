/*
 * Unbounded blocking queue of non-null objects; level counts unread objects when positive and
 * blocked readers when negative. After close, writes are ignored and read returns null once the
 * queue is empty.
 */
using zalvoza.ocean.common;
using LinkedList = ocean.common.LinkedList;

namespace zalvoza.ocean.util {

public class ObjectPipe {
	public ObjectPipe() {
		@lock = new Monitor();
		queue = new LinkedList();
	}

	public virtual void write(object o) {
		Err.errB(o==null);

		lock(@lock) {
			if(closed) return;

			queue.add(o);

			if(level<0) System.Threading.Monitor.Pulse(@lock);

			level++;
		}
	}

	public virtual object read() {
		lock(@lock) {
			if(level<=0 && closed) {
				return null;
			}

			level--;

			// A reader woken by close finds the queue empty and returns null.
			if(level<0) @lock.waitFully();

			if(queue.size()==0) {
				Err.ensure(closed);
				return null;
			}

			return queue.removeFirst();
		}
	}

	public virtual object first() {
		lock(@lock) {
			return queue.getFirst();
		}
	}

	public virtual void close() {
		lock(@lock) {
			closed = true;
			System.Threading.Monitor.PulseAll(@lock);
		}
	}

	private Monitor @lock;

	private int level;
	private LinkedList queue;
	private bool closed;
}

}
