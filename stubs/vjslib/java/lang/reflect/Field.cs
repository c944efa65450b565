// Stand-in for the Visual J# runtime (vjslib): java.lang.reflect.Field, written from the project's callers.
using FieldInfo = global::System.Reflection.FieldInfo;

namespace java.lang.reflect
{
	public sealed class Field
	{
		private readonly FieldInfo field;

		internal Field(FieldInfo field) { this.field = field; }

		public string getName() { return field.Name; }

		public Class getType() { return Class.FromType(field.FieldType); }

		public int getModifiers() { return Modifier.of(field); }

		/// <summary>The field's value on obj (ignored when static); primitive values come boxed as .NET values.</summary>
		public object get(object obj)
		{
			if (!field.IsStatic && obj == null) throw new NullPointerException();
			if (!field.IsStatic && !field.DeclaringType.IsInstanceOfType(obj)) throw new IllegalArgumentException();
			try { return field.GetValue(field.IsStatic ? null : obj); }
			catch (global::System.FieldAccessException e) { throw new IllegalAccessException(e.Message); }
		}

		public void set(object obj, object value)
		{
			if (!field.IsStatic && obj == null) throw new NullPointerException();
			if (field.IsInitOnly || field.IsLiteral) throw new IllegalAccessException(field.Name);
			try { field.SetValue(field.IsStatic ? null : obj, value); }
			catch (global::System.ArgumentException e) { throw new IllegalArgumentException(e.Message); }
			catch (global::System.FieldAccessException e) { throw new IllegalAccessException(e.Message); }
		}

		public override bool Equals(object o) { Field f = o as Field; return f != null && f.field.Equals(field); }
		public override int GetHashCode() { return field.GetHashCode(); }
		/// <summary>
		/// Gives .NET's field text, the type name and field name, unlike Java's Field.toString,
		/// which also gives the modifiers and the declaring class.
		/// </summary>
		public override string ToString() { return field.ToString(); }
	}
}
