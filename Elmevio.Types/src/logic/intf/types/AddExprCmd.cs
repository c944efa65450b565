/*
 * Holds an immutable command made of a user id, a caret, an expression kind and a style, and none
 * of these may be null. Instances come only from create or from the set methods. Each of those
 * checks its argument with SchemaException.ensure and builds a new object, so an existing value
 * never changes. Equality compares the four fields through eq, and the hash code is computed on
 * first request and then kept in a field.
 */
using System;
using System.Windows.Forms;
namespace elmevio.logic.intf.types{
	using elmevio.reportschema.selAndPtrs;
	using elmevio.manip.intf.types;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	public class AddExprCmd:ImmObject{
		private const int TYPE_HASH=(-1702280380);
		/// <summary>
		/// Cache for GetHashCode, where 0 means the hash has not been computed yet.
		/// </summary>
		private int hash=0;
		private readonly String userId;
		private readonly RSCaret caret;
		/// <summary>
		/// The full name selects the kind type from elmevio.manip.intf.types. A plain AdvExprKind
		/// here would resolve to the type of that name declared in this same namespace.
		/// </summary>
		private readonly elmevio.manip.intf.types.AdvExprKind kind;
		private readonly NewElemStyle style;
		private AddExprCmd(String userId,RSCaret caret,elmevio.manip.intf.types.AdvExprKind kind,NewElemStyle style){
			this.userId=userId;
			this.caret=caret;
			this.kind=kind;
			this.style=style;
		}//fim da AddExprCmd
		/// <summary>
		/// This is the only public way to build a command, and all four arguments must be non-null.
		/// GetHashCode relies on this when it calls methods on the fields without checking them.
		/// </summary>
		public static AddExprCmd create(String userId,RSCaret caret,elmevio.manip.intf.types.AdvExprKind kind,NewElemStyle style){
			schema.runtime.err.SchemaException.ensure(userId!=(null));
			schema.runtime.err.SchemaException.ensure(caret!=(null));
			schema.runtime.err.SchemaException.ensure(kind!=(null));
			schema.runtime.err.SchemaException.ensure(style!=(null));
			return new AddExprCmd(userId,caret,kind,style);
		}//fim da create
		public virtual String getUserId(){
			return userId;
		}//fim da getUserId
		public virtual RSCaret getCaret(){
			return caret;
		}//fim da getCaret
		public virtual elmevio.manip.intf.types.AdvExprKind getKind(){
			return kind;
		}//fim da getKind
		public virtual NewElemStyle getStyle(){
			return style;
		}//fim da getStyle
		/// <summary>
		/// Returns a copy with only userId replaced, leaving the receiver unchanged. The copy
		/// starts with an empty hash cache.
		/// </summary>
		public virtual AddExprCmd setUserId(String userId){
			schema.runtime.err.SchemaException.ensure(userId!=(null));
			return new AddExprCmd(userId,caret,kind,style);
		}//fim da setUserId
		public virtual AddExprCmd setCaret(RSCaret caret){
			schema.runtime.err.SchemaException.ensure(caret!=(null));
			return new AddExprCmd(userId,caret,kind,style);
		}//fim da setCaret
		public virtual AddExprCmd setKind(elmevio.manip.intf.types.AdvExprKind kind){
			schema.runtime.err.SchemaException.ensure(kind!=(null));
			return new AddExprCmd(userId,caret,kind,style);
		}//fim da setKind
		public virtual AddExprCmd setStyle(NewElemStyle style){
			schema.runtime.err.SchemaException.ensure(style!=(null));
			return new AddExprCmd(userId,caret,kind,style);
		}//fim da setStyle
		public override bool Equals(Object obj){
			return ((obj is AddExprCmd) && eq((AddExprCmd)obj));
		}//fim da Equals
		public virtual bool eq(AddExprCmd obj){
			if(obj==null){
				return false;
			}//fim de if
			if(this==obj){
				return true;
			}//fim de if
			return (eqUserId(this,obj) && eqCaret(this,obj) && eqKind(this,obj) && eqStyle(this,obj));
		}//fim da eq
		private static bool eqUserId(AddExprCmd o1,AddExprCmd o2){
			String f1=o1.getUserId();
			String f2=o2.getUserId();
			// Two null ids count as equal, but for objects built by create both ids are non-null,
			// so the string comparison decides.
			return (f1==null)?f2==null:(f2!=null && f1.Equals(f2));
		}//fim de eqUserId
		private static bool eqCaret(AddExprCmd o1,AddExprCmd o2){
			RSCaret f1=o1.getCaret();
			RSCaret f2=o2.getCaret();
			// Caret, kind and style are compared with their own eq methods rather than Equals.
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqCaret
		private static bool eqKind(AddExprCmd o1,AddExprCmd o2){
			elmevio.manip.intf.types.AdvExprKind f1=o1.getKind();
			elmevio.manip.intf.types.AdvExprKind f2=o2.getKind();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqKind
		private static bool eqStyle(AddExprCmd o1,AddExprCmd o2){
			NewElemStyle f1=o1.getStyle();
			NewElemStyle f2=o2.getStyle();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqStyle
		public override String ToString(){
			// The output has the form {userId=…, caret=…, kind=…, style=…}, using each field's own
			// string form.
			java.lang.StringBuffer buf=new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("caret=");
			buf.append(getCaret());
			buf.append(", ");
			buf.append("kind=");
			buf.append(getKind());
			buf.append(", ");
			buf.append("style=");
			buf.append(getStyle());
			buf.append("}");
			return buf.ToString();
		}//fim da ToString
		public override int GetHashCode(){
			// A stored 0 means the hash has not been computed, so a result of 0 is replaced below.
			// Without that, such an instance would recompute its hash on every call. For example,
			// if the XORs cancel to 0, hash becomes -1702280380.
			if(hash==0){
				int a=TYPE_HASH;
				// userId uses the J# string hash and the other fields use their GetHashCode. A
				// fixed constant is added to each term before it is XORed in.
				a^=com.ms.vjsharp.lang.StringImpl.hashCode(userId)+2134472598;
				a^=caret.GetHashCode()+(-1610861517);
				a^=kind.GetHashCode()+(-605906716);
				a^=style.GetHashCode()+(-1595512223);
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
			// ObjectImpl.clone runs before the shallow copy. The copy shares the same field
			// objects and the cached hash, which stays valid because the fields are identical.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}//fim de MemberwiseClone
	}//fim da classe
}//fim do namespace
