/*
 * Holds six immutable inputs that describe a relationship between two entity references: the
 * source and target entity, a forward and a backward name, a connectivity and a set of equality
 * conditions. New instances come from create, which checks each value with SchemaException.ensure.
 * Each setter returns a new instance with one field replaced and leaves the receiver unchanged.
 * Equality compares the six fields in order through each field type's eq. The hash code is
 * computed once from all six fields and cached in the only mutable field.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.ui.appLogic.dialog.types;

namespace elmevio.ui.appLogic.ufscomp.types {
	public class UFRelInputs : ImmObject {
		
		private const int TYPE_HASH = -1984161711;
		
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; this is why GetHashCode never stores
		/// 0.
		/// </summary>
		private int hash = 0;
		
		private readonly EntityRef fromEnt;
		
		private readonly EntityRef toEnt;
		
		private readonly StringInput name;
		
		private readonly StringInput nameBackwards;
		
		private readonly Connectivity connectivity;
		
		private readonly EqConds conditions;
		
		/// <summary>
		/// Private, so outside callers must go through create or a setter. Both run the null checks
		/// that GetHashCode depends on, because it calls GetHashCode on every field without
		/// checking for null.
		/// </summary>
		private UFRelInputs(EntityRef fromEnt, EntityRef toEnt, StringInput name, StringInput nameBackwards, Connectivity connectivity, EqConds conditions) {
			this.fromEnt = fromEnt;
			this.toEnt = toEnt;
			this.name = name;
			this.nameBackwards = nameBackwards;
			this.connectivity = connectivity;
			this.conditions = conditions;
		}
		
		public static UFRelInputs create(EntityRef fromEnt, EntityRef toEnt, StringInput name, StringInput nameBackwards, Connectivity connectivity, EqConds conditions) {
			SchemaException.ensure(fromEnt != null);
			SchemaException.ensure(toEnt != null);
			SchemaException.ensure(name != null);
			SchemaException.ensure(nameBackwards != null);
			SchemaException.ensure(connectivity != null);
			SchemaException.ensure(conditions != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual EntityRef getFromEnt() {
			EntityRef res = fromEnt;
			return res;
		}
		
		public virtual EntityRef getToEnt() {
			EntityRef res = toEnt;
			return res;
		}
		
		public virtual StringInput getName() {
			StringInput res = name;
			return res;
		}
		
		public virtual StringInput getNameBackwards() {
			StringInput res = nameBackwards;
			return res;
		}
		
		public virtual Connectivity getConnectivity() {
			Connectivity res = connectivity;
			return res;
		}
		
		public virtual EqConds getConditions() {
			EqConds res = conditions;
			return res;
		}
		
		/// <summary>
		/// The parameter shadows the field of the same name, so the constructor gets the new
		/// fromEnt plus the receiver's other five fields. Every setter below works the same way,
		/// and the new instance starts with hash 0 instead of copying the cached value.
		/// </summary>
		public virtual UFRelInputs setFromEnt(EntityRef fromEnt) {
			SchemaException.ensure(fromEnt != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual UFRelInputs setToEnt(EntityRef toEnt) {
			SchemaException.ensure(toEnt != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual UFRelInputs setName(StringInput name) {
			SchemaException.ensure(name != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual UFRelInputs setNameBackwards(StringInput nameBackwards) {
			SchemaException.ensure(nameBackwards != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual UFRelInputs setConnectivity(Connectivity connectivity) {
			SchemaException.ensure(connectivity != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		public virtual UFRelInputs setConditions(EqConds conditions) {
			SchemaException.ensure(conditions != null);
			UFRelInputs res = new UFRelInputs(fromEnt, toEnt, name, nameBackwards, connectivity, conditions);
			return res;
		}
		
		/// <summary>
		/// Returns false for null or for any other type; an object of a derived type also passes
		/// the is test. It then defers to eq.
		/// </summary>
		public  override bool Equals(Object obj) {
			bool res = obj is UFRelInputs && eq((UFRelInputs)obj);
			return res;
		}
		
		public virtual bool eq(UFRelInputs obj) {
			bool res = false;
			if (null == obj) {
				res = false;
			}
			else if ((Object)this == (Object)obj) {
				res = true;
			}
			else {
				// Fields are compared in declaration order, and && stops at the first mismatch.
				res = eqFromEnt(this, obj) && eqToEnt(this, obj) && eqName(this, obj) && eqNameBackwards(this, obj) && eqConnectivity(this, obj) && eqConditions(this, obj);
			}
			return res;
		}
		
		private static bool eqFromEnt(UFRelInputs o1, UFRelInputs o2) {
			EntityRef v1 = o1.getFromEnt();
			EntityRef v2 = o2.getFromEnt();
			// Two nulls count as equal and one null as unequal; otherwise the field type's own eq
			// decides.
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		private static bool eqToEnt(UFRelInputs o1, UFRelInputs o2) {
			EntityRef v1 = o1.getToEnt();
			EntityRef v2 = o2.getToEnt();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		private static bool eqName(UFRelInputs o1, UFRelInputs o2) {
			StringInput v1 = o1.getName();
			StringInput v2 = o2.getName();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		private static bool eqNameBackwards(UFRelInputs o1, UFRelInputs o2) {
			StringInput v1 = o1.getNameBackwards();
			StringInput v2 = o2.getNameBackwards();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		private static bool eqConnectivity(UFRelInputs o1, UFRelInputs o2) {
			Connectivity v1 = o1.getConnectivity();
			Connectivity v2 = o2.getConnectivity();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		private static bool eqConditions(UFRelInputs o1, UFRelInputs o2) {
			EqConds v1 = o1.getConditions();
			EqConds v2 = o2.getConditions();
			bool res = (Object)v1 == null?(Object)v2 == null:(Object)v2 != null && v1.eq(v2);
			return res;
		}
		
		/// <summary>
		/// Produces text such as {fromEnt=…, toEnt=…, name=…, nameBackwards=…, connectivity=…,
		/// conditions=…}, using each field's ToString.
		/// </summary>
		public  override string ToString() {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("fromEnt=");
			sb.Append(getFromEnt());
			sb.Append(", ");
			sb.Append("toEnt=");
			sb.Append(getToEnt());
			sb.Append(", ");
			sb.Append("name=");
			sb.Append(getName());
			sb.Append(", ");
			sb.Append("nameBackwards=");
			sb.Append(getNameBackwards());
			sb.Append(", ");
			sb.Append("connectivity=");
			sb.Append(getConnectivity());
			sb.Append(", ");
			sb.Append("conditions=");
			sb.Append(getConditions());
			sb.Append("}");
			string res = sb.ToString();
			return res;
		}
		
		public  override int GetHashCode() {
			int h = hash;
			if (h == 0) {
				int h1 = TYPE_HASH;
				// Addition binds tighter than ^, so each step is h1 ^ (field hash + constant), and
				// the sum wraps on overflow in the default unchecked context. Each field gets a
				// different constant, so equal hashes in two fields do not cancel each other out.
				h1 = h1 ^ fromEnt.GetHashCode() + 1296941457;
				h1 = h1 ^ toEnt.GetHashCode() + -1594787552;
				h1 = h1 ^ name.GetHashCode() + -605825061;
				h1 = h1 ^ nameBackwards.GetHashCode() + 1151508309;
				h1 = h1 ^ connectivity.GetHashCode() + -804686073;
				h1 = h1 ^ conditions.GetHashCode() + 1269651464;
				// A computed 0 is replaced by TYPE_HASH, so every stored value reads as already
				// computed at the next check. For example, h1 == 0 stores and returns TYPE_HASH.
				h = h1 == 0?TYPE_HASH:h1;
				hash = h;
			}
			return h;
		}
		
		/// <summary>
		/// Makes the inherited protected copy public and virtual. The copy is shallow: it shares
		/// the six field objects and copies the cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
