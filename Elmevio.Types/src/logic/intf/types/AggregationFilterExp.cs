using System;
using System.Windows.Forms;
namespace elmevio.logic.intf.types{
	using elmevio.odl.intf.types.query;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	/// <summary>
	/// Immutable pairing of an aggregation filter argument with the aggregate function applied to
	/// it; neither may be null.
	/// </summary>
	public class AggregationFilterExp:ImmObject{
		private const int TYPE_HASH=(1370898147);
		private int hash=0;
		private readonly AggregationFilterArg attr;
		private readonly AggrFunction fun;
		private AggregationFilterExp(AggregationFilterArg attr,AggrFunction fun){
			this.attr=attr;
			this.fun=fun;
		}//fim da AggregationFilterExp
		public static AggregationFilterExp create(AggregationFilterArg attr,AggrFunction fun){
			schema.runtime.err.SchemaException.ensure(attr!=(null));
			schema.runtime.err.SchemaException.ensure(fun!=(null));
			return new AggregationFilterExp(attr,fun);
		}//fim da create
		public virtual AggregationFilterArg getAttr(){
			return attr;
		}//fim da getAttr
		public virtual AggrFunction getFun(){
			return fun;
		}//fim da getFun
		public virtual AggregationFilterExp setAttr(AggregationFilterArg attr){
			schema.runtime.err.SchemaException.ensure(attr!=(null));
			return new AggregationFilterExp(attr,fun);
		}//fim da setAttr
		/// <summary>
		/// Returns a new instance with attr unchanged; the receiver is left as it was.
		/// </summary>
		public virtual AggregationFilterExp setFun(AggrFunction fun){
			schema.runtime.err.SchemaException.ensure(fun!=(null));
			return new AggregationFilterExp(attr,fun);
		}//fim da setFun
		public override bool Equals(Object obj){
			return ((obj is AggregationFilterExp) && eq((AggregationFilterExp)obj));
		}//fim da Equals
		public virtual bool eq(AggregationFilterExp obj){
			if(obj==null){
				return false;
			}//fim de if
			if(this==obj){
				return true;
			}//fim de if
			// Compares attr first; fun is checked only if the arguments match.
			return (eqAttr(this,obj) && eqFun(this,obj));
		}//fim da eq
		private static bool eqAttr(AggregationFilterExp o1,AggregationFilterExp o2){
			AggregationFilterArg f1=o1.getAttr();
			AggregationFilterArg f2=o2.getAttr();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqAttr
		private static bool eqFun(AggregationFilterExp o1,AggregationFilterExp o2){
			AggrFunction f1=o1.getFun();
			AggrFunction f2=o2.getFun();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqFun
		public override String ToString(){
			java.lang.StringBuffer buf=new java.lang.StringBuffer();
			buf.append("{");
			buf.append("attr=");
			buf.append(getAttr());
			buf.append(", ");
			buf.append("fun=");
			buf.append(getFun());
			buf.append("}");
			return buf.ToString();
		}//fim da ToString
		public override int GetHashCode(){
			if(hash==0){
				int a=TYPE_HASH;
				// attr caches its own hash on first use, so after that this costs one combine per
				// field.
				a^=attr.GetHashCode()+(-606193855);
				a^=fun.GetHashCode()+1227376175;
				// 0 would be indistinguishable from "not computed", hence the TYPE_HASH fallback.
				if(a!=0){
					hash=a;
				}else{
					hash=TYPE_HASH;
				}//fim de else
			}//fim de if
			return hash;
		}//fim da GetHashCode
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual  Object MemberwiseClone(){
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}//fim de MemberwiseClone
	}//fim da classe
}//fim do namespace
