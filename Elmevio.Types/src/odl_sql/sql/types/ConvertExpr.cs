using com.ms.vjsharp.lang;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
namespace elmevio.odl_sql.sql.types
{
	/// <summary>
	/// Type safe convert expression<br/>
	/// dataType - type to convert the expr to
	/// extraParams - may contain named parameters (for ora: FORMAT, NLSPARAMS)
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ConvertExpr : ImmObject
	{
		/// <summary>
		/// This is mixed into every hash and also replaces a combined hash of zero.
		/// </summary>
		private const int TYPE_HASH = 583459368;
		/// <summary>
		/// Cached hash code. Zero means not yet computed.
		/// </summary>
		private int hash;
		private readonly SqlExpr expr;
		private readonly string dataType;
		private readonly string extraParam;
		/// <summary>
		/// There are no checks here. create and the setters guarantee that all three fields are
		/// non-null.
		/// </summary>
		private ConvertExpr(SqlExpr expr, string dataType, string extraParam)
		{
			hash = 0;
			this.expr = expr;
			this.dataType = dataType;
			this.extraParam = extraParam;
		}
		/// <summary>                                                       
		/// create new instance
		/// </summary>
		public static ConvertExpr create(SqlExpr expr, string dataType, string extraParam)
		{
			ConvertExpr RETURN;
			SchemaException.ensure(expr != null);
			SchemaException.ensure(dataType != null);
			// extraParam is required just like the other fields, so callers must pass a value even
			// when there are no extra parameters.
			SchemaException.ensure(extraParam != null);
			RETURN = new ConvertExpr(expr, dataType, extraParam);
			return RETURN;
		}
		/// <summary>                                                       
		/// get: expr
		/// </summary>
		public virtual SqlExpr getExpr()
		{
			SqlExpr RETURN;
			RETURN = expr;
			return RETURN;
		}
		/// <summary>                                                       
		/// get: dataType
		/// </summary>
		public virtual string getDataType()
		{
			string RETURN;
			RETURN = dataType;
			return RETURN;
		}
		/// <summary>                                                       
		/// get: extraParam
		/// </summary>
		public virtual string getExtraParam()
		{
			string RETURN;
			RETURN = extraParam;
			return RETURN;
		}
		/// <summary>                                                       
		/// set: expr
		/// </summary>
		public virtual ConvertExpr setExpr(SqlExpr expr)
		{
			ConvertExpr RETURN;
			SchemaException.ensure(expr != null);
			// This returns a new instance with a fresh hash cache. The receiver is unchanged.
			RETURN = new ConvertExpr(expr, dataType, extraParam);
			return RETURN;
		}
		/// <summary>                                                       
		/// set: dataType
		/// </summary>
		public virtual ConvertExpr setDataType(string dataType)
		{
			ConvertExpr RETURN;
			SchemaException.ensure(dataType != null);
			RETURN = new ConvertExpr(expr, dataType, extraParam);
			return RETURN;
		}
		/// <summary>                                                       
		/// set: extraParam
		/// </summary>
		public virtual ConvertExpr setExtraParam(string extraParam)
		{
			ConvertExpr RETURN;
			SchemaException.ensure(extraParam != null);
			RETURN = new ConvertExpr(expr, dataType, extraParam);
			return RETURN;
		}
		public override bool Equals(object obj)
		{
			bool RETURN;
			RETURN = ((obj is ConvertExpr) && eq((ConvertExpr)obj));
			return RETURN;
		}
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_record
		/// </summary>
		public virtual bool eq(ConvertExpr obj)
		{
			bool RETURN;
			if (obj == null)
			{
				RETURN = false;
			}
			else if ((this) == (obj))
			{
				RETURN = true;
			}
			else 
				RETURN = eqExpr(this, obj) && eqDataType(this, obj) && eqExtraParam(this, obj);
		
		
		
		
			return RETURN;
		}
		private static bool eqExpr(ConvertExpr o1, ConvertExpr o2)
		{
			bool RETURN;
			SqlExpr f1 = o1.getExpr();
			SqlExpr f2 = o2.getExpr();
			// expr is never null in a constructed instance, so equality here is SqlExpr.eq.
			RETURN = (f1 == null ? f2 == null : f1.eq(f2));
			return RETURN;
		}
		private static bool eqDataType(ConvertExpr o1, ConvertExpr o2)
		{
			bool RETURN;
			string f1 = o1.getDataType();
			string f2 = o2.getDataType();
			RETURN = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return RETURN;
		}
		private static bool eqExtraParam(ConvertExpr o1, ConvertExpr o2)
		{
			bool RETURN;
			string f1 = o1.getExtraParam();
			string f2 = o2.getExtraParam();
			RETURN = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return RETURN;
		}
		public override string ToString()
		{
			string RETURN;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("expr=");
			// The cast selects append(Object), so the expression's own ToString is used.
			buf.append((object)getExpr());
			buf.append(", ");
			buf.append("dataType=");
			buf.append(getDataType());
			buf.append(", ");
			buf.append("extraParam=");
			buf.append(getExtraParam());
			buf.append("}");
			RETURN = buf.ToString();
			return RETURN;
		}
		public override int GetHashCode()
		{
			int RETURN;
			if (hash == 0)
			{
		
			
			
			
				int h1 = TYPE_HASH;
				// Each field is offset by its own constant before the XOR. No null checks are
				// needed because all three fields are always non-null.
				h1 ^= expr.GetHashCode() + -606070971;
				h1 ^= StringImpl.hashCode(dataType) + 289686356;
				h1 ^= StringImpl.hashCode(extraParam) + -1361002579;
				// Zero is reserved for "not computed", so a combined zero is replaced by
				// TYPE_HASH.
				hash = (h1 == 0 ? TYPE_HASH : h1);
			}
		
		
		
		
			RETURN = hash;
			return RETURN;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object RETURN = base.MemberwiseClone();
			return RETURN;
		}
	}
}
