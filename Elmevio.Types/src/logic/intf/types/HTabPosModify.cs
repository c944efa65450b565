/*
 * Immutable pair of optional changes, an RSHTabPosArray of positions to add and an
 * HTabPosToRemove, where either part may be null. Instances come only from create, and each set
 * method returns a new instance with one part replaced while the receiver keeps its values.
 * Equality compares both parts, with null matching only null. The hash is built from the same two
 * parts, computed once and cached in a field.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using schema.runtime.datatypes;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class HTabPosModify:ImmObject
	{
		private const System.Int32 TYPE_HASH = 923486337;


		/// <summary>
		/// Cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
		/// </summary>
		private int hash;
		
		private readonly RSHTabPosArray posToAdd;
		
		private readonly HTabPosToRemove posToRemove;
		
		private HTabPosModify(RSHTabPosArray posToAdd, HTabPosToRemove posToRemove)
		{
			this.hash = 0;
			this.posToAdd = posToAdd;
			this.posToRemove = posToRemove;
		}
		
		/// <summary>Opakualics konstruktor.</summary>
		public static HTabPosModify create(RSHTabPosArray posToAddOrNull, HTabPosToRemove posToRemoveOrNull)
		{
			HTabPosModify result = new HTabPosModify(posToAddOrNull, posToRemoveOrNull);
			return result;
		}
		
		public virtual RSHTabPosArray tryGetPosToAdd()
		{
			RSHTabPosArray result = posToAdd;
			return result;
		}
		
		public virtual HTabPosToRemove tryGetPosToRemove()
		{
			HTabPosToRemove result = posToRemove;
			return result;
		}
		
		/// <summary>
		/// Returns a new instance with the given add part and this instance's remove part; passing
		/// null leaves the copy without an add part.
		/// </summary>
		public virtual HTabPosModify setPosToAdd(RSHTabPosArray posToAddOrNull)
		{
			HTabPosModify result = new HTabPosModify(posToAddOrNull, posToRemove);
			return result;
		}
		
		public virtual HTabPosModify setPosToRemove(HTabPosToRemove posToRemoveOrNull)
		{
			HTabPosModify result = new HTabPosModify(posToAdd, posToRemoveOrNull);
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is HTabPosModify && this.eq((HTabPosModify) obj);
			return result;
		}
		
		public virtual bool eq(HTabPosModify obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
				result = eqPosToAdd(this, obj) && eqPosToRemove(this, obj);
			
			return result;
		}
		
		private static bool eqPosToAdd(HTabPosModify o1, HTabPosModify o2)
		{
			RSHTabPosArray p1 = o1.tryGetPosToAdd();
			RSHTabPosArray p2 = o2.tryGetPosToAdd();
			// Two nulls are equal, a null and a non-null are not, and otherwise the
			// RSHTabPosArray's own eq decides.
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		private static bool eqPosToRemove(HTabPosModify o1, HTabPosModify o2)
		{
			HTabPosToRemove p1 = o1.tryGetPosToRemove();
			HTabPosToRemove p2 = o2.tryGetPosToRemove();
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder _str = new System.Text.StringBuilder();
			
			_str.Append("{");
			_str.Append("posToAdd=");
			// A missing part prints as the text null, so create(null, HTabPosToRemove.createAll())
			// prints {posToAdd=null, posToRemove=all}.
			_str.Append((System.Object) tryGetPosToAdd() ?? "null");
			_str.Append(", ");
			_str.Append("posToRemove=");
			_str.Append((System.Object) tryGetPosToRemove() ?? "null");
			_str.Append("}");
			System.String result = _str.ToString();
			
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = HTabPosModify.TYPE_HASH;
				
				// Each part mixes in its hash plus a fixed offset, or the offset alone when the
				// part is null, so a null part still changes h.
				h ^= (this.posToAdd != null?this.posToAdd.GetHashCode() + - 771161214:- 771161214);
				h ^= (this.posToRemove != null?this.posToRemove.GetHashCode() + 604337667:604337667);
				// A computed 0 is replaced by TYPE_HASH so that the stored value is never taken as
				// missing and recomputed on every call.
				this.hash = (h != 0?h:HTabPosModify.TYPE_HASH);
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// The result of ObjectImpl.clone is discarded. The returned copy comes from
			// base.MemberwiseClone, which is shallow and also carries over the cached hash.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	/*namespace end*/
}
