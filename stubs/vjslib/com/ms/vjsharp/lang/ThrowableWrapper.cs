// Stand-in for the Visual J# runtime (vjslib): com.ms.vjsharp.lang.ThrowableWrapper, written from the project's callers.
// Carries a caught exception on as a Java Error.
namespace com.ms.vjsharp.lang
{
	public class ThrowableWrapper : java.lang.Error
	{
		private readonly global::System.Exception wrapped;

		public ThrowableWrapper(global::System.Exception wrapped) : base(wrapped == null ? null : wrapped.Message) { this.wrapped = wrapped; }

	}
}
