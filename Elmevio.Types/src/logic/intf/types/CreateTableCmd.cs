using System;
using System.Text;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;

using elmevio.manip.intf.types;
using elmevio.odl.intf.types.erschema;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types
{
	/// <summary>
	/// Immutable command value. Each set method returns a new instance and leaves this one
	/// unchanged, so an instance can be shared freely.
	/// </summary>
	public class CreateTableCmd : ImmObject
	{
		private const int TYPE_HASH = -974870584;
		
		
		/// <summary>
		/// This caches the hash. 0 means it has not been computed yet, so GetHashCode never stores
		/// 0 as a result.
		/// </summary>
		private int hash = 0;
		
		private readonly String userId;
		
		private readonly ERSchema schema;
		
		private readonly int cols;
		
		private readonly int rows;
		
		private readonly NewElemStyle style;
		
		private readonly RSBorderLine border;
		
		private CreateTableCmd(String userId, ERSchema schema, int cols, int rows, NewElemStyle style, RSBorderLine border)
		{
			this.userId = userId;
			this.schema = schema;
			this.cols = cols;
			this.rows = rows;
			this.style = style;
			this.border = border;
		}
		
		public static CreateTableCmd create(String userId, ERSchema schema, int cols, int rows, NewElemStyle style, RSBorderLine border)
		{
			// The first null among userId, schema, style and border throws SchemaException, and
			// nothing is built. cols and rows are not range-checked, so zero or negative sizes are
			// accepted.
			SchemaException.ensure(userId != null);
			SchemaException.ensure(schema != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(style != null);
			SchemaException.ensure(border != null);
			return new CreateTableCmd(userId, schema, cols, rows, style, border);
		}
		
		//trans <method name="getUserId" parent="Ball"/>
		public virtual String getUserId()
		{
			return userId;
		}
		
//trans <method name="getSchema" parent="Ball"/>
		public virtual ERSchema getSchema()
		{
			return this.schema;
		}
		
//trans <method name="getCols" parent="Ball"/>
		public virtual int getCols()
		{
			return cols;
		}
		
//trans <method name="getRows" parent="Ball"/>
		public virtual int getRows()
		{
			return rows;
		}
		
//trans <method name="getStyle" parent="Ball"/>
		public virtual NewElemStyle getStyle()
		{
			return style;
		}
		
//trans <method name="getBorder" parent="Ball"/>
		public virtual RSBorderLine getBorder()
		{
			return border;
		}
		
//trans <method name="setUserId" parent="Ball"/>
		public virtual CreateTableCmd setUserId(String userId)
		{
			SchemaException.ensure(userId != null);
			return new CreateTableCmd(userId, this.schema, cols, rows, style, border);
		}
		
//trans <method name="setSchema" parent="Ball"/>
		public virtual CreateTableCmd setSchema(ERSchema schema)
		{
			SchemaException.ensure(schema != null);
			return new CreateTableCmd(this.userId, schema, cols, rows, style, border);
		}
		
//trans <method name="setCols" parent="Ball"/>
		public virtual CreateTableCmd setCols(int cols)
		{
			SchemaException.ensure(true);
			return new CreateTableCmd(this.userId, this.schema, cols, rows, style, border);
		}
		
//trans <method name="setRows" parent="Ball"/>
		public virtual CreateTableCmd setRows(int rows)
		{
			SchemaException.ensure(true);
			return new CreateTableCmd(this.userId, this.schema, cols, rows, style, border);
		}
		
//trans <method name="setStyle" parent="Ball"/>
		public virtual CreateTableCmd setStyle(NewElemStyle style)
		{
			SchemaException.ensure(style != null);
			return new CreateTableCmd(this.userId, this.schema, this.cols, this.rows, style, this.border);
		}
		
//trans <method name="setBorder" parent="Ball"/>
		public virtual CreateTableCmd setBorder(RSBorderLine border)
		{
			SchemaException.ensure(border != null);
			return new CreateTableCmd(this.userId, this.schema, this.cols, this.rows, this.style, border);
		}
		
//trans <method name="equals" parent="Ball"/>
		///<summary>
		///Indicates whether some other object is "equal to" this one.
		///</summary>
		public override bool Equals(System.Object obj)
		{
			// Null or any object that is not a CreateTableCmd gives false.
			return obj is CreateTableCmd && eq((CreateTableCmd) obj);
		}
		
//trans <method name="eq" parent="EqRelMth"/>
		public virtual bool eq(CreateTableCmd obj)
		{
			// Reference identity returns early. Otherwise the fields are compared in order, and
			// the first mismatch ends the chain.
			return obj != null && (this == obj || eqUserId(this, obj) && eqSchema(this, obj) && eqCols(this, obj) && eqRows(this, obj) && eqStyle(this, obj) && eqBorder(this, obj));
		}
		
//trans <method name="eqUserId" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>userId</c> values are "equal".
		///</summary>
		private static bool eqUserId(CreateTableCmd o1, CreateTableCmd o2)
		{
			String v1 = o1.getUserId();
			String v2 = o2.getUserId();
			return v1 == null?v2 == null:v2 != null && String.Equals(v1, v2);
		}
		
//trans <method name="eqSchema" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>schema</c> values are "equal".
		///</summary>
		private static bool eqSchema(CreateTableCmd o1, CreateTableCmd o2)
		{
			ERSchema v1 = o1.getSchema();
			ERSchema v2 = o2.getSchema();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqCols" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>cols</c> values are "equal".
		///</summary>
		private static bool eqCols(CreateTableCmd o1, CreateTableCmd o2)
		{
			int v1 = o1.getCols();
			int v2 = o2.getCols();
			return v1 == v2;
		}
		
//trans <method name="eqRows" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>rows</c> values are "equal".
		///</summary>
		private static bool eqRows(CreateTableCmd o1, CreateTableCmd o2)
		{
			int v1 = o1.getRows();
			int v2 = o2.getRows();
			return v1 == v2;
		}
		
		private static bool eqStyle(CreateTableCmd o1, CreateTableCmd o2)
		{
			NewElemStyle v1 = o1.getStyle();
			NewElemStyle v2 = o2.getStyle();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="eqBorder" parent="EqRelMth"/>
		///<summary>
		///Tests if two <c>border</c> values are "equal".
		///</summary>
		private static bool eqBorder(CreateTableCmd o1, CreateTableCmd o2)
		{
			RSBorderLine v1 = o1.getBorder();
			RSBorderLine v2 = o2.getBorder();
			return v1 == null?v2 == null:v2 != null && v1.eq(v2);
		}
		
//trans <method name="ToString" parent="All"/>
		///<summary>
		///Returns a String that represents the value of this object.
		///</summary>
		public override String ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			sb.Append("userId=");
			sb.Append(getUserId());
			sb.Append(", ");
			sb.Append("schema=");
			sb.Append(getSchema());
			sb.Append(", ");
			sb.Append("cols=");
			sb.Append(getCols());
			sb.Append(", ");
			sb.Append("rows=");
			sb.Append(getRows());
			sb.Append(", ");
			sb.Append("style=");
			sb.Append(getStyle());
			sb.Append(", ");
			sb.Append("border=");
			sb.Append(getBorder());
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
				// This uses the vjslib string hash rather than String.GetHashCode, so the userId
				// part follows J# string hashing.
				hash ^= (getUserId() != null)?(com.ms.vjsharp.lang.StringImpl.hashCode(getUserId()) + 2134472598):2134472598;
				// There is no null check here, because create and every setter refuse a null
				// schema, style or border.
				hash ^= getSchema().GetHashCode() + 2062515953;
				// Each field gets its own offset before the XOR, so equal cols and rows do not
				// cancel. With both at 3, (3 + -606139325) ^ (3 + -605692119) is nonzero because
				// the two sums differ.
				hash ^= getCols() + -606139325;
				hash ^= getRows() + -605692119;
				hash ^= getStyle().GetHashCode() + -1595512223;
				hash ^= getBorder().GetHashCode() + 1587199356;
				// A result of exactly 0 would look uncomputed and be recalculated on every call,
				// so it is mapped to TYPE_HASH.
				hash = (hash != 0?hash:TYPE_HASH);
			}
			return hash;
		}

		/// <summary>
		/// This hides object.MemberwiseClone with a public shallow copy. The copy shares the field
		/// references and the cached hash.
		/// </summary>
		public virtual new object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
