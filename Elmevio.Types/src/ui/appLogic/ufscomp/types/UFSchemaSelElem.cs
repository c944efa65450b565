/*
 * Represents one selectable schema element as a tagged union: variant tells which of five payload
 * kinds value holds (0 entity, 1 attr, 2 ufExpr, 3 fun, 4 value), and value is stored as Object.
 * The create factories store an already built payload under its tag. The mk factories first build
 * the payload with that payload type's create and then call the matching create factory. Callers
 * test the kind with an is method before calling the matching as method, which checks the tag and
 * casts. Equality, hashing and ToString all branch on the tag.
 */
using System;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using ocean.common;

namespace elmevio.ui.appLogic.ufscomp.types {
	public class UFSchemaSelElem : ImmObject {
		
		private const int TYPE_HASH = 454464279;
		
		private int hash = 0;
		
		/// <summary>
		/// Tag from 0 to 4, set only through the factories below; it decides which as accessor is
		/// valid.
		/// </summary>
		private readonly int variant;
		
		private readonly Object value;
		
		private UFSchemaSelElem(int variant, Object value) {
			// The null check sits in the constructor, so it covers every factory.
			SchemaException.ensure(value != null); this.variant = variant; 
			this.value = value;
		}
		
		public static UFSchemaSelElem createEntity(ExtSelEntity value) {
			UFSchemaSelElem res = new UFSchemaSelElem(0, value);
			return res;
		}
		
		public static UFSchemaSelElem createAttr(ExtEntityAttrRef value) {
			UFSchemaSelElem res = new UFSchemaSelElem(1, value);
			return res;
		}
		
		/// <summary>
		/// Takes the same payload type as createAttr and differs only in the tag. Equal payloads
		/// under tags 1 and 2 therefore compare unequal and hash differently.
		/// </summary>
		public static UFSchemaSelElem createUfExpr(ExtEntityAttrRef value) {
			UFSchemaSelElem res = new UFSchemaSelElem(2, value);
			return res;
		}
		
		public static UFSchemaSelElem createFun(SelFunction value) {
			UFSchemaSelElem res = new UFSchemaSelElem(3, value);
			return res;
		}
		
		public static UFSchemaSelElem createValue(SelValue value) {
			UFSchemaSelElem res = new UFSchemaSelElem(4, value);
			return res;
		}
		
		public static UFSchemaSelElem mkEntity(SelEntity entity, LinkedAttrRefs selectedAttrs) {
			UFSchemaSelElem res = createEntity(ExtSelEntity.create(entity, selectedAttrs));
			return res;
		}
		
		/// <summary>
		/// Same arguments as mkUfExpr; which tag results depends only on which of the two is
		/// called.
		/// </summary>
		public static UFSchemaSelElem mkAttr(SelEntity entity, AttrRef attr, String ufnNameOrNull, bool isValid) {
			UFSchemaSelElem res = createAttr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
			return res;
		}
		
		public static UFSchemaSelElem mkUfExpr(SelEntity entity, AttrRef attr, String ufnNameOrNull, bool isValid) {
			UFSchemaSelElem res = createUfExpr(ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
			return res;
		}
		
		public static UFSchemaSelElem mkFun(FunctionRef name, SelFunctionAttr attr) {
			UFSchemaSelElem res = createFun(SelFunction.create(name, attr));
			return res;
		}
		
		public static UFSchemaSelElem mkValue(DataType type, bool isList, SelEntityKind kind) {
			UFSchemaSelElem res = createValue(SelValue.create(type, isList, kind));
			return res;
		}
		
		public virtual bool isEntity() {
			bool res = variant == 0;
			return res;
		}
		
		/// <summary>
		/// Calling an as method for the wrong kind fails the ensure check before any cast is tried.
		/// </summary>
		public virtual ExtSelEntity asEntity() {
			SchemaException.ensure(isEntity());
			ExtSelEntity value = (ExtSelEntity)this.value;
			return value;
		}
		
		public virtual bool isAttr() {
			bool res = variant == 1;
			return res;
		}
		
		public virtual ExtEntityAttrRef asAttr() {
			SchemaException.ensure(isAttr());
			ExtEntityAttrRef value = (ExtEntityAttrRef)this.value;
			return value;
		}
		
		public virtual bool isUfExpr() {
			bool res = variant == 2;
			return res;
		}
		
		public virtual ExtEntityAttrRef asUfExpr() {
			SchemaException.ensure(isUfExpr());
			ExtEntityAttrRef value = (ExtEntityAttrRef)this.value;
			return value;
		}
		
		public virtual bool isFun() {
			bool res = variant == 3;
			return res;
		}
		
		public virtual SelFunction asFun() {
			SchemaException.ensure(isFun());
			SelFunction value = (SelFunction)this.value;
			return value;
		}
		
		public virtual bool isValue() {
			bool res = variant == 4;
			return res;
		}
		
		public virtual SelValue asValue() {
			SchemaException.ensure(isValue());
			SelValue value = (SelValue)this.value;
			return value;
		}
		
		/// <summary>
		/// Checks the tags in the same order as the accessors, with empty branches, and throws
		/// Err.errM for a tag outside 0 to 4.
		/// </summary>
		public virtual void  match() {
			if (isEntity()) {
			}
			else if (isAttr()) {
			}
			else if (isUfExpr()) {
			}
			else if (isFun()) {
			}
			else if (isValue()) {
			}
			else {
				throw Err.errM(this);
			}
		}
		
		/// <summary>
		/// Like match, but each branch calls its as accessor, which repeats the tag check and casts
		/// value to the payload type.
		/// </summary>
		public virtual void  matchUnpack() {
			if (isEntity()) {
				asEntity();
			}
			else if (isAttr()) {
				asAttr();
			}
			else if (isUfExpr()) {
				asUfExpr();
			}
			else if (isFun()) {
				asFun();
			}
			else if (isValue()) {
				asValue();
			}
			else {
				throw Err.errM(this);
			}
		}
		
		public  override string ToString() {
			string res;
			if (isEntity()) {
				// Wraps the payload's text in the kind name. For example, an attribute prints as
				// attr(…) with the payload's ToString inside.
				res = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("entity(").Append(asEntity()).ToString()).Append(")").ToString();
			}
			else if (isAttr()) {
				res = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("attr(").Append(asAttr()).ToString()).Append(")").ToString();
			}
			else if (isUfExpr()) {
				res = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("ufExpr(").Append(asUfExpr()).ToString()).Append(")").ToString();
			}
			else if (isFun()) {
				res = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("fun(").Append(asFun()).ToString()).Append(")").ToString();
			}
			else if (isValue()) {
				res = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("value(").Append(asValue()).ToString()).Append(")").ToString();
			}
			else {
				throw SchemaException.err();
			}
			return res;
		}
		
		public virtual bool eq(UFSchemaSelElem obj) {
			bool res = false;
			if (null == obj) {
				res = false;
			}
			else if ((Object)this == (Object)obj) {
				res = true;
			}
			else {
				// Tags must match first. Payloads are then compared with their own Equals
				// override, not with eq.
				res = variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
			}
			return res;
		}
		
		public  override bool Equals(Object obj) {
			bool res = obj is UFSchemaSelElem && eq((UFSchemaSelElem)obj);
			return res;
		}
		
		public  override int GetHashCode() {
			int h = hash;
			if (h == 0) {
				// The base depends only on the tag: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, 2
				// gives 1447, 3 gives 1373 and 4 gives 1301. The payload's hash is then XORed in.
				h = variant * (variant - 79) + 1601;
				if (value != null) {
					Object current = value;
					h ^= (current is String?((String)current).GetHashCode():current.GetHashCode());
				}
				else {
					h ^= TYPE_HASH;
				}
				// 0 is replaced by TYPE_HASH, so the cache check treats every stored value as
				// computed.
				h = h == 0?TYPE_HASH:h;
				hash = h;
			}
			return h;
		}
		
		/// <summary>
		/// Public shallow copy that keeps the tag, the same payload object and the cached hash.
		/// </summary>
		public new virtual Object MemberwiseClone() {
			return base.MemberwiseClone();
		}
	}
}
