/*
 * Holds an immutable reference made of an optional id and three required parts: an AttrExpr, an
 * EntityRef and a DataType. create and the set methods enforce non-null for the three required
 * parts and allow null for id, which tryGetId returns as is. Every set method returns a new
 * instance with one field replaced. eq compares the fields in order with null-aware helpers.
 * GetHashCode folds all four fields into a cached value, and ToString lists them inside braces.
 */
using java.lang;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.logic.intf.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class AttrRefExpr : ImmObject
	{
		// Fields
		private readonly string id;
		/// <summary>
		/// Null is rejected for attrExpr, entity and type in create and in their setters. Of the
		/// four fields, only id may be null.
		/// </summary>
		private readonly AttrExpr attrExpr;
		private readonly elmevio.odl.intf.types.erschema.EntityRef entity;
		private readonly elmevio.odl.intf.types.datatypes.DataType type;
		
		// Constructor
		private AttrRefExpr(string id, AttrExpr attrExpr, elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.datatypes.DataType type)
		{
			// Marks the hash as not yet computed for this new instance.
			this.hash = 0;
			this.id = id;
			this.attrExpr = attrExpr;
			this.entity = entity;
			this.type = type;
		}
		
		// Factory methods
		public static AttrRefExpr create(string idOrNull, AttrExpr attrExpr, elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.datatypes.DataType type)
		{
			// The id is not checked: idOrNull may be null, and the object then has no id.
			SchemaException.ensure(attrExpr != null);
			SchemaException.ensure(entity != null);
			SchemaException.ensure(type != null);
			AttrRefExpr obj = new AttrRefExpr(idOrNull, attrExpr, entity, type);
			
			
			
			
			
			return obj;
		}
		
		
		// Getters
		public virtual string tryGetId()
		{
			// Returns null when no id was given. Callers must handle that case.
			System.String result = this.id;
			return result;
		}
		
		public virtual AttrExpr getAttrExpr()
		{
			AttrExpr result = this.attrExpr;
			return result;
		}
		
		public virtual elmevio.odl.intf.types.erschema.EntityRef getEntity()
		{
			elmevio.odl.intf.types.erschema.EntityRef result = this.entity;
			return result;
		}
		
		public virtual elmevio.odl.intf.types.datatypes.DataType getType()
		{
			elmevio.odl.intf.types.datatypes.DataType result = this.type;
			return result;
		}
		
		
		// "With" methods
		public virtual AttrRefExpr setId(string idOrNull)
		{
			// Unlike the other setters, this one accepts null, which yields a copy without an id.
			AttrRefExpr result = new AttrRefExpr(idOrNull, this.attrExpr, this.entity, this.type);
			return result;
		}
		
		public virtual AttrRefExpr setAttrExpr(AttrExpr attrExpr)
		{
			SchemaException.ensure(attrExpr != null);
			AttrRefExpr result = new AttrRefExpr(this.id, attrExpr, this.entity, this.type);
			return result;
		}
		
		public virtual AttrRefExpr setEntity(elmevio.odl.intf.types.erschema.EntityRef entity)
		{
			SchemaException.ensure(entity != null);
			AttrRefExpr result = new AttrRefExpr(this.id, this.attrExpr, entity, this.type);
			return result;
		}
		
		public virtual AttrRefExpr setType(elmevio.odl.intf.types.datatypes.DataType type)
		{
			SchemaException.ensure(type != null);
			AttrRefExpr result = new AttrRefExpr(this.id, this.attrExpr, this.entity, type);
			return result;
		}
		
		
		// Comparison
		public override bool Equals(object obj)
		{
			bool result = obj is AttrRefExpr && this.eq((AttrRefExpr)obj);
			return result;
		}
		
		public virtual bool eq(AttrRefExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				if (this == obj)
				{
					result = true;
				}
				else
				{
					// Fields are compared in the order id, attrExpr, entity, type. The first
					// mismatch stops the chain.
					result = eqId(this, obj) && eqAttrExpr(this, obj) && eqEntity(this, obj) && eqType(this, obj);
				}
			}
			
			return result;
		}
		
		private static bool eqId(AttrRefExpr o1, AttrRefExpr o2)
		{
			System.String v1 = o1.tryGetId();
			System.String v2 = o2.tryGetId();
			bool result;
			// Two absent ids count as equal, while an absent id never equals a present one.
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = v2 != null && com.ms.vjsharp.lang.StringImpl.equals(v1, (object)v2);
			}
			
			return result;
		}
		
		private static bool eqAttrExpr(AttrRefExpr o1, AttrRefExpr o2)
		{
			AttrExpr v1 = o1.getAttrExpr();
			AttrExpr v2 = o2.getAttrExpr();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				// Uses AttrExpr.eq, which requires the same variant and an equal payload.
				result = v2 != null && v1.eq(v2);
			}
			
			return result;
		}
		
		private static bool eqEntity(AttrRefExpr o1, AttrRefExpr o2)
		{
			elmevio.odl.intf.types.erschema.EntityRef v1 = o1.getEntity();
			elmevio.odl.intf.types.erschema.EntityRef v2 = o2.getEntity();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = v2 != null && v1.eq(v2);
			}
			
			return result;
		}
		
		private static bool eqType(AttrRefExpr o1, AttrRefExpr o2)
		{
			elmevio.odl.intf.types.datatypes.DataType v1 = o1.getType();
			elmevio.odl.intf.types.datatypes.DataType v2 = o2.getType();
			bool result;
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				// DataType equality is delegated to its own eq.
				result = v2 != null && v1.eq(v2);
			}
			
			return result;
		}
		
		
		// ToString
		public override string ToString()
		{
			java.lang.StringBuffer builder = new java.lang.StringBuffer();
			builder.append("{");
			builder.append("id=");
			// A missing id is appended as "null" by StringBuffer, so the output starts "{id=null,
			// attrExpr=".
			builder.append(this.tryGetId());
			builder.append(", ");
			builder.append("attrExpr=");
			builder.append((object)this.getAttrExpr());
			builder.append(", ");
			builder.append("entity=");
			builder.append((object)this.getEntity());
			builder.append(", ");
			builder.append("type=");
			builder.append((object)this.getType());
			builder.append("}");
			System.String result = builder.ToString();
			
			return result;
		}
		
		
		// HashCode
		private const int TYPE_HASH = -1804080681;
		private int hash = 0;
		public override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = TYPE_HASH;
				// A null id still contributes the fixed offset, so objects that differ only in
				// having an id are unlikely to share a hash.
				h = h ^ (this.id != null ? com.ms.vjsharp.lang.StringImpl.hashCode(this.id) + -1345880469 : -1345880469);
				// These three calls need no null checks because the factory and setters keep the
				// fields non-null.
				h = h ^ (this.attrExpr.GetHashCode() + -945824554);
				h = h ^ (this.entity.GetHashCode() + 1672228147);
				h = h ^ (this.type.GetHashCode() + -605623158);
				// If the XOR chain ends at 0, TYPE_HASH is cached instead, keeping 0 reserved for
				// "not computed".
				this.hash = h != 0 ? h : TYPE_HASH;
			}
			
			int result = this.hash;
			return result;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			// Shallow copy: the clone shares all four field references and the cached hash.
			object result = base.MemberwiseClone();
			return result;
		}
		
	} // end of class: AttrRefExpr
} // end of package: elmevio.logic.intf.types
