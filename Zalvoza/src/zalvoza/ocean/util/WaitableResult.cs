/*
 * One-shot result slot: setResult accepts a single non-null value of the given type into a
 * one-slot pipe, getResult reads it from that pipe, and interrupt closes the pipe.
 */
using zalvoza.ocean.common;

namespace zalvoza.ocean.util {

public class WaitableResult {
	public WaitableResult(java.lang.Class type) {
		pipe = new BoundedObjectPipe(1);
		this.type = type;
	}

	public virtual void setResult(object res) {
		lock(@lock) {
			Err.errN(res);
			Err.ensure(!full);
			Err.ensure(type.isInstance(res));

			full = true;
			pipe.write(res);
		}
	}

	public virtual object getResult() {
		return pipe.read();
	}

	public virtual void interrupt() {
		lock(@lock) {
			pipe.close();
		}
	}

	private readonly Monitor @lock = new Monitor();

	private readonly BoundedObjectPipe pipe;
	private bool full = false;

	private readonly java.lang.Class type;
}

}
