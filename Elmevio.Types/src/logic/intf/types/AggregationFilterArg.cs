using System;
using System.Windows.Forms;
namespace elmevio.logic.intf.types{
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	/// <summary>
	/// Immutable pair of an entity filter and the value reference it applies to; both are required
	/// non-null.
	/// </summary>
	public class AggregationFilterArg:ImmObject{
		private const int TYPE_HASH=(1370894108);
		private int hash=0;
		private readonly ForExprFilterExpr forEntity;
		private readonly ValueRefExpr expr;
		private AggregationFilterArg(ForExprFilterExpr forEntity,ValueRefExpr expr){
			this.forEntity=forEntity;
			this.expr=expr;
		}//fim da AggregationFilterArg
		public static AggregationFilterArg create(ForExprFilterExpr forEntity,ValueRefExpr expr){
			schema.runtime.err.SchemaException.ensure(forEntity!=(null));
			schema.runtime.err.SchemaException.ensure(expr!=(null));
			return new AggregationFilterArg(forEntity,expr);
		}//fim da create
		public virtual ForExprFilterExpr getForEntity(){
			return forEntity;
		}//fim da getForEntity
		public virtual ValueRefExpr getExpr(){
			return expr;
		}//fim da getExpr
		/// <summary>
		/// Returns a copy; this instance keeps its old forEntity.
		/// </summary>
		public virtual AggregationFilterArg setForEntity(ForExprFilterExpr forEntity){
			schema.runtime.err.SchemaException.ensure(forEntity!=(null));
			return new AggregationFilterArg(forEntity,expr);
		}//fim da setForEntity
		public virtual AggregationFilterArg setExpr(ValueRefExpr expr){
			schema.runtime.err.SchemaException.ensure(expr!=(null));
			return new AggregationFilterArg(forEntity,expr);
		}//fim da setExpr
		public override bool Equals(Object obj){
			return ((obj is AggregationFilterArg) && eq((AggregationFilterArg)obj));
		}//fim da Equals
		public virtual bool eq(AggregationFilterArg obj){
			if(obj==null){
				return false;
			}//fim de if
			if(this==obj){
				return true;
			}//fim de if
			// Equality is structural through each field's eq, not reference identity.
			return (eqForEntity(this,obj) && eqExpr(this,obj));
		}//fim da eq
		private static bool eqForEntity(AggregationFilterArg o1,AggregationFilterArg o2){
			ForExprFilterExpr f1=o1.getForEntity();
			ForExprFilterExpr f2=o2.getForEntity();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqForEntity
		private static bool eqExpr(AggregationFilterArg o1,AggregationFilterArg o2){
			ValueRefExpr f1=o1.getExpr();
			ValueRefExpr f2=o2.getExpr();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqExpr
		public override String ToString(){
			java.lang.StringBuffer buf=new java.lang.StringBuffer();
			buf.append("{");
			buf.append("forEntity=");
			buf.append(getForEntity());
			buf.append(", ");
			buf.append("expr=");
			buf.append(getExpr());
			buf.append("}");
			return buf.ToString();
		}//fim da ToString
		/// <summary>
		/// Both GetHashCode calls are unguarded; create and the setters guarantee non-null fields.
		/// </summary>
		public override int GetHashCode(){
			if(hash==0){
				int a=TYPE_HASH;
				a^=forEntity.GetHashCode()+1442141884;
				a^=expr.GetHashCode()+(-606070971);
				// Keeps 0 free as the "not computed" marker by falling back to TYPE_HASH.
				if(a!=0){
					hash=a;
				}else{
					hash=TYPE_HASH;
				}//fim de else
			}//fim de if
			return hash;
		}//fim da GetHashCode
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual  Object MemberwiseClone(){
			// The result of this call is discarded; the copy returned is the shallow one from
			// base.MemberwiseClone.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}//fim de MemberwiseClone
	}//fim da classe
}//fim do namespace
