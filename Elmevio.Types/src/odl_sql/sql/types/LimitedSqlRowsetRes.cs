/*
 * Result of a limited row-set fetch as a tagged union of three cases. The cases are a connection
 * error with no payload, a SQL error carrying SqlErrorInfo, and data carrying a LimitedSqlRowset.
 * variant picks the case and value holds the payload. Callers test with an is method before
 * calling the matching as method, which checks the variant again. The connection-error case is one
 * shared object, while the other factories build a new instance per call.
 */
#pragma warning disable 108, 114, 219
namespace elmevio.odl_sql.sql.types {
	
	
	[global::com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class LimitedSqlRowsetRes : global::schema.runtime.datatypes.ImmObject {
		
		private const int TYPE_HASH = -1161108572;
		
		private int hash;
		
		/// <summary>
		/// One shared instance for variant 0. It has no payload, so createConnectionError returns
		/// this same object every time.
		/// </summary>
		private static readonly global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes CONST_CONNECTIONERROR = new global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes(0);
		
		/// <summary>
		/// 0 = connection error, 1 = SQL error, 2 = data. Every is and as method and the hash seed
		/// read this number.
		/// </summary>
		private readonly int variant;
		
		/// <summary>
		/// Null only in the connection-error case. The payload constructor requires a non-null
		/// value.
		/// </summary>
		private readonly object value;
		
		private LimitedSqlRowsetRes(int variant) : base() {
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		
		/// <summary>
		/// Used by the payload cases. The ensure check requires a non-null value, so createSqlError
		/// and createData need a real payload.
		/// </summary>
		private LimitedSqlRowsetRes(int variant, object value) : base() {
			this.hash = 0;
			global::schema.runtime.err.SchemaException.ensure(!(value == null));
			this.variant = variant;
			this.value = value;
		}
		
		public static global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes createConnectionError() {
			return global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes.CONST_CONNECTIONERROR;
		}
		
		public static global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes createSqlError(global::elmevio.odl.intf.types.datatypes.SqlErrorInfo value) {
			return new global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes(1, value);
		}
		
		public static global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes createData(global::elmevio.odl_sql.sql.types.LimitedSqlRowset value) {
			return new global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes(2, value);
		}
		
		/// <summary>
		/// Builds the LimitedSqlRowset through its create, so the non-null rule on rows applies. It
		/// then wraps the result as variant 2.
		/// </summary>
		public static global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes mkData(global::elmevio.odl_sql.sql.types.SqlRowset rows, bool moreData) {
			return global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes.createData(global::elmevio.odl_sql.sql.types.LimitedSqlRowset.create(rows, moreData));
		}
		
		public virtual bool isConnectionError() {
			return (this.variant == 0);
		}
		
		public virtual bool isSqlError() {
			return (this.variant == 1);
		}
		
		/// <summary>
		/// The ensure check requires the SQL-error case before casting value, so call isSqlError
		/// first.
		/// </summary>
		public virtual global::elmevio.odl.intf.types.datatypes.SqlErrorInfo asSqlError() {
			global::schema.runtime.err.SchemaException.ensure(this.isSqlError());
			return ((global::elmevio.odl.intf.types.datatypes.SqlErrorInfo)(this.value));
		}
		
		public virtual bool isData() {
			return (this.variant == 2);
		}
		
		/// <summary>
		/// Same guard as asSqlError, here for variant 2 before casting to LimitedSqlRowset.
		/// </summary>
		public virtual global::elmevio.odl_sql.sql.types.LimitedSqlRowset asData() {
			global::schema.runtime.err.SchemaException.ensure(this.isData());
			return ((global::elmevio.odl_sql.sql.types.LimitedSqlRowset)(this.value));
		}
		
		/// <summary>
		/// Branch skeleton over the three cases. Any variant other than 0, 1 or 2 ends in the
		/// Err.errM throw.
		/// </summary>
		public virtual void match() {
			if (this.isConnectionError()) {
			} else 			if (this.isSqlError()) {
			} else 			if (this.isData()) {
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Same dispatch as match, but each payload case also unpacks its payload through the as
		/// method.
		/// </summary>
		public virtual void matchUnpack() {
			if (this.isConnectionError()) {
			} else if (this.isSqlError()) {
				global::elmevio.odl.intf.types.datatypes.SqlErrorInfo _sqlError_ = this.asSqlError();
			} else if (this.isData()) {
				global::elmevio.odl_sql.sql.types.LimitedSqlRowset _data_ = this.asData();
			} else {
				throw global::ocean.common.Err.errM(this);
			}
		}
		
		/// <summary>
		/// Returns connectionError, sqlError(…) or data(…), with the payload's own text inside the
		/// parentheses.
		/// </summary>
		public override string ToString() {
			if (this.isConnectionError()) {
				return "connectionError";
			} else if (this.isSqlError()) {
				return (("sqlError(" + this.asSqlError()) + ")");
			} else if (this.isData()) {
				return (("data(" + this.asData()) + ")");
			} else {
				throw global::schema.runtime.err.SchemaException.err();
			}
		}
		
		public virtual bool eq(global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes obj) {
			if ((obj == null)) {
				return false;
			}
			if ((this == obj)) {
				return true;
			}
			// The variants must agree, then the payloads are compared through Equals. For data
			// this reaches LimitedSqlRowset.eq. Two connection errors both hold null and so are
			// equal.
			return ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))));
		}
		
		public override bool Equals(object obj) {
			return ((obj is global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes) && this.eq(((global::elmevio.odl_sql.sql.types.LimitedSqlRowsetRes)(obj))));
		}
		
		public override int GetHashCode() {
			if ((this.hash == 0)) {
				// Variant seed: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
				// 2*(2-79)+1601 = 1447. The payload's hash is then XORed in, or TYPE_HASH when
				// there is no payload.
				int h = (((this.variant * (this.variant - 79)) + 1601));
				if ((this.value != null)) {
					object x = this.value;
					h = (h ^ (((x is string)) ? global::com.ms.vjsharp.lang.StringImpl.hashCode(((string)(x))) : x.GetHashCode()));
				} else {
					h = (h ^ TYPE_HASH);
				}
				// A computed 0 becomes TYPE_HASH so that 0 keeps meaning "not cached".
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
