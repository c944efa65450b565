/*
 * Holds a required next LinkPath and an optional boxed Integer stack position that is null when
 * absent. create and setNextPath reject a null path, while setNextStackPos accepts null. Equality
 * and hashing both treat a missing position as a distinct value. Apart from the lazily cached
 * hash, nothing changes after construction.
 */
using System;
using com.ms.vjsharp.cor;

namespace elmevio.manip.impl.types
{   
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RootSearchRes : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -572602634;
		
		/// <summary>
		/// Cached hash, where zero means not yet computed.
		/// </summary>
		private int hash;
		
		private readonly elmevio.odl.intf.types.query.LinkPath nextPath;
		/// <summary>
		/// Null means no stack position; it is read through tryGetNextStackPos, whose name flags
		/// the possible null.
		/// </summary>
		private readonly /*JAVA:Integer*/java.lang.Integer nextStackPos;
		
		private RootSearchRes(elmevio.odl.intf.types.query.LinkPath nextPath, /*JAVA:Integer*/java.lang.Integer nextStackPos)
		{
			hash = 0;
			this.nextPath = nextPath;
			this.nextStackPos = nextStackPos;
		}

		/// <summary>
		/// Only the path is checked; a null nextStackPosOrNull is stored as given.
		/// </summary>
		public static RootSearchRes create(elmevio.odl.intf.types.query.LinkPath nextPath, /*JAVA:Integer*/java.lang.Integer nextStackPosOrNull)
		{
			schema.runtime.err.SchemaException.ensure(( nextPath!=null ));
			
			return new RootSearchRes(nextPath, nextStackPosOrNull);
		}

		public virtual elmevio.odl.intf.types.query.LinkPath getNextPath()
		{
			return nextPath;
		}

		/// <summary>
		/// May return null, so callers must test before unboxing.
		/// </summary>
		public virtual /*JAVA:Integer*/java.lang.Integer tryGetNextStackPos()
		{
			return nextStackPos;
		}

		public virtual RootSearchRes setNextPath(elmevio.odl.intf.types.query.LinkPath nextPath)
		{
			schema.runtime.err.SchemaException.ensure(( nextPath!=null ));
			
			return new RootSearchRes(nextPath, nextStackPos);
		}

		/// <summary>
		/// No check here, so passing null clears the position in the returned copy.
		/// </summary>
		public virtual RootSearchRes setNextStackPos(/*JAVA:Integer*/java.lang.Integer nextStackPosOrNull)
		{
			return new RootSearchRes(nextPath, nextStackPosOrNull);
		}

		public  override bool Equals(/*JAVA:Object*/Object obj) 
		{
			return obj is RootSearchRes && eq((RootSearchRes)obj);
		}
		
		public virtual bool eq(RootSearchRes obj) 
		{
			if (obj == null) return false;
			if (this == obj) return true;
			return eqNextPath(this, obj) && eqNextStackPos(this, obj);
		}
		
		private static bool eqNextPath(RootSearchRes o1, RootSearchRes o2) 
		{
			elmevio.odl.intf.types.query.LinkPath a1 = o1.getNextPath();
			elmevio.odl.intf.types.query.LinkPath a2 = o2.getNextPath();
			return a1 == null ? a2 == null : a2 != null && a1.eq(a2);
		}
		
		private static bool eqNextStackPos(RootSearchRes o1, RootSearchRes o2) 
		{
			/*JAVA:Integer*/java.lang.Integer a1 = o1.tryGetNextStackPos();
			/*JAVA:Integer*/java.lang.Integer a2 = o2.tryGetNextStackPos();
			// Integer.Equals compares values, so two separately boxed 3s count as equal.
			return a1 == null ? a2 == null : a2 != null && a1.Equals(a2);
		}
		
		public  override /*JAVA:String*/String ToString() 
		{
			java.lang.StringBuffer buf = new /*JAVA:StringBuffer*/java.lang.StringBuffer();
            buf.append("{");
            buf.append("nextPath=");
            buf.append(getNextPath());
            buf.append(", ");
            buf.append("nextStackPos=");
            buf.append(tryGetNextStackPos());
            buf.append("}");
            return buf.ToString();
		}
		
		public  override int GetHashCode() 
		{
			if (this.hash == 0) {
				int hh = TYPE_HASH;
				hh = hh ^ (nextPath.GetHashCode() + -75110648);
				// A null position contributes the bare constant, and a present one contributes its
				// hash plus that constant. A position whose hash is zero therefore mixes in the
				// same value as null, but eq still tells the two apart.
				hh = hh ^ (nextStackPos != null ? nextStackPos.GetHashCode() + 1826907151 : 1826907151);
				// A zero mix is replaced by TYPE_HASH so the cache sentinel stays unambiguous.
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
	} //-- RootSearchRes
}
