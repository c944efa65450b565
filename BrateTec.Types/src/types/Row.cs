/*
 * Holds an immutable table row: a Cells collection paired with an integer content id. create and
 * the two set methods each build a fresh instance, and a null Cells is rejected by create and
 * setCells. Equality checks cells with Cells.eq and then contentId. The hash mixes both fields
 * into TYPE_HASH and is cached after the first call.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using ocean.common;

namespace BrateTec.types {
	#pragma warning disable 626

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Row : schema.runtime.datatypes.ImmObject {
		private const int TYPE_HASH = 82362;

		/// <summary>
		/// Hash cache filled on first use, where 0 marks it as not yet computed.
		/// </summary>
		private int hash;

		private readonly BrateTec.types.Cells cells;

		private readonly int contentId;

		private Row(BrateTec.types.Cells cells, int contentId) {
			this.hash = 0;
			this.cells = cells;
			this.contentId = contentId;
		}

		/// <summary>
		/// Only null cells are refused, and contentId accepts any int, including zero and negative
		/// values.
		/// </summary>
		public static BrateTec.types.Row create(BrateTec.types.Cells cells, int contentId) {
			SchemaException.ensure(cells != null);
			SchemaException.ensure(true);
			Row obj = new Row(cells, contentId);
			return obj;
		}

		public virtual BrateTec.types.Cells getCells() {
			BrateTec.types.Cells tmpr = this.cells;
			return tmpr;
		}

		public virtual int getContentId() {
			int tmpr = this.contentId;
			return tmpr;
		}

		public virtual BrateTec.types.Row setCells(BrateTec.types.Cells cells) {
			SchemaException.ensure(cells != null);
			Row obj = new Row(cells, this.contentId);
			return obj;
		}

		/// <summary>
		/// Returns a copy with the new contentId and the same Cells reference, so both rows share
		/// that Cells object.
		/// </summary>
		public virtual BrateTec.types.Row setContentId(int contentId) {
			SchemaException.ensure(true);
			Row obj = new Row(this.cells, contentId);
			return obj;
		}

		public override bool Equals(object obj) {
			bool tmpr = obj is BrateTec.types.Row && this.eq((BrateTec.types.Row)obj);
			return tmpr;
		}

		/// <summary>
		/// Null is never equal. For distinct objects, cells are compared first with Cells.eq, and
		/// contentId is compared only when the cells match.
		/// </summary>
		public virtual bool eq(BrateTec.types.Row obj) {
			bool rcvr;
			if (obj == null) {
				rcvr = false;
			} else if (this == obj) {
				rcvr = true;
			} else {
				rcvr = (Row.eqCells(this, obj) && Row.eqContentId(this, obj));
			}
			return rcvr;
		}

		/// <summary>
		/// Two null cell lists count as equal, and otherwise Cells.eq decides.
		/// </summary>
		private static bool eqCells(BrateTec.types.Row o1, BrateTec.types.Row o2) {
			BrateTec.types.Cells v = o1.getCells();
			BrateTec.types.Cells obj = o2.getCells();
			bool rcvr;
			if (v == null) {
				rcvr = obj == null;
			} else {
				rcvr = (obj != null && v.eq(obj));
				return rcvr;
			}
			return rcvr;
		}

		private static bool eqContentId(BrateTec.types.Row o1, BrateTec.types.Row o2) {
			int v1 = o1.getContentId();
			int v2 = o2.getContentId();
			bool tmpr = v1 == v2;
			return tmpr;
		}

		public override String ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.@append("{");
			buffer.@append("cells=");
			buffer.append(this.getCells());
			buffer.@append(", ");
			buffer.@append("contentId=");
			buffer.@append(this.getContentId());
			buffer.@append("}");
			String text = buffer.ToString();
			return text;
		}

		/// <summary>
		/// Each field is shifted by its own constant before being XORed into TYPE_HASH, and the
		/// cells hash comes from Cells.GetHashCode.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int num = TYPE_HASH;
				num ^= this.cells.GetHashCode() + -1610747903;
				num ^= this.contentId + 356612132;
				// A zero mix falls back to TYPE_HASH, so the 0 marker is never stored and the hash is
				// computed only once.
				this.hash = ((num != 0) ? num : TYPE_HASH);
			}
			int tmpr = this.hash;
			return tmpr;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// ObjectImpl.clone is called before the shallow copy, and the clone shares cells and
			// keeps any cached hash.
			ObjectImpl.clone(this);
			object tmpr = base.MemberwiseClone();
			return tmpr;
		}
	}
}
