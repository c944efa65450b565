using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.logic.intf.types
{
	public class CurrentPageNo : ImmObject
	{
		private const int TYPE_HASH = -1356456087;
		
		
		private int hash = 0;
		
		private readonly int page;
		
		/// <summary>
		/// The ref points at the parameter copy inside create or setPage, so no caller variable is
		/// ever changed.
		/// </summary>
		private CurrentPageNo(ref int page)
		{
			this.page = page;
		}
		
		public static CurrentPageNo create(int page)
		{
			// Any int is accepted as a page, including zero and negative values.
			SchemaException.ensure(true);
			return new CurrentPageNo(ref page);
		}
		
//trans <method name="getPage" parent="Ball"/>
		public virtual int getPage()
		{
			return page;
		}
		
//trans <method name="setPage" parent="Ball"/>
		public virtual CurrentPageNo setPage(int page)
		{
			SchemaException.ensure(true);
			return new CurrentPageNo(ref page);
		}
		
//trans <method name="equals" parent="Ball"/>
		///<summary>
		///Indicates whether some other object is "equal to" this one.
		///</summary>
		public override bool Equals(System.Object obj)
		{
			return obj is CurrentPageNo && eq((CurrentPageNo) obj);
		}
		
//trans <method name="eq" parent="EqRelMth"/>
		public virtual bool eq(CurrentPageNo obj)
		{
			return obj != null && (this == obj || eqPage(this, obj));
		}
		
//trans <method name="eqPage" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>page</c> values are "equal".
		///</summary>
		private static bool eqPage(CurrentPageNo o1, CurrentPageNo o2)
		{
			int v1 = o1.getPage();
			int v2 = o2.getPage();
			return v1 == v2;
		}
		
//trans <method name="ToString" parent="All"/>
		///<summary>
		///Returns a String that represents the value of this object.
		///</summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("page=");
			sb.Append(getPage());
			sb.Append("}");
			return sb.ToString();
		}
		
//trans <method name="hashCode" parent="All"/>
		///<summary>
		///Returns a hash code value for the object.
		///</summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				hash = TYPE_HASH;
				hash ^= getPage() + -605765665;
				// Pages 605765665 and -750690422 both hash to TYPE_HASH. The first XORs to
				// TYPE_HASH directly, and the second XORs to 0 and is mapped back.
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
