/*
 * Holds an immutable command made of a user id, a group item and a style, all of which must be
 * non-null. Only create and the set methods build instances. Each of those checks its argument
 * with SchemaException.ensure and returns a new object. Equality compares the three fields through
 * eq, and GetHashCode computes its value once and caches it.
 */
using System;
using System.Windows.Forms;
namespace elmevio.logic.intf.types{
	using elmevio.reportschema;
	using elmevio.manip.intf.types;
	using ocean.common;
	using com.ms.vjsharp.cor;
	using schema.runtime.err;
	using schema.runtime.datatypes;
	public class AddGroupItemCmd:ImmObject{
		private const int TYPE_HASH=(-1449062199);
		/// <summary>
		/// Hash cache, where 0 marks the hash as not yet computed.
		/// </summary>
		private int hash=0;
		private readonly String userId;
		private readonly GroupCmdItem item;
		private readonly NewElemStyle style;
		private AddGroupItemCmd(String userId,GroupCmdItem item,NewElemStyle style){
			this.userId=userId;
			this.item=item;
			this.style=style;
		}//fim da AddGroupItemCmd
		/// <summary>
		/// All three arguments must be non-null. GetHashCode depends on this when it calls methods
		/// on the fields without checks.
		/// </summary>
		public static AddGroupItemCmd create(String userId,GroupCmdItem item,NewElemStyle style){
			schema.runtime.err.SchemaException.ensure(userId!=(null));
			schema.runtime.err.SchemaException.ensure(item!=(null));
			schema.runtime.err.SchemaException.ensure(style!=(null));
			return new AddGroupItemCmd(userId,item,style);
		}//fim da create
		public virtual String getUserId(){
			return userId;
		}//fim da getUserId
		public virtual GroupCmdItem getItem(){
			return item;
		}//fim da getItem
		public virtual NewElemStyle getStyle(){
			return style;
		}//fim da getStyle
		public virtual AddGroupItemCmd setUserId(String userId){
			schema.runtime.err.SchemaException.ensure(userId!=(null));
			return new AddGroupItemCmd(userId,item,style);
		}//fim da setUserId
		/// <summary>
		/// Returns a new command with only item replaced. The original and its cached hash are left
		/// untouched.
		/// </summary>
		public virtual AddGroupItemCmd setItem(GroupCmdItem item){
			schema.runtime.err.SchemaException.ensure(item!=(null));
			return new AddGroupItemCmd(userId,item,style);
		}//fim da setItem
		public virtual AddGroupItemCmd setStyle(NewElemStyle style){
			schema.runtime.err.SchemaException.ensure(style!=(null));
			return new AddGroupItemCmd(userId,item,style);
		}//fim da setStyle
		public override bool Equals(Object obj){
			return ((obj is AddGroupItemCmd) && eq((AddGroupItemCmd)obj));
		}//fim da Equals
		public virtual bool eq(AddGroupItemCmd obj){
			if(obj==null){
				return false;
			}//fim de if
			if(this==obj){
				return true;
			}//fim de if
			// Unless obj is this same instance, all three fields must match, checked in the order
			// userId, item, style and stopping at the first mismatch.
			return (eqUserId(this,obj) && eqItem(this,obj) && eqStyle(this,obj));
		}//fim da eq
		private static bool eqUserId(AddGroupItemCmd o1,AddGroupItemCmd o2){
			String f1=o1.getUserId();
			String f2=o2.getUserId();
			return (f1==null)?f2==null:(f2!=null && f1.Equals(f2));
		}//fim de eqUserId
		private static bool eqItem(AddGroupItemCmd o1,AddGroupItemCmd o2){
			GroupCmdItem f1=o1.getItem();
			GroupCmdItem f2=o2.getItem();
			// Item equality goes through GroupCmdItem.eq rather than Equals.
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqItem
		private static bool eqStyle(AddGroupItemCmd o1,AddGroupItemCmd o2){
			NewElemStyle f1=o1.getStyle();
			NewElemStyle f2=o2.getStyle();
			return (f1==null)?f2==null:(f2!=null && f1.eq(f2));
		}//fim de eqStyle
		public override String ToString(){
			java.lang.StringBuffer buf=new java.lang.StringBuffer();
			buf.append("{");
			buf.append("userId=");
			buf.append(getUserId());
			buf.append(", ");
			buf.append("item=");
			buf.append(getItem());
			buf.append(", ");
			buf.append("style=");
			buf.append(getStyle());
			buf.append("}");
			return buf.ToString();
		}//fim da ToString
		public override int GetHashCode(){
			if(hash==0){
				int a=TYPE_HASH;
				// userId is hashed with the J# string hash from its characters. Item and style use
				// their GetHashCode, and each term is offset by a fixed constant before the XOR.
				a^=com.ms.vjsharp.lang.StringImpl.hashCode(userId)+2134472598;
				a^=item.GetHashCode()+(-605955997);
				a^=style.GetHashCode()+(-1595512223);
				// If the XOR result is 0, TYPE_HASH (-1449062199) is stored instead. The cache
				// then never holds 0, and the value is not recomputed.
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
			// The shallow copy keeps the same field objects and cached hash as the original.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}//fim de MemberwiseClone
	}//fim da classe
}//fim do namespace
