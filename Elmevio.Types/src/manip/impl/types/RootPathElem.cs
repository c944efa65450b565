/*
 * Pairs an EntityRef element type with a cut LinkPath as a value object. Both parts must be
 * non-null in create and in the setters, and each setter returns a new instance rather than
 * changing this one. Equality compares both fields through their own eq methods. GetHashCode
 * offsets each field's hash by its own constant, mixes the results with XOR, and caches the
 * outcome.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootPathElem : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 1850867830;
		
		/// <summary>
		/// Lazily filled hash cache, where zero marks "not computed"; GetHashCode never stores
		/// zero.
		/// </summary>
		private int hash;
		
		private readonly elmevio.odl.intf.types.erschema.EntityRef elemType;
		private readonly elmevio.odl.intf.types.query.LinkPath cutPath;
		
		private RootPathElem(elmevio.odl.intf.types.erschema.EntityRef elemType, elmevio.odl.intf.types.query.LinkPath cutPath)
		{
			hash = 0;
			this.elemType = elemType;
			this.cutPath = cutPath;
		}

		public static RootPathElem create(elmevio.odl.intf.types.erschema.EntityRef elemType, elmevio.odl.intf.types.query.LinkPath cutPath)
		{
			schema.runtime.err.SchemaException.ensure(( elemType!=null ));
			schema.runtime.err.SchemaException.ensure(( cutPath!=null ));
			
			return new RootPathElem(elemType, cutPath);
		}

		public virtual elmevio.odl.intf.types.erschema.EntityRef getElemType()
		{
			return elemType;
		}

		public virtual elmevio.odl.intf.types.query.LinkPath getCutPath()
		{
			return cutPath;
		}

		/// <summary>
		/// Returns a copy with the new element type; the copy's hash cache starts empty.
		/// </summary>
		public virtual RootPathElem setElemType(elmevio.odl.intf.types.erschema.EntityRef elemType)
		{
			schema.runtime.err.SchemaException.ensure(( elemType!=null ));
			
			return new RootPathElem(elemType, cutPath);
		}

		public virtual RootPathElem setCutPath(elmevio.odl.intf.types.query.LinkPath cutPath)
		{
			schema.runtime.err.SchemaException.ensure(( cutPath!=null ));
			
			return new RootPathElem(elemType, cutPath);
		}

		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is RootPathElem && eq((RootPathElem)obj);
		}
		
		/// <summary>
		/// Returns false for null and true for the same reference, then checks elemType before
		/// cutPath.
		/// </summary>
		public virtual bool eq(RootPathElem obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqElemType(this, obj) && eqCutPath(this, obj);
		}
		
		private static bool eqElemType(RootPathElem o1, RootPathElem o2) 
		{
			elmevio.odl.intf.types.erschema.EntityRef a1 = o1.getElemType();
			elmevio.odl.intf.types.erschema.EntityRef a2 = o2.getElemType();
			// A null on both sides counts as equal and a null on one side as unequal; otherwise
			// EntityRef.eq decides.
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		private static bool eqCutPath(RootPathElem o1, RootPathElem o2) 
		{
			elmevio.odl.intf.types.query.LinkPath a1 = o1.getCutPath();
			elmevio.odl.intf.types.query.LinkPath a2 = o2.getCutPath();
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
            buf.append("{");
            buf.append("elemType=");
            buf.append(getElemType());
            buf.append(", ");
            buf.append("cutPath=");
            buf.append(getCutPath());
            buf.append("}");
            return buf.ToString();
		}
		
		public  override int GetHashCode() 
		{
			if (this.hash == 0) {
				int hh = TYPE_HASH;
				// Because the two offsets differ, equal hashes in elemType and cutPath cannot
				// cancel each other out in the XOR.
				hh = hh ^ (elemType.GetHashCode() + -1508219719);
				hh = hh ^ (cutPath.GetHashCode() + -1275901385);
				// If the mix lands on zero, TYPE_HASH is cached instead so the value still counts
				// as computed.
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
	} //-- RootPathElem
}
