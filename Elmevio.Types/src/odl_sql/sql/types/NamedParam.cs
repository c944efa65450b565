/*
 * Immutable name/value pair in which the name is required and the value may be null. create and
 * the set methods produce new instances instead of changing fields. Equality, the text form and
 * the cached hash treat a null value as its own state, equal only to another null.
 */
#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedParam : global::schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1698547956;
		
		/// <summary>
		/// Hash cache, where 0 means not computed. A computed 0 is stored as TYPE_HASH.
		/// </summary>
		private int hash;
		
		private readonly string name;
		
		/// <summary>
		/// May be null, hence the tryGetValue accessor and the valueOrNull parameters.
		/// </summary>
		private readonly string value;
		
		private NamedParam(string name, string value) : base() {
			this.hash = 0;
			this.name = name;
			this.value = value;
		}
		
		/// <summary>
		/// Only the name is checked for null, and the value is stored as given.
		/// </summary>
		public static global::elmevio.odl_sql.sql.types.NamedParam create(string name, string valueOrNull) {
			global::schema.runtime.err.SchemaException.ensure(name != null);
			return new global::elmevio.odl_sql.sql.types.NamedParam(name, valueOrNull);
		}
		
		public virtual string getName() {
			return this.name;
		}
		
		public virtual string tryGetValue() {
			return this.value;
		}
		
		/// <summary>
		/// Returns a new pair and repeats create's non-null rule for the name.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.NamedParam setName(string name) {
			global::schema.runtime.err.SchemaException.ensure(name != null);
			return new global::elmevio.odl_sql.sql.types.NamedParam(name, this.value);
		}
		
		/// <summary>
		/// No check, because a null value is allowed.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.NamedParam setValue(string valueOrNull) {
			return new global::elmevio.odl_sql.sql.types.NamedParam(this.name, valueOrNull);
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.NamedParam) && this.eq(((global::elmevio.odl_sql.sql.types.NamedParam)(obj))));
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise the name and then the
		/// value must match by content.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.NamedParam obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqName(this, obj) && eqValue(this, obj));
		}
		
		private static bool eqName(global::elmevio.odl_sql.sql.types.NamedParam o1, global::elmevio.odl_sql.sql.types.NamedParam o2) {
			string name1 = o1.getName();
			string name2 = o2.getName();
			return ((name1 == null) ? (name2 == null) : ((name2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(name1, ((object)(name2)))));
		}
		
		/// <summary>
		/// Two null values count as equal, and null never equals a non-null string. Non-null values
		/// are compared with StringImpl.equals.
		/// </summary>
		private static bool eqValue(global::elmevio.odl_sql.sql.types.NamedParam o1, global::elmevio.odl_sql.sql.types.NamedParam o2) {
			string value1 = o1.tryGetValue();
			string value2 = o2.tryGetValue();
			return ((value1 == null) ? (value2 == null) : ((value2 != null) && global::com.ms.vjsharp.lang.StringImpl.equals(value1, ((object)(value2)))));
		}
		
		/// <summary>
		/// Produces text of the form {name=…, value=…}.
		/// </summary>
		public override string ToString() {
			global::java.lang.StringBuffer str = new global::java.lang.StringBuffer();
			str.append("{");
			str.append("name=");
			str.append(this.getName());
			str.append(", ");
			str.append("value=");
			str.append(this.tryGetValue());
			str.append("}");
			return str.ToString();
		}
		
		/// <summary>
		/// The name's hash plus a constant is XORed into TYPE_HASH. A null value contributes its
		/// constant alone, so null and non-null values usually hash differently. name is hashed
		/// without a null test, which relies on create's check.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.name) + -605825061));
				h = (h ^ ((this.value != null) ? (global::com.ms.vjsharp.lang.StringImpl.hashCode(this.value) + -1593319903) : -1593319903));
				// Stores TYPE_HASH instead of 0 so that 0 stays the "not cached" marker.
				this.hash = ((h != 0) ? h : TYPE_HASH);
			}
			return this.hash;
		}
		
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[global::com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 108, 114, 219
