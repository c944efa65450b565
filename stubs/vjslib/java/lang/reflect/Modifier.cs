// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.Modifier, written from the project's callers.
// Java's modifier bits, read from .NET metadata; a [NonSerialized] field counts as transient.
using System.Reflection;

namespace java.lang.reflect
{
	public class Modifier
	{
		public const int PUBLIC = 0x1, PRIVATE = 0x2, PROTECTED = 0x4, STATIC = 0x8, FINAL = 0x10, SYNCHRONIZED = 0x20,
			VOLATILE = 0x40, TRANSIENT = 0x80, NATIVE = 0x100, INTERFACE = 0x200, ABSTRACT = 0x400;

		public static bool isPublic(int mod) { return (mod & PUBLIC) != 0; }
		public static bool isPrivate(int mod) { return (mod & PRIVATE) != 0; }
		public static bool isProtected(int mod) { return (mod & PROTECTED) != 0; }
		public static bool isStatic(int mod) { return (mod & STATIC) != 0; }
		public static bool isFinal(int mod) { return (mod & FINAL) != 0; }
		public static bool isTransient(int mod) { return (mod & TRANSIENT) != 0; }
		public static bool isAbstract(int mod) { return (mod & ABSTRACT) != 0; }

		internal static int of(FieldInfo f)
		{
			// Never sets VOLATILE, which Java reports for volatile fields.
			int m = access(f.IsPublic, f.IsPrivate, f.IsFamily || f.IsFamilyOrAssembly);
			if (f.IsStatic) m |= STATIC;
			if (f.IsInitOnly || f.IsLiteral) m |= FINAL;
			if (f.IsNotSerialized) m |= TRANSIENT;
			return m;
		}

		internal static int of(MethodBase b)
		{
			// Never sets SYNCHRONIZED or NATIVE, which Java reports for such methods.
			int m = access(b.IsPublic, b.IsPrivate, b.IsFamily || b.IsFamilyOrAssembly);
			if (b.IsStatic) m |= STATIC;
			if (b.IsAbstract) m |= ABSTRACT;
			if (b.IsFinal) m |= FINAL;
			return m;
		}

		private static int access(bool pub, bool priv, bool prot) { return pub ? PUBLIC : priv ? PRIVATE : prot ? PROTECTED : 0; }
	}
}
