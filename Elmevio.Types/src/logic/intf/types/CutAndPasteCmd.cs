using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.logic.intf.types
{
	/// <summary>
	/// Immutable paste command. All five fields are non-null once built through create or a setter,
	/// and the set methods return new instances.
	/// </summary>
	public class CutAndPasteCmd : ImmObject
	{
		private const int TYPE_HASH = -1741592292;
		
		
		/// <summary>
		/// 0 marks the hash as not yet computed. See the fallback at the end of GetHashCode.
		/// </summary>
		private int hash = 0;
		
		private readonly String userId;
		
		private readonly RSPlace place;
		
		private readonly ERSchema eRSchema;
		
		private readonly SelectedRemapperArray remappers;
		
		private readonly NewElemStyle style;
		
		private CutAndPasteCmd(String userId, RSPlace place, ERSchema eRSchema, SelectedRemapperArray remappers, NewElemStyle style)
		{
			this.userId = userId;
			this.place = place;
			this.eRSchema = eRSchema;
			this.remappers = remappers;
			this.style = style;
		}
		
////trans <method parent="Ball" name="create"/>
		public static CutAndPasteCmd create(String userId, RSPlace place, ERSchema eRSchema, SelectedRemapperArray remappers, NewElemStyle style)
		{
			// Arguments are checked in order. The first null throws SchemaException, and no
			// instance is built.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(place != null);
			SchemaException.ensure(eRSchema != null);
			SchemaException.ensure(remappers != null);
			SchemaException.ensure(style != null);
			return new CutAndPasteCmd(userId, place, eRSchema, remappers, style);
		}

		//trans <method name="getUserId" parent="Ball"/>
		public virtual String getUserId()
		{
			return userId;
		}
		
//trans <method name="getPlace" parent="Ball"/>
		public virtual RSPlace getPlace()
		{
			return place;
		}
		
//trans <method name="getERSchema" parent="Ball"/>
		public virtual ERSchema getERSchema()
		{
			return this.eRSchema;
		}
		
//trans <method name="getRemappers" parent="Ball"/>
		public virtual SelectedRemapperArray getRemappers()
		{
			return remappers;
		}
		
//trans <method name="getStyle" parent="Ball"/>
		public virtual NewElemStyle getStyle()
		{
			return style;
		}
		
		////trans <method parent="Ball" name="setUserId"/>
		public virtual CutAndPasteCmd setUserId(String userId)
		{
			SchemaException.ensure(userId != null);
			return new CutAndPasteCmd(userId, place, this.eRSchema, remappers, style);
		}
		
		////trans <method parent="Ball" name="setPlace"/>
		public virtual CutAndPasteCmd setPlace(RSPlace place)
		{
			SchemaException.ensure(place != null);
			return new CutAndPasteCmd(this.userId, place, this.eRSchema, remappers, style);
		}
		
		////trans <method parent="Ball" name="setERSchema"/>
		public virtual CutAndPasteCmd setERSchema(ERSchema eRSchema)
		{
			SchemaException.ensure(eRSchema != null);
			return new CutAndPasteCmd(this.userId, this.place, eRSchema, remappers, style);
		}

		////trans <method parent="Ball" name="setRemappers"/>
		public virtual CutAndPasteCmd setRemappers(SelectedRemapperArray remappers)
		{
			SchemaException.ensure(remappers != null);
			return new CutAndPasteCmd(this.userId, this.place, this.eRSchema, remappers, style);
		}
		
		////trans <method parent="Ball" name="setStyle"/>
		public virtual CutAndPasteCmd setStyle(NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new CutAndPasteCmd(this.userId, this.place, this.eRSchema, this.remappers, style);
		}
		
//trans <method name="equals" parent="Ball"/>
		///<summary>
		///Indicates whether some other object is "equal to" this one.
		///</summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CutAndPasteCmd && eq((CutAndPasteCmd) obj);
		}
		
//trans <method name="eq" parent="EqRelMth"/>
		public virtual bool eq(CutAndPasteCmd obj)
		{
			// Equality uses each field's eq, while GetHashCode uses each field's GetHashCode.
			// Equal commands get equal hashes only if RSPlace, ERSchema, SelectedRemapperArray and
			// NewElemStyle keep those two in agreement.
			return obj != null && (this == obj || eqUserId(this, obj) && eqPlace(this, obj) && eqERSchema(this, obj) && eqRemappers(this, obj) && eqStyle(this, obj));
		}
		
//trans <method name="eqUserId" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>userId</c> values are "equal".
		///</summary>
		private static bool eqUserId(CutAndPasteCmd o1, CutAndPasteCmd o2)
		{
			String v1 = o1.getUserId();
			String v2 = o2.getUserId();
			return v1 == null?v2 == null:v2 != null && String.Equals(v1, v2);
		}
		
//trans <method name="eqPlace" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>place</c> values are "equal".
		///</summary>
		private static bool eqPlace(CutAndPasteCmd o1, CutAndPasteCmd o2)
		{
			RSPlace v1 = o1.getPlace();
			RSPlace v2 = o2.getPlace();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqERSchema" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>eRSchema</c> values are "equal".
		///</summary>
		private static bool eqERSchema(CutAndPasteCmd o1, CutAndPasteCmd o2)
		{
			ERSchema v1 = o1.getERSchema();
			ERSchema v2 = o2.getERSchema();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqRemappers" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>remappers</c> values are "equal".
		///</summary>
		private static bool eqRemappers(CutAndPasteCmd o1, CutAndPasteCmd o2)
		{
			SelectedRemapperArray v1 = o1.getRemappers();
			SelectedRemapperArray v2 = o2.getRemappers();
			// Remapper equality is whatever SelectedRemapperArray.eq decides. This class does not
			// compare the elements itself.
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqStyle" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>style</c> values are "equal".
		///</summary>
		private static bool eqStyle(CutAndPasteCmd o1, CutAndPasteCmd o2)
		{
			NewElemStyle v1 = o1.getStyle();
			NewElemStyle v2 = o2.getStyle();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="ToString" parent="All"/>
		///<summary>
		///Returns a String that represents the value of this object.
		///</summary>
		public override String ToString()
		{
			// Every field is non-null through create and the setters, so each "name=" is followed
			// by that field's ToString text.
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("userId=");
			sb.Append(getUserId());
			sb.Append(", ");
			sb.Append("place=");
			sb.Append(getPlace());
			sb.Append(", ");
			sb.Append("eRSchema=");
			sb.Append(getERSchema());
			sb.Append(", ");
			sb.Append("remappers=");
			sb.Append(getRemappers());
			sb.Append(", ");
			sb.Append("style=");
			sb.Append(getStyle());
			sb.Append("}");
			return sb.ToString();
		}
		
//trans <method name="hashCode" parent="All"/>
		///<summary>
		///Returns a hash code value for the object.
		///</summary>
		public override int GetHashCode()
		{
			// Caching holds because the fields are readonly. However, a change inside a referenced
			// object, such as remappers, after the first call would leave the cached value stale.
			if (hash == 0)
			{
				hash = TYPE_HASH;
				// The userId offset is the same as in the other command types. Only TYPE_HASH
				// differs, so equal userIds start from a different seed in each type.
				hash ^= (getUserId() != null)?(com.ms.vjsharp.lang.StringImpl.hashCode(getUserId()) + 2134472598):2134472598;
				hash ^= getPlace().GetHashCode() + -1598544457;
				hash ^= getERSchema().GetHashCode() + 662504926;
				hash ^= getRemappers().GetHashCode() + 1640079727;
				// The style offset matches CreateTableCmd's, so the same style adds the same term
				// to both hashes.
				hash ^= getStyle().GetHashCode() + -1595512223;
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// Shallow copy. The fields and the cached hash are shared with the original.
		/// </summary>
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
