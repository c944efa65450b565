/*
 * Immutable list of NamedParam elements backed by an ObjectArray. Every change (add, put, insert,
 * remove, move, concat) returns a new NamedParams around whatever the matching ObjectArray call
 * returns. This instance's readonly arr field stays as it was. Equality and hashing both delegate
 * to the backing array.
 */
#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class NamedParams : global::schema.runtime.datatypes.ImmObject {
		
		/// <summary>
		/// Shared empty list. Both this and the public constructor start from ObjectArray.ZERO.
		/// </summary>
		public static readonly global::elmevio.odl_sql.sql.types.NamedParams EMPTY = new global::elmevio.odl_sql.sql.types.NamedParams();
		
		private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
		
		private NamedParams(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
			this.arr = arr;
		}
		
		public NamedParams() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		/// <summary>
		/// obj.arr is read directly, so obj must be non-null. Equals calls this only after its is
		/// test has excluded null.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.NamedParams obj) {
			return this.arr.Equals(((object)(obj.arr)));
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.NamedParams) && this.eq(((global::elmevio.odl_sql.sql.types.NamedParams)(obj))));
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		/// <summary>
		/// The ensure check refuses null elements here, in put and in insert. remove and move take
		/// only positions.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.NamedParams add(global::elmevio.odl_sql.sql.types.NamedParam elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.NamedParams(this.arr.add(((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.NamedParams put(int i, global::elmevio.odl_sql.sql.types.NamedParam elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.NamedParams(this.arr.put(i, ((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.NamedParams insert(int pos, global::elmevio.odl_sql.sql.types.NamedParam elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.NamedParams(this.arr.insert(pos, ((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.NamedParams remove(int index) {
			return new global::elmevio.odl_sql.sql.types.NamedParams(this.arr.remove(index));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.NamedParams move(int oldpos, int newpos) {
			return new global::elmevio.odl_sql.sql.types.NamedParams(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Appends obj's elements in order through add, making one intermediate list per element.
		/// For an empty obj the result is this same instance. Example: [a, b].concat([c]) gives [a,
		/// b, c].
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.NamedParams concat(global::elmevio.odl_sql.sql.types.NamedParams obj) {
			global::elmevio.odl_sql.sql.types.NamedParams res = this;
			for (int i = 0; (i < obj.size()); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary>
		/// Casts back from object. Every element stored through this class's methods is a
		/// NamedParam.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.NamedParam get(int ix) {
			global::elmevio.odl_sql.sql.types.NamedParam rez = ((global::elmevio.odl_sql.sql.types.NamedParam)(this.arr.get(ix)));
			return rez;
		}
		
		public virtual int find(global::elmevio.odl_sql.sql.types.NamedParam elem) {
			return this.arr.find(((object)(elem)));
		}
		
		/// <summary>
		/// Writes [p1, p2], with ", " only between elements, so an empty list prints [].
		/// </summary>
		public override string ToString() {
			global::java.lang.StringBuffer str = new global::java.lang.StringBuffer();
			str.append("[");
			for (int i = 0; (i < this.size()); i++) {
				str.append(((object)(this.get(i))));
				if ((i < (this.size() - 1))) {
					str.append(", ");
				}
			}
			str.append("]");
			return str.ToString();
		}
		
		/// <summary>
		/// Delegates to the array, in line with eq, which compares the arrays.
		/// </summary>
		public override int GetHashCode() {
			return this.arr.GetHashCode();
		}
		
		[global::com.ms.vjsharp.cor.JavaFlags(4227076)]
		[global::com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			global::com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
#pragma warning restore 108, 114, 219
