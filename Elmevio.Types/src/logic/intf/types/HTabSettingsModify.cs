/*
 * Immutable pair of optional settings changes, a default size as a Length and a nested
 * HTabPosModify, where either may be null to leave it out. create builds an instance, and each set
 * method returns a new instance with one part replaced, leaving the receiver unchanged. Equality
 * delegates to Length.eq and HTabPosModify.eq, with null matching only null. GetHashCode combines
 * the two parts' hashes into a cached value, so the nested HTabPosModify's own cached hash feeds
 * into this one.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.reportschema.@base;
using schema.runtime.datatypes;
namespace elmevio.logic.intf.types
{
	/*namespace begin*/
	
	public class HTabSettingsModify:ImmObject
	{
		private const System.Int32 TYPE_HASH = - 402704822;


		/// <summary>
		/// Cached hash; 0 marks it as not yet computed.
		/// </summary>
		private int hash;
		
		private readonly Length defHTabSize;
		
		private readonly HTabPosModify hTabPos;
		
		private HTabSettingsModify(Length defHTabSize, HTabPosModify hTabPos)
		{
			this.hash = 0;
			this.defHTabSize = defHTabSize;
			this.hTabPos = hTabPos;
		}
		
		/// <summary>Opakualics konstruktor.</summary>
		public static HTabSettingsModify create(Length defHTabSizeOrNull, HTabPosModify hTabPosOrNull)
		{
			HTabSettingsModify result = new HTabSettingsModify(defHTabSizeOrNull, hTabPosOrNull);
			return result;
		}
		
		public virtual Length tryGetDefHTabSize()
		{
			Length result = defHTabSize;
			return result;
		}
		
		public virtual HTabPosModify tryGetHTabPos()
		{
			HTabPosModify result = hTabPos;
			return result;
		}
		
		public virtual HTabSettingsModify setDefHTabSize(Length defHTabSizeOrNull)
		{
			HTabSettingsModify result = new HTabSettingsModify(defHTabSizeOrNull, hTabPos);
			return result;
		}
		
		/// <summary>
		/// The returned instance keeps this instance's defHTabSize; passing null yields a copy
		/// without a position change.
		/// </summary>
		public virtual HTabSettingsModify setHTabPos(HTabPosModify hTabPosOrNull)
		{
			HTabSettingsModify result = new HTabSettingsModify(defHTabSize, hTabPosOrNull);
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is HTabSettingsModify && this.eq((HTabSettingsModify) obj);
			return result;
		}
		
		public virtual bool eq(HTabSettingsModify obj)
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
				result = eqDefHTabSize(this, obj) && eqHTabPos(this, obj);
			
			return result;
		}
		
		private static bool eqDefHTabSize(HTabSettingsModify o1, HTabSettingsModify o2)
		{
			Length p1 = o1.tryGetDefHTabSize();
			Length p2 = o2.tryGetDefHTabSize();
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		private static bool eqHTabPos(HTabSettingsModify o1, HTabSettingsModify o2)
		{
			HTabPosModify p1 = o1.tryGetHTabPos();
			HTabPosModify p2 = o2.tryGetHTabPos();
			// Delegates to HTabPosModify.eq, which compares its add and remove parts in turn, so
			// equality here is structural down to those parts.
			bool result = p1 == null?p2 == null:p1.eq(p2);
			
			return result;
		}
		
		public  override System.String ToString()
		{
			System.Text.StringBuilder _str = new System.Text.StringBuilder();
			
			_str.Append("{");
			_str.Append("defHTabSize=");
			// A null part is written as the text null, so both keys always appear in the output.
			_str.Append((System.Object) tryGetDefHTabSize() ?? "null");
			_str.Append(", ");
			_str.Append("hTabPos=");
			_str.Append((System.Object) tryGetHTabPos() ?? "null");
			_str.Append("}");
			System.String result = _str.ToString();
			
			return result;
		}
		
		public  override int GetHashCode()
		{
			if (this.hash == 0)
			{
				int h = HTabSettingsModify.TYPE_HASH;
				
				// A null size contributes only the offset, so create(null, x) and create(s, x)
				// feed different values into h.
				h ^= (this.defHTabSize != null?this.defHTabSize.GetHashCode() + - 1115607165:- 1115607165);
				h ^= (this.hTabPos != null?this.hTabPos.GetHashCode() + - 2095139401:- 2095139401);
				// Keeps the cached value nonzero by falling back to TYPE_HASH.
				this.hash = (h != 0?h:HTabSettingsModify.TYPE_HASH);
			}
			
			return this.hash;
		}
		
		public virtual System.Object MemberwiseClone()
		{
			// Returns a shallow copy from base.MemberwiseClone, cached hash included; the value
			// from ObjectImpl.clone is not used.
			ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	/*namespace end*/
}
