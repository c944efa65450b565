/*
 * Holds the immutable state of an invoice edit: three int ids named salesmen, buyer and customer,
 * the Klienci, Towary and Pozycje collections, and a selected position id. The create method
 * checks that the three collections are non-null. Each setter copies the other six fields into a
 * new instance, so a caller changes state by replacing its reference. The eq method compares
 * fields in declaration order and stops at the first mismatch, ToString prints them in that order,
 * and GetHashCode mixes all seven into a value cached on first use.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using BrateTec.ds;
using java.lang;
using BrateTec.types;
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using StringImpl = com.ms.vjsharp.lang.StringImpl;

namespace BrateTec.types
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class InvoiceEditModel : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Only mutable field; 0 means the hash has not been computed.
		/// </summary>
		private int hash;
		private readonly int salesmen;
		private readonly int buyer;
		private readonly int customer;
		private readonly Klienci clients;
		private readonly Towary products;
		private readonly Pozycje positions;
		private readonly int selPosId;

		private const int TYPE_HASH = -1704249678;

		/// <summary>
		/// Argument order is salesmen, buyer, customer, clients, products, positions, selPosId;
		/// every setter passes fields in this order, and since four arguments are int, swapping two
		/// of them in a call still compiles.
		/// </summary>
		private InvoiceEditModel(int salesmen, int buyer, int customer, Klienci clients, Towary products, Pozycje positions, int selPosId)
		{
			this.hash = 0;
			this.salesmen = salesmen;
			this.buyer = buyer;
			this.customer = customer;
			this.clients = clients;
			this.products = products;
			this.positions = positions;
			this.selPosId = selPosId;
		}

		/// <summary>
		/// Only the three collection arguments are checked for null through SchemaException.ensure;
		/// the int ids take any value, 0 and negatives included.
		/// </summary>
		public static InvoiceEditModel create(int salesmen, int buyer, int customer, Klienci clients, Towary products, Pozycje positions, int selPosId)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(clients != null);
			SchemaException.ensure(products != null);
			SchemaException.ensure(positions != null);
			SchemaException.ensure(true);
			InvoiceEditModel obj;
			obj = new InvoiceEditModel(salesmen, buyer, customer, clients, products, positions, selPosId);
			return obj;
		}

		public virtual int getSalesmen()
		{
			int result;
			result = this.salesmen;
			return result;
		}

		public virtual int getBuyer()
		{
			int result;
			result = this.buyer;
			return result;
		}

		public virtual int getCustomer()
		{
			int result;
			result = this.customer;
			return result;
		}

		public virtual Klienci getClients()
		{
			Klienci result;
			result = this.clients;
			return result;
		}

		public virtual Towary getProducts()
		{
			Towary result;
			result = this.products;
			return result;
		}

		public virtual Pozycje getPositions()
		{
			Pozycje result;
			result = this.positions;
			return result;
		}

		public virtual int getSelPosId()
		{
			int result;
			result = this.selPosId;
			return result;
		}

		/// <summary>
		/// Each setter rebuilds the model from this instance's fields with one replaced, leaving
		/// the receiver and its cached hash untouched; the new instance starts with hash 0 and
		/// computes its own.
		/// </summary>
		public virtual InvoiceEditModel setSalesmen(int salesmen)
		{
			SchemaException.ensure(true);
			InvoiceEditModel res;
			res = new InvoiceEditModel(salesmen, this.buyer, this.customer, this.clients, this.products, this.positions, this.selPosId);
			return res;
		}

		public virtual InvoiceEditModel setBuyer(int buyer)
		{
			SchemaException.ensure(true);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, buyer, this.customer, this.clients, this.products, this.positions, this.selPosId);
			return res;
		}

		public virtual InvoiceEditModel setCustomer(int customer)
		{
			SchemaException.ensure(true);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, this.buyer, customer, this.clients, this.products, this.positions, this.selPosId);
			return res;
		}

		/// <summary>
		/// The three collection setters repeat the non-null check from create, so no path through
		/// the shown methods stores a null collection.
		/// </summary>
		public virtual InvoiceEditModel setClients(Klienci clients)
		{
			SchemaException.ensure(clients != null);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, this.buyer, this.customer, clients, this.products, this.positions, this.selPosId);
			return res;
		}

		public virtual InvoiceEditModel setProducts(Towary products)
		{
			SchemaException.ensure(products != null);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, this.buyer, this.customer, this.clients, products, this.positions, this.selPosId);
			return res;
		}

		public virtual InvoiceEditModel setPositions(Pozycje positions)
		{
			SchemaException.ensure(positions != null);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, this.buyer, this.customer, this.clients, this.products, positions, this.selPosId);
			return res;
		}

		public virtual InvoiceEditModel setSelPosId(int selPosId)
		{
			SchemaException.ensure(true);
			InvoiceEditModel res;
			res = new InvoiceEditModel(this.salesmen, this.buyer, this.customer, this.clients, this.products, this.positions, selPosId);
			return res;
		}

		public override bool Equals(object obj)
		{
			bool result;
			result = obj is InvoiceEditModel && this.eq((InvoiceEditModel) obj);

			return result;
		}

		/// <summary>
		/// Null gives false and the same reference gives true. Otherwise fields are compared in
		/// declaration order, so a difference in salesmen, for instance, skips the collection
		/// comparisons entirely.
		/// </summary>
		public virtual bool eq(InvoiceEditModel obj)
		{
			bool result;
			result = (obj == null) ? false : ReferenceEquals(this, obj) ? true : (eqSalesmen(this, obj) && eqBuyer(this, obj) && eqCustomer(this, obj) && eqClients(this, obj) && eqProducts(this, obj) && eqPositions(this, obj) && eqSelPosId(this, obj) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqSalesmen(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			int v1;
			int v2;
			v1 = o1.getSalesmen();
			v2 = o2.getSalesmen();
			bool result;
			result = v1 == v2;
			return result;
		}

		private static bool eqBuyer(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			int v1;
			int v2;
			v1 = o1.getBuyer();
			v2 = o2.getBuyer();
			bool result;
			result = v1 == v2;
			return result;
		}

		private static bool eqCustomer(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			int v1;
			int v2;
			v1 = o1.getCustomer();
			v2 = o2.getCustomer();
			bool result;
			result = v1 == v2;
			return result;
		}

		private static bool eqClients(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			Klienci v1;
			Klienci v2;
			v1 = o1.getClients();
			v2 = o2.getClients();
			bool result;
			// Both null counts as equal and one null as unequal; otherwise equality is whatever
			// Klienci.eq reports. The two collection checks below follow the same pattern.
			result = v1 == null ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqProducts(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			Towary v1;
			Towary v2;
			v1 = o1.getProducts();
			v2 = o2.getProducts();
			bool result;
			result = v1 == null ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqPositions(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			Pozycje v1;
			Pozycje v2;
			v1 = o1.getPositions();
			v2 = o2.getPositions();
			bool result;
			result = v1 == null ? v2 == null : v2 == null ? false : (v1.eq(v2) ? 1 : 0) != 0;
			return result;
		}

		private static bool eqSelPosId(InvoiceEditModel o1, InvoiceEditModel o2)
		{
			int v1;
			int v2;
			v1 = o1.getSelPosId();
			v2 = o2.getSelPosId();
			bool result;
			result = v1 == v2;
			return result;
		}

		/// <summary>
		/// Output looks like {salesmen=1, buyer=2, customer=3, clients=..., products=...,
		/// positions=..., selPosId=0}, with each collection printed by its own ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuffer b;
			b = new StringBuffer();
			b.append("{");
			b.append("salesmen=");
			b.append(this.getSalesmen());
			b.append(", ");
			b.append("buyer=");
			b.append(this.getBuyer());
			b.append(", ");
			b.append("customer=");
			b.append(this.getCustomer());
			b.append(", ");
			b.append("clients=");
			b.append(this.getClients());
			b.append(", ");
			b.append("products=");
			b.append(this.getProducts());
			b.append(", ");
			b.append("positions=");
			b.append(this.getPositions());
			b.append(", ");
			b.append("selPosId=");
			b.append(this.getSelPosId());
			b.append("}");
			string result;
			result = b.ToString();
			return result;
		}

		/// <summary>
		/// Each field gets its own added constant before the XOR, so two int fields holding the
		/// same value do not cancel each other out as a plain XOR of equal values would.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (this.hash == 0)
			{
				int h;
				h = TYPE_HASH;
				h ^= this.salesmen + 437610138;
				h ^= this.buyer + -1611182493;
				h ^= this.customer + -893209298;
				h ^= this.clients.GetHashCode() + -1543084360;
				h ^= this.products.GetHashCode() + 1791821492;
				h ^= this.positions.GetHashCode() + -1824128742;
				h ^= this.selPosId + -326850651;
				// Zero is replaced by TYPE_HASH so a cached 0 stays unambiguous; the additions
				// above wrap on overflow.
				this.hash = (h != 0) ? h : TYPE_HASH;
			}

			result = this.hash;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result;
			result = base.MemberwiseClone();
			return result;
		}
	}
}
