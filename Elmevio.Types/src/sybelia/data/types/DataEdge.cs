/*
 * Holds an immutable pair of an expression id string and a row number, compared and hashed by
 * value. Instances come from create, which rejects a null id, and the two setters return a new
 * instance with one field replaced instead of changing this one. Equals hands off to eq, which
 * checks for null and for the same reference before comparing both fields. GetHashCode builds a
 * value from the same two fields once and caches it in the hash field.
 */
using System;
using elmevio;
using ocean;
using schema;
using java.lang;
using java.io;
using java.util;
using schema.runtime;
using schema.runtime.err;
using schema.runtime.@internal;
using java.lang.reflect;
using schema.runtime.@internal.datatypes;
using java.util.zip;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.data.types {
	public class DataEdge : ImmObject {
		private const int TYPE_HASH = 1853247655;
		/// <summary>
		/// Cache for GetHashCode that is filled on first use. A value of 0 means it has not been
		/// computed yet, so a computed hash of 0 is stored as TYPE_HASH instead.
		/// </summary>
		private int hash;
		
		private readonly String exprId;
		private readonly int rowNo;
		
		private DataEdge(String exprId, int rowNo) : base() {
			this.hash = 0;
			this.exprId = exprId;
			this.rowNo = rowNo;
		}
		/// <summary>
		/// A null exprId fails the ensure check before any object is built.
		/// </summary>
		public static elmevio.sybelia.data.types.DataEdge create(String exprId, int rowNo) {
			SchemaException.ensure(exprId != null);
			SchemaException.ensure(true);
			elmevio.sybelia.data.types.DataEdge res = new DataEdge(exprId, rowNo);
			return res;
		}
		public virtual String getExprId() {
			String res = this.exprId;
			return res;
		}
		public virtual int getRowNo() {
			int res = this.rowNo;
			return res;
		}
		/// <summary>
		/// The new edge keeps this one's rowNo and starts with hash 0, so it computes its own hash
		/// on first use.
		/// </summary>
		public virtual elmevio.sybelia.data.types.DataEdge setExprId(String exprId) {
			SchemaException.ensure(exprId != null);
			elmevio.sybelia.data.types.DataEdge res = new DataEdge(exprId, this.rowNo);
			return res;
		}
		public virtual elmevio.sybelia.data.types.DataEdge setRowNo(int rowNo) {
			SchemaException.ensure(true);
			elmevio.sybelia.data.types.DataEdge res = new DataEdge(this.exprId, rowNo);
			return res;
		}
		public override bool Equals(Object obj) {
			bool res = obj is elmevio.sybelia.data.types.DataEdge && this.eq((DataEdge)obj);
			return res;
		}
		/// <summary>
		/// A null argument gives false. Otherwise two edges are equal when their ids are equal
		/// strings and their row numbers match.
		/// </summary>
		public virtual bool eq(DataEdge obj) {
			bool res;
			if (obj == null) {
				res = false;
				} else {
				if (this == obj) {
					res = true;
					} else {
					res = eqExprId(this, obj) && eqRowNo(this, obj);
				}
			}
			return res;
		}
		private static bool eqExprId(elmevio.sybelia.data.types.DataEdge o1, elmevio.sybelia.data.types.DataEdge o2) {
			String lhsVal = o1.getExprId();
			String rhsVal = o2.getExprId();
			bool res;
			if (lhsVal == null) {
				res = rhsVal == null;
				} else {
				res = rhsVal != null && lhsVal.Equals(rhsVal);
			}
			return res;
		}
		private static bool eqRowNo(elmevio.sybelia.data.types.DataEdge o1, elmevio.sybelia.data.types.DataEdge o2) {
			int lhsVal = o1.getRowNo();
			int rhsVal = o2.getRowNo();
			bool res = (lhsVal == rhsVal);
			return res;
		}
		public override String ToString() {
			StringBuffer sb = new StringBuffer();
			sb.append("{");
			sb.append("exprId=");
			sb.append(this.getExprId());
			sb.append(", ");
			sb.append("rowNo=");
			sb.append(this.getRowNo());
			sb.append("}");
			String res = sb.ToString();
			return res;
		}
		/// <summary>
		/// Starts from TYPE_HASH and XORs in the string hash of exprId and then rowNo, each first
		/// offset by its own constant. These are the fields eq compares, so equal edges get the
		/// same hash. If the result came out 0, TYPE_HASH would be cached in its place so that
		/// later calls do not recompute.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int res = DataEdge.TYPE_HASH;
				res ^= (StringImpl.hashCode(this.exprId) + 1681351488);
				res ^= (int) (this.rowNo + -1596587541);
				this.hash = res != 0 ? res : DataEdge.TYPE_HASH;
			}
			int result = this.hash;
			return result;
		}
		public new virtual Object MemberwiseClone() {
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
