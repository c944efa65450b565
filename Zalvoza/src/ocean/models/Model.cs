/*
 * Declares a readable model whose listeners register with a dispatcher and Proc, returning a
 * Disposable.
 */
using ocean.common;

namespace ocean.models
{
	public interface Model {
		Disposable addListener(ProcDispatcher queue, Proc proc);
		object get();
	}
}
