using System;
using System.Windows.Forms;
namespace elmevio.logic.intf.types{
	using elmevio.reportschema.document;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	/// <summary>
	/// Tagged union: variant 0 is a page sum carrying a FolioSumKind; variants 1 to 6 (min, max,
	/// avg, sum, exists, count) carry no payload.
	/// </summary>
	public class AdvExprKind:ImmObject{
		private const int TYPE_HASH=(594708700);
		private int hash=0;
		/// <summary>
		/// Payload-free kinds are shared singletons, so createMin and the other parameterless
		/// factories always return the same instance.
		/// </summary>
		private static  readonly AdvExprKind CONST_MIN=new AdvExprKind(1);
		private static  readonly AdvExprKind CONST_MAX=new AdvExprKind(2);
		private static  readonly AdvExprKind CONST_AVG=new AdvExprKind(3);
		private static  readonly AdvExprKind CONST_SUM=new AdvExprKind(4);
		private static  readonly AdvExprKind CONST_EXISTS=new AdvExprKind(5);
		private static  readonly AdvExprKind CONST_COUNT=new AdvExprKind(6);
		private readonly int variant;
		private readonly Object value;
		private AdvExprKind(int variant){
			this.variant=variant;
			value=null;
		}//fim da AdvExprKind
		private AdvExprKind(int variant,Object value){
			hash=0;
			// Only the page-sum kind uses this constructor, so value is null exactly for variants
			// 1 to 6.
			schema.runtime.err.SchemaException.ensure(value!=(null));
			this.variant=variant;
			this.value=value;
		}//fim da AdvExprKind
		public static AdvExprKind createFolioSum(FolioSumKind value){
			return new AdvExprKind(0,value);
		}//fim da createFolioSum
		public static AdvExprKind createMin(){
			return CONST_MIN;
		}//fim da createMin
		public static AdvExprKind createMax(){
			return CONST_MAX;
		}//fim da createMax
		public static AdvExprKind createAvg(){
			return CONST_AVG;
		}//fim da createAvg
		public static AdvExprKind createSum(){
			return CONST_SUM;
		}//fim da createSum
		public static AdvExprKind createExists(){
			return CONST_EXISTS;
		}//fim da createExists
		public static AdvExprKind createCount(){
			return CONST_COUNT;
		}//fim da createCount
		public virtual bool isFolioSum(){
			return ((variant)==(0));
		}//fim da isFolioSum
		/// <summary>
		/// Throws for any other variant; the cast holds because only createFolioSum stores a value.
		/// </summary>
		public virtual FolioSumKind asFolioSum(){
			schema.runtime.err.SchemaException.ensure(isFolioSum());
			return (FolioSumKind)value;
		}//fim da asFolioSum
		public virtual bool isMin(){
			return ((variant)==(1));
		}//fim da isMin
		public virtual bool isMax(){
			return ((variant)==(2));
		}//fim da isMax
		public virtual bool isAvg(){
			return ((variant)==(3));
		}//fim da isAvg
		public virtual bool isSum(){
			return ((variant)==(4));
		}//fim da isSum
		public virtual bool isExists(){
			return ((variant)==(5));
		}//fim da isExists
		public virtual bool isCount(){
			return ((variant)==(6));
		}//fim da isCount
		/// <summary>
		/// Only validates the variant; anything outside 0 to 6 raises Err.errM.
		/// </summary>
		public virtual void match(){
			if(isFolioSum()){
			}else if(isMin()){
			}else if(isMax()){
			}else if(isAvg()){
			}else if(isSum()){
			}else if(isExists()){
			}else if(isCount()){
			}else throw ocean.common.Err.errM(this);
		}//fim da match
		public virtual void matchUnpack(){
			if(isFolioSum()){
				asFolioSum();
				return;
			}else if(isMin()){
				return;
			}else if(isMax()){
				return;
			}else if(isAvg()){
				return;
			}else if(isSum()){
				return;
			}else if(isExists()){
				return;
			}else if(isCount()){
				return;
			}else throw ocean.common.Err.errM(this);
		}//fim da matchUnpack
		public override String ToString(){
			if(isFolioSum()){
				return "folioSum("+asFolioSum()+")";
			}else if(isMin()){
				return "min";
			}else if(isMax()){
				return "max";
			}else if(isAvg()){
				return "avg";
			}else if(isSum()){
				return "sum";
			}else if(isExists()){
				return "exists";
			}else if(isCount()){
				return "count";
			}else{
				throw schema.runtime.err.SchemaException.err();
			}//fim de else
		}//fim da ToString
		public virtual bool eq(AdvExprKind obj){
			if(obj==null){
				return false;
			}//fim de if
			if(this==obj){
				return true;
			}//fim de if
			// For the payload-free kinds both values are null, so the variant alone decides.
			return variant==obj.variant && ((value==null)?obj.value==null:(obj.value!=null && value.Equals(obj.value)));
		}//fim da eq
		public override bool Equals(Object obj){
			return ((obj is AdvExprKind) && eq((AdvExprKind)obj));
		}//fim da Equals
		public override int GetHashCode(){
			if(hash==0){
				// Seeds each variant differently, e.g. 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523,
				// 6 gives 1163.
				int a=variant*(variant-79)+1601;
				if(value!=null){
					int partialHashCode=a;
					object aObj=value;
					// String payloads go through the J# string hash; any other payload uses its
					// own GetHashCode.
					a=partialHashCode^((!(aObj is String))?aObj.GetHashCode():com.ms.vjsharp.lang.StringImpl.hashCode((String)aObj 
						));
				}else a^=TYPE_HASH;
				// 0 is the "not computed" marker, so it is mapped to TYPE_HASH.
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
