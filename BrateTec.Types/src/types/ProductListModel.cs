/*
 * Holds an immutable pair of a Towary product collection and an integer selection id. Instances
 * come only from create or from the two set methods, and each set call returns a new object while
 * the receiver keeps its values. A null product list is rejected through SchemaException.ensure,
 * while any selId is accepted. Equality compares both fields through eq, and Equals delegates to
 * it. The hash is computed on demand and kept in the only field that changes after construction.
 */
using System;
using com.ms.vjsharp.lang;
using schema.runtime.datatypes;
using schema.runtime.err;
using BrateTec.ds;
using ocean.common;

namespace BrateTec.types {
	#pragma warning disable 626

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ProductListModel : schema.runtime.datatypes.ImmObject {
		/// <summary>
		/// Seed for the hash mix, and also the value stored when the mix comes out as zero.
		/// </summary>
		private const int TYPE_HASH = -1828142820;

		/// <summary>
		/// Hash cache read by GetHashCode, where 0 means not yet computed, which is why the
		/// constructor starts it at 0.
		/// </summary>
		private int hash;

		private readonly BrateTec.ds.Towary products;

		private readonly int selId;

		private ProductListModel(BrateTec.ds.Towary products, int selId) {
			this.hash = 0;
			this.products = products;
			this.selId = selId;
		}

		public static BrateTec.types.ProductListModel create(BrateTec.ds.Towary products, int selId) {
			// Refusing null here lets GetHashCode call products.GetHashCode without a check, and
			// selId has no constraint.
			SchemaException.ensure(products != null);
			SchemaException.ensure(true);
			ProductListModel obj = new ProductListModel(products, selId);
			return obj;
		}

		public virtual BrateTec.ds.Towary getProducts() {
			BrateTec.ds.Towary tmpr = this.products;
			return tmpr;
		}

		public virtual int getSelId() {
			int tmpr = this.selId;
			return tmpr;
		}

		/// <summary>
		/// Copy-on-write: returns a new model with the given products and the current selId, and
		/// the receiver is left as it was.
		/// </summary>
		public virtual BrateTec.types.ProductListModel setProducts(BrateTec.ds.Towary products) {
			SchemaException.ensure(products != null);
			ProductListModel obj = new ProductListModel(products, this.selId);
			return obj;
		}

		public virtual BrateTec.types.ProductListModel setSelId(int selId) {
			SchemaException.ensure(true);
			ProductListModel obj = new ProductListModel(this.products, selId);
			return obj;
		}

		public override bool Equals(object obj) {
			bool tmpr = obj is BrateTec.types.ProductListModel && this.eq((BrateTec.types.ProductListModel)obj);
			return tmpr;
		}

		/// <summary>
		/// Null yields false and the same reference yields true. Otherwise products are compared
		/// first, and selId is compared only when the products are equal.
		/// </summary>
		public virtual bool eq(BrateTec.types.ProductListModel obj) {
			bool rcvr;
			if (obj == null) {
				rcvr = false;
			} else if (this == obj) {
				rcvr = true;
			} else {
				rcvr = (ProductListModel.eqProducts(this, obj) && ProductListModel.eqSelId(this, obj));
			}
			return rcvr;
		}

		/// <summary>
		/// Products are compared with Towary.eq rather than by reference, and two null lists count
		/// as equal.
		/// </summary>
		private static bool eqProducts(BrateTec.types.ProductListModel o1, BrateTec.types.ProductListModel o2) {
			BrateTec.ds.Towary v = o1.getProducts();
			BrateTec.ds.Towary obj = o2.getProducts();
			bool rcvr;
			if (v == null) {
				rcvr = obj == null;
			} else {
				rcvr = (obj != null && v.eq(obj));
				return rcvr;
			}
			return rcvr;
		}

		private static bool eqSelId(BrateTec.types.ProductListModel o1, BrateTec.types.ProductListModel o2) {
			int v1 = o1.getSelId();
			int v2 = o2.getSelId();
			bool tmpr = v1 == v2;
			return tmpr;
		}

		public override string ToString() {
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			buffer.append("{");
			buffer.@append("products=");
			buffer.append(this.getProducts());
			buffer.@append(", ");
			buffer.@append("selId=");
			buffer.@append(this.getSelId());
			buffer.@append("}");
			String text = buffer.ToString();
			return text;
		}

		/// <summary>
		/// Computed on the first call and cached after that. A mix of 0 is replaced by TYPE_HASH so
		/// that a computed value is never mistaken for the empty cache.
		/// </summary>
		public override int GetHashCode() {
			if (this.hash == 0) {
				int num = TYPE_HASH;
				num ^= this.products.GetHashCode() + 1791821492;
				num ^= this.selId + -1595972667;
				this.hash = ((num != 0) ? num : TYPE_HASH);
			}
			int tmpr = this.hash;
			return tmpr;
		}

		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone() {
			// ObjectImpl.clone runs before the base memberwise copy, and the shallow copy shares
			// the same products reference and any cached hash.
			ObjectImpl.clone(this);
			object tmpr = base.MemberwiseClone();
			return tmpr;
		}
	}
}
