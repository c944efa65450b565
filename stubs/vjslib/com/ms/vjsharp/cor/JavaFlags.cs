// Stand-in for the Visual J# runtime (vjscor): com.ms.vjsharp.cor.JavaFlags, written from the project's callers.
// The J# compiler's record of Java metadata; nothing reads it at run time.
namespace com.ms.vjsharp.cor
{
	[global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
	public sealed class JavaFlags : global::System.Attribute
	{
		private readonly int value;

		public JavaFlags() { }

		public JavaFlags(int value) { this.value = value; }

		public int Value { get { return value; } }
	}
}
