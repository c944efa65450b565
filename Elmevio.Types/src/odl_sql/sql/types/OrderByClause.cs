/*
 * Immutable ordered sequence of OrderByItem entries wrapped around an ObjectArray. Each modifying
 * call builds a new OrderByClause from the array the ObjectArray operation returns, and never
 * reassigns this instance's readonly arr. eq, Equals and GetHashCode all rely on the backing
 * array's own equality and hash.
 */
#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class OrderByClause : global::schema.runtime.datatypes.ImmObject {
		
		/// <summary>
		/// Shared empty clause, built on ObjectArray.ZERO like every parameterless construction.
		/// </summary>
		public static readonly global::elmevio.odl_sql.sql.types.OrderByClause EMPTY = new global::elmevio.odl_sql.sql.types.OrderByClause();
		
		private readonly global::schema.runtime.@internal.datatypes.ObjectArray arr;
		
		/// <summary>
		/// Private, so outside code builds a clause only from the empty one through the modifying
		/// methods.
		/// </summary>
		private OrderByClause(global::schema.runtime.@internal.datatypes.ObjectArray arr) : base() {
			this.arr = arr;
		}
		
		public OrderByClause() : this(global::schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
		}
		
		/// <summary>
		/// Reads obj.arr without a null test, so obj must not be null. Equals guards this with its
		/// is check.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.OrderByClause obj) {
			return this.arr.Equals(((object)(obj.arr)));
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.OrderByClause) && this.eq(((global::elmevio.odl_sql.sql.types.OrderByClause)(obj))));
		}
		
		public virtual int size() {
			return this.arr.size();
		}
		
		/// <summary>
		/// Null items are refused by the ensure check. put and insert apply the same rule at a
		/// given position.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause add(global::elmevio.odl_sql.sql.types.OrderByItem elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.OrderByClause(this.arr.add(((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause put(int i, global::elmevio.odl_sql.sql.types.OrderByItem elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.OrderByClause(this.arr.put(i, ((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause insert(int pos, global::elmevio.odl_sql.sql.types.OrderByItem elem) {
			global::schema.runtime.err.SchemaException.ensure(elem != null);
			return new global::elmevio.odl_sql.sql.types.OrderByClause(this.arr.insert(pos, ((object)(elem))));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause remove(int index) {
			return new global::elmevio.odl_sql.sql.types.OrderByClause(this.arr.remove(index));
		}
		
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause move(int oldpos, int newpos) {
			return new global::elmevio.odl_sql.sql.types.OrderByClause(this.arr.move(oldpos, newpos));
		}
		
		/// <summary>
		/// Folds obj's items onto this one at a time with add, keeping their order. If obj is
		/// empty, this very instance comes back. Example: [x].concat([y, z]) yields [x, y, z].
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.OrderByClause concat(global::elmevio.odl_sql.sql.types.OrderByClause obj) {
			global::elmevio.odl_sql.sql.types.OrderByClause res = this;
			for (int i = 0; (i < obj.size()); i++) {
				res = res.add(obj.get(i));
			}
			return res;
		}
		
		/// <summary>
		/// Casts the stored object back to OrderByItem. Only OrderByItem values are ever added
		/// through this class.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.OrderByItem get(int ix) {
			global::elmevio.odl_sql.sql.types.OrderByItem rez = ((global::elmevio.odl_sql.sql.types.OrderByItem)(this.arr.get(ix)));
			return rez;
		}
		
		public virtual int find(global::elmevio.odl_sql.sql.types.OrderByItem elem) {
			return this.arr.find(((object)(elem)));
		}
		
		/// <summary>
		/// Renders [i1, i2], inserting ", " only between items; an empty clause gives [].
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
		/// The hash comes from the backing array, matching eq's use of that array's Equals.
		/// </summary>
		public override int GetHashCode() {
			return this.arr.GetHashCode();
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
