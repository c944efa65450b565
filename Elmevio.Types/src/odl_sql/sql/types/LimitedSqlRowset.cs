#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LimitedSqlRowset : global::schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = 1222233948;
		
		/// <summary>
		/// Lazily filled hash cache. 0 means not computed, and a computed 0 is stored as TYPE_HASH
		/// instead.
		/// </summary>
		private int hash;
		
		private readonly global::elmevio.odl_sql.sql.types.SqlRowset rows;
		
		private readonly bool moreData;
		
		/// <summary>
		/// Private, so construction goes through create or a set method. The hash starts
		/// uncomputed.
		/// </summary>
		private LimitedSqlRowset(global::elmevio.odl_sql.sql.types.SqlRowset rows, bool moreData) : base() {
			this.hash = 0;
			this.rows = rows;
			this.moreData = moreData;
		}
		
		/// <summary>
		/// rows must be non-null. moreData takes either value, so its ensure(true) places no limit
		/// on it.
		/// </summary>
		public static global::elmevio.odl_sql.sql.types.LimitedSqlRowset create(global::elmevio.odl_sql.sql.types.SqlRowset rows, bool moreData) {
			global::schema.runtime.err.SchemaException.ensure(rows != null);
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::elmevio.odl_sql.sql.types.LimitedSqlRowset(rows, moreData);
		}
		
		public virtual global::elmevio.odl_sql.sql.types.SqlRowset getRows() {
			return this.rows;
		}
		
		public virtual bool getMoreData() {
			return this.moreData;
		}
		
		/// <summary>
		/// Returns a new instance with the same non-null rule as create. moreData is carried over
		/// unchanged.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.LimitedSqlRowset setRows(global::elmevio.odl_sql.sql.types.SqlRowset rows) {
			global::schema.runtime.err.SchemaException.ensure(rows != null);
			return new global::elmevio.odl_sql.sql.types.LimitedSqlRowset(rows, this.moreData);
		}
		
		public virtual global::elmevio.odl_sql.sql.types.LimitedSqlRowset setMoreData(bool moreData) {
			global::schema.runtime.err.SchemaException.ensure(true);
			return new global::elmevio.odl_sql.sql.types.LimitedSqlRowset(this.rows, moreData);
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.LimitedSqlRowset) && this.eq(((global::elmevio.odl_sql.sql.types.LimitedSqlRowset)(obj))));
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise both the rows and the flag
		/// must match.
		/// </summary>
		public virtual bool eq(global::elmevio.odl_sql.sql.types.LimitedSqlRowset obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			return (eqRows(this, obj) && eqMoreData(this, obj));
		}
		
		/// <summary>
		/// Delegates to SqlRowset.eq, treating two nulls as equal and one null as unequal.
		/// </summary>
		private static bool eqRows(global::elmevio.odl_sql.sql.types.LimitedSqlRowset o1, global::elmevio.odl_sql.sql.types.LimitedSqlRowset o2) {
			global::elmevio.odl_sql.sql.types.SqlRowset rows1 = o1.getRows();
			global::elmevio.odl_sql.sql.types.SqlRowset rows2 = o2.getRows();
			return ((rows1 == null) ? (rows2 == null) : ((rows2 != null) && rows1.eq(rows2)));
		}
		
		private static bool eqMoreData(global::elmevio.odl_sql.sql.types.LimitedSqlRowset o1, global::elmevio.odl_sql.sql.types.LimitedSqlRowset o2) {
			bool moreData1 = o1.getMoreData();
			bool moreData2 = o2.getMoreData();
			return moreData1 == moreData2;
		}
		
		/// <summary>
		/// Produces text such as {rows=…, moreData=true}, with the rows shown through their own
		/// text form.
		/// </summary>
		public override string ToString() {
			global::java.lang.StringBuffer str = new global::java.lang.StringBuffer();
			str.append("{");
			str.append("rows=");
			str.append(((object)(this.getRows())));
			str.append(", ");
			str.append("moreData=");
			str.append(this.getMoreData());
			str.append("}");
			return str.ToString();
		}
		
		/// <summary>
		/// XORs the rows' hash plus a constant into TYPE_HASH. The flag then adds one of two fixed
		/// values, one for false and one for true. rows is dereferenced directly, which relies on
		/// create's non-null check.
		/// </summary>
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				int h = TYPE_HASH;
				h = (h ^ (this.rows.GetHashCode() + -605692119));
				h = (h ^ ((this.moreData == false) ? 1718803984 : -1718803985));
				// Keeps 0 free as the "not cached" marker by storing TYPE_HASH when the result is
				// 0.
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
