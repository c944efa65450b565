// Stand-in for the Visual J# runtime (vjscor): com.ms.vjsharp.cor.JavaThrownExceptions, written from the project's callers.
// The J# compiler's record of Java metadata; nothing reads it at run time.
namespace com.ms.vjsharp.cor
{
	[global::System.AttributeUsage(global::System.AttributeTargets.All, AllowMultiple = true)]
	public sealed class JavaThrownExceptions : global::System.Attribute
	{
		private readonly string value;

		public JavaThrownExceptions() { }

		public JavaThrownExceptions(string value) { this.value = value; }

		/// <summary>The same record split into several strings.</summary>
		public JavaThrownExceptions(string[] values) { this.value = values == null ? null : string.Concat(values); }

		public string Value { get { return value; } }
	}
}
