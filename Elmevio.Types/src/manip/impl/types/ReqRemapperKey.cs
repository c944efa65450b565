/*
 * Bundles a RemapperKey, a cut LinkPath, a maximum Qty and an allowIterGroup flag into one value
 * object that is compared and hashed field by field. Instances come only from create and the set*
 * methods, which reject null references. Each setter returns a copy with one field replaced
 * instead of altering the receiver. The hash is computed on first request and cached in the single
 * mutable field.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ReqRemapperKey : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the hash mix, and also the value stored when the mixed result comes out as
		/// zero.
		/// </summary>
		private const int TYPE_HASH = 1366506541;
		
		/// <summary>
		/// Zero means not yet computed. A copy made by a setter starts at zero again, so its hash
		/// is recomputed from the changed fields.
		/// </summary>
		private int hash;
		
		private readonly elmevio.reportschema.RemapperKey key;
		private readonly elmevio.odl.intf.types.query.LinkPath cutLink;
		private readonly elmevio.reportschema.clipboard.Qty maxQty;
		private readonly bool allowIterGroup;
		
		private ReqRemapperKey(elmevio.reportschema.RemapperKey key, elmevio.odl.intf.types.query.LinkPath cutLink, elmevio.reportschema.clipboard.Qty maxQty, bool allowIterGroup)
		{
			hash = 0;
			this.key = key;
			this.cutLink = cutLink;
			this.maxQty = maxQty;
			this.allowIterGroup = allowIterGroup;
		}

		public static ReqRemapperKey create(elmevio.reportschema.RemapperKey key, elmevio.odl.intf.types.query.LinkPath cutLink, elmevio.reportschema.clipboard.Qty maxQty, bool allowIterGroup)
		{
			schema.runtime.err.SchemaException.ensure(( key!=null ));
			schema.runtime.err.SchemaException.ensure(( cutLink!=null ));
			schema.runtime.err.SchemaException.ensure(( maxQty!=null ));
			// A bool has no null state, so its condition is the constant true.
			schema.runtime.err.SchemaException.ensure(true);
			
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}

		public virtual elmevio.reportschema.RemapperKey getKey()
		{
			return key;
		}

		public virtual elmevio.odl.intf.types.query.LinkPath getCutLink()
		{
			return cutLink;
		}

		public virtual elmevio.reportschema.clipboard.Qty getMaxQty()
		{
			return maxQty;
		}

		public virtual bool getAllowIterGroup()
		{
			return allowIterGroup;
		}

		/// <summary>
		/// Produces a new instance that differs only in key; the receiver keeps its old key and its
		/// cached hash.
		/// </summary>
		public virtual ReqRemapperKey setKey(elmevio.reportschema.RemapperKey key)
		{
			schema.runtime.err.SchemaException.ensure(( key!=null ));
			
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}

		public virtual ReqRemapperKey setCutLink(elmevio.odl.intf.types.query.LinkPath cutLink)
		{
			schema.runtime.err.SchemaException.ensure(( cutLink!=null ));
			
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}

		public virtual ReqRemapperKey setMaxQty(elmevio.reportschema.clipboard.Qty maxQty)
		{
			schema.runtime.err.SchemaException.ensure(( maxQty!=null ));
			
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}

		public virtual ReqRemapperKey setAllowIterGroup(bool allowIterGroup)
		{
			schema.runtime.err.SchemaException.ensure(true);
			
			return new ReqRemapperKey(key, cutLink, maxQty, allowIterGroup);
		}

		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is ReqRemapperKey && eq((ReqRemapperKey)obj);
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference, then compares key, cutLink,
		/// maxQty and allowIterGroup in that order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(ReqRemapperKey obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqKey(this, obj) && eqCutLink(this, obj) && eqMaxQty(this, obj) && eqAllowIterGroup(this, obj);
		}
		
		private static bool eqKey(ReqRemapperKey o1, ReqRemapperKey o2) 
		{
			elmevio.reportschema.RemapperKey a1 = o1.getKey();
			elmevio.reportschema.RemapperKey a2 = o2.getKey();
			// Two nulls count as equal and a single null as unequal; otherwise the field type's
			// own eq decides.
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		private static bool eqCutLink(ReqRemapperKey o1, ReqRemapperKey o2) 
		{
			elmevio.odl.intf.types.query.LinkPath a1 = o1.getCutLink();
			elmevio.odl.intf.types.query.LinkPath a2 = o2.getCutLink();
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		private static bool eqMaxQty(ReqRemapperKey o1, ReqRemapperKey o2) 
		{
			elmevio.reportschema.clipboard.Qty a1 = o1.getMaxQty();
			elmevio.reportschema.clipboard.Qty a2 = o2.getMaxQty();
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		private static bool eqAllowIterGroup(ReqRemapperKey o1, ReqRemapperKey o2) 
		{
			bool a1 = o1.getAllowIterGroup();
			bool a2 = o2.getAllowIterGroup();
			return a1==a2;
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
            buf.append("{");
            buf.append("key=");
            buf.append(getKey());
            buf.append(", ");
            buf.append("cutLink=");
            buf.append(getCutLink());
            buf.append(", ");
            buf.append("maxQty=");
            buf.append(getMaxQty());
            buf.append(", ");
            buf.append("allowIterGroup=");
            buf.append(getAllowIterGroup());
            buf.append("}");
            return buf.ToString();
		}
		
		public  override int GetHashCode() 
		{
			if (this.hash == 0) {
				int hh = TYPE_HASH;
				// The three references are dereferenced without null checks; create and the
				// setters reject null for each of them, so they are always set here.
				hh = hh ^ (key.GetHashCode() + 1227380495);
				hh = hh ^ (cutLink.GetHashCode() + -1276013044);
				hh = hh ^ (maxQty.GetHashCode() + 1889351682);
				// The flag contributes one of two distinct constants, so flipping only
				// allowIterGroup changes the hash.
				hh = hh ^ (allowIterGroup ? 732877390 : -732877391);
				// A zero result would be indistinguishable from "not computed" and would be
				// recomputed on every call, so TYPE_HASH is stored in its place.
				hash = hh != 0 ? hh : TYPE_HASH;
			}
			return hash;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual /*JAVA:Object*/Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return /*JAVA:MemberwiseClone*/base.MemberwiseClone();
		}
	} //-- ReqRemapperKey
}
