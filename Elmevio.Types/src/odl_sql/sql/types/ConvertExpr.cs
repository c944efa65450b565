/*
 * An immutable description of a conversion: a SqlExpr to convert, a target data type string, and
 * an extra parameter string. All three are required to be non-null by create and by each setter,
 * and every setter returns a new instance that copies the other two fields. Equality compares the
 * expression with SqlExpr.eq and the two strings by value. The hash mixes all three fields with a
 * separate constant for each one and is cached after the first call.
 */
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
		/// Seed for the hash, and also the value stored when the mixed hash would be 0.
		/// </summary>
		private const int TYPE_HASH = 583459368;
		/// <summary>
		/// Cache for GetHashCode; 0 means it has not been computed yet.
		/// </summary>
		private int hash;
		private readonly SqlExpr expr;
		private readonly string dataType;
		/// <summary>
		/// Holds a single string. The constructor path requires it to be non-null, so callers have
		/// to supply some value.
		/// </summary>
		private readonly string extraParam;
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
			ConvertExpr result;
			// All three checks run before construction, so no instance ever has a null field.
			SchemaException.ensure(expr != null);
			SchemaException.ensure(dataType != null);
			SchemaException.ensure(extraParam != null);
			result = new ConvertExpr(expr, dataType, extraParam);
			return result;
		}
		/// <summary>                                                       
		/// get: expr
		/// </summary>
		public virtual SqlExpr getExpr()
		{
			SqlExpr result;
			result = expr;
			return result;
		}
		/// <summary>                                                       
		/// get: dataType
		/// </summary>
		public virtual string getDataType()
		{
			string result;
			result = dataType;
			return result;
		}
		/// <summary>                                                       
		/// get: extraParam
		/// </summary>
		public virtual string getExtraParam()
		{
			string result;
			result = extraParam;
			return result;
		}
		/// <summary>                                                       
		/// set: expr
		/// </summary>
		public virtual ConvertExpr setExpr(SqlExpr expr)
		{
			ConvertExpr result;
			SchemaException.ensure(expr != null);
			// Here expr is the parameter, which hides the field, so only the expression changes
			// and dataType and extraParam are copied.
			result = new ConvertExpr(expr, dataType, extraParam);
			return result;
		}
		/// <summary>                                                       
		/// set: dataType
		/// </summary>
		public virtual ConvertExpr setDataType(string dataType)
		{
			ConvertExpr result;
			SchemaException.ensure(dataType != null);
			// Here dataType is the parameter, which hides the field; expr and extraParam are
			// copied from this instance.
			result = new ConvertExpr(expr, dataType, extraParam);
			return result;
		}
		/// <summary>                                                       
		/// set: extraParam
		/// </summary>
		public virtual ConvertExpr setExtraParam(string extraParam)
		{
			ConvertExpr result;
			SchemaException.ensure(extraParam != null);
			// Here extraParam is the parameter, which hides the field; the other two fields are
			// copied.
			result = new ConvertExpr(expr, dataType, extraParam);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result;
			result = ((obj is ConvertExpr) && eq((ConvertExpr)obj));
			return result;
		}
		/// <summary>                                                       
		/// Tests deep value equality with given object.<br/>
		/// derived from: empty_record
		/// </summary>
		public virtual bool eq(ConvertExpr obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else if ((this) == (obj))
			{
				result = true;
			}
			else 
				result = eqExpr(this, obj) && eqDataType(this, obj) && eqExtraParam(this, obj);
		
		
		
		
			return result;
		}
		private static bool eqExpr(ConvertExpr o1, ConvertExpr o2)
		{
			bool result;
			SqlExpr f1 = o1.getExpr();
			SqlExpr f2 = o2.getExpr();
			// Delegates to SqlExpr.eq. The null branch cannot be reached for instances built
			// through create, because expr is always non-null.
			result = (f1 == null ? f2 == null : f1.eq(f2));
			return result;
		}
		private static bool eqDataType(ConvertExpr o1, ConvertExpr o2)
		{
			bool result;
			string f1 = o1.getDataType();
			string f2 = o2.getDataType();
			// Null-safe string comparison, kept for symmetry although both strings are always
			// non-null.
			result = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return result;
		}
		private static bool eqExtraParam(ConvertExpr o1, ConvertExpr o2)
		{
			bool result;
			string f1 = o1.getExtraParam();
			string f2 = o2.getExtraParam();
			result = (f1 == null ? f2 == null : f2 != null && StringImpl.equals(f1, f2));
			return result;
		}
		public override string ToString()
		{
			string result;
			java.lang.StringBuffer buf = new java.lang.StringBuffer();
			buf.append("{");
			buf.append("expr=");
			buf.append((object)getExpr());
			buf.append(", ");
			buf.append("dataType=");
			buf.append(getDataType());
			buf.append(", ");
			buf.append("extraParam=");
			buf.append(getExtraParam());
			buf.append("}");
			result = buf.ToString();
			return result;
		}
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
		
			
			
			
				// Each field's hash gets its own offset before the XOR. The offset for expr is the
				// same constant that ColumnAliasItem uses for its expr field.
				int h1 = TYPE_HASH;
				h1 ^= expr.GetHashCode() + -606070971;
				h1 ^= StringImpl.hashCode(dataType) + 289686356;
				h1 ^= StringImpl.hashCode(extraParam) + -1361002579;
				// A result of 0 becomes TYPE_HASH, so the cache test above never recomputes a hash
				// that is already known.
				hash = (h1 == 0 ? TYPE_HASH : h1);
			}
		
		
		
		
			result = hash;
			return result;
		}
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
	}
}
