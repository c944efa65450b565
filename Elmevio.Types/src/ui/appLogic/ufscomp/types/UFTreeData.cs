/*
 * Implements a tagged union for the data behind one tree node: an entity, attribute, link, user
 * link, user-defined relation, expression, function, function field, value parameter, stack value,
 * or "other". An integer variant from 0 to 10 selects the case, and value_ holds that case's
 * payload. The payload is never null, except for "other", which is a single shared instance. The
 * create factories wrap a ready-made payload, while the mk helpers first build the payload from
 * its parts and then call the matching create. Callers test the case with an is method before
 * calling the matching as method, which enforces that check. eq, Equals and GetHashCode all use
 * the variant and the payload together.
 */
namespace elmevio.ui.appLogic.ufscomp.types {
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFTreeData : schema.runtime.datatypes.ImmObject {
        /// <summary>
        /// Used as the hash contribution when value_ is null ("other"), and as the stored value
        /// when the hash comes out as zero.
        /// </summary>
        private const int TYPE_HASH = -41212391;
        /// <summary>
        /// Lazily computed hash, where 0 means not computed yet. GetHashCode writes it, so it is
        /// not readonly.
        /// </summary>
        private int hash_;
        /// <summary>
        /// The only "other" instance. createOther returns it, so no other instance has variant 10.
        /// </summary>
        private static readonly elmevio.ui.appLogic.ufscomp.types.UFTreeData CONST_OTHER = new UFTreeData(10);
        /// <summary>
        /// Case tag: 0 entity, 1 attr, 2 link, 3 userLink, 4 userDefRel, 5 ufExpr, 6 fun, 7
        /// funField, 8 valueParam, 9 stackValue, 10 other. Every is/as pair and the hash depend on
        /// this numbering.
        /// </summary>
        private readonly int @variant;
        /// <summary>
        /// Payload for the case, stored as object. The as methods cast it back to the type that
        /// belongs to the variant.
        /// </summary>
        private readonly object value_;
        /// <summary>
        /// Payload-free constructor, used only for the "other" case, so value_ stays null.
        /// </summary>
        private UFTreeData(int variant) {
            this.hash_ = 0;
            this.@variant = @variant;
            value_ = null;
        }
        /// <summary>
        /// Constructor for cases that carry data. It rejects a null payload, so every create
        /// factory fails on a null argument.
        /// </summary>
        private UFTreeData(int variant, object value) {
            this.hash_ = 0;
            int a;
            if (value == null) {
                a = 0;
            } else {
                a = 1;
            }
            schema.runtime.err.SchemaException.ensure(a != 0);
            this.@variant = @variant;
            this.value_ = value;
        }
        /// <summary>
        /// Each create factory below passes a fixed variant number together with its payload. The
        /// number must match the one the paired is method tests for.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createEntity(elmevio.ui.appLogic.ufscomp.types.SelEntity value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(0, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createAttr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(1, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(2, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createUserLink(elmevio.ui.appLogic.ufscomp.types.UFUserLinkData value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(3, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createUserDefRel(elmevio.ufn.intf.types.UFUserDefRel value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(4, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createUfExpr(elmevio.ui.appLogic.ufscomp.types.UFExprData value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(5, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createFun(elmevio.ui.appLogic.ufscomp.types.UFTFunNd value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(6, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createFunField(elmevio.ui.appLogic.ufscomp.types.UFFunFieldData value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(7, (object)value);
            return a;
        }
        /// <summary>
        /// Value parameters and stack values share the SelValue payload type. They differ only by
        /// variant, 8 versus 9, so they are not equal even when their payloads are equal.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createValueParam(elmevio.ui.appLogic.ufscomp.types.SelValue value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(8, (object)value);
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createStackValue(elmevio.ui.appLogic.ufscomp.types.SelValue value) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = new elmevio.ui.appLogic.ufscomp.types.UFTreeData(9, (object)value);
            return a;
        }
        /// <summary>
        /// Returns the shared CONST_OTHER instead of building a new instance.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData createOther() {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = CONST_OTHER;
            return a;
        }
        /// <summary>
        /// Convenience form of createEntity that builds the SelEntity from its parts first. Any
        /// checks SelEntity.create makes apply before the tree data is built.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkEntity(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.LinkPath rootPath, string ufnNameOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind, bool isUserDefTable, bool isValid) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createEntity(elmevio.ui.appLogic.ufscomp.types.SelEntity.create(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isValid));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkAttr(elmevio.ui.appLogic.ufscomp.types.SelEntity entity, elmevio.odl.intf.types.erschema.AttrRef attr, string ufnNameOrNull, bool isValid) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createAttr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkLink(elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt, elmevio.odl.intf.types.erschema.EntityRef fromEnt, elmevio.odl.intf.types.query.RelLink relLink, string ufNameOrNull) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData.create(toEnt, fromEnt, relLink, ufNameOrNull));
            return a;
        }
        /// <summary>
        /// Wraps an existing link together with a user-defined relation id into a user-link
        /// payload.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkUserLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData link, string userDefRelId) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createUserLink(elmevio.ui.appLogic.ufscomp.types.UFUserLinkData.create(link, userDefRelId));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkUfExpr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef attrRef, elmevio.ufn.intf.types.ExprFormat formatOrNull) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createUfExpr(elmevio.ui.appLogic.ufscomp.types.UFExprData.create(attrRef, formatOrNull));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkFun(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.erschema.Function function, string ufnNameOrNull) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createFun(elmevio.ui.appLogic.ufscomp.types.UFTFunNd.create(name, function, ufnNameOrNull));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkFunField(elmevio.odl.intf.types.erschema.FunctionRef fun, elmevio.odl.intf.types.erschema.AttrRef field) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createFunField(elmevio.ui.appLogic.ufscomp.types.UFFunFieldData.create(fun, field));
            return a;
        }
        /// <summary>
        /// mkValueParam and mkStackValue take identical arguments. Only the case they produce
        /// differs.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkValueParam(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createValueParam(elmevio.ui.appLogic.ufscomp.types.SelValue.create(type, isList, kind));
            return a;
        }
        public static elmevio.ui.appLogic.ufscomp.types.UFTreeData mkStackValue(elmevio.odl.intf.types.datatypes.DataType type, bool isList, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind) {
            elmevio.ui.appLogic.ufscomp.types.UFTreeData a = elmevio.ui.appLogic.ufscomp.types.UFTreeData.createStackValue(elmevio.ui.appLogic.ufscomp.types.SelValue.create(type, isList, kind));
            return a;
        }
        /// <summary>
        /// Written as a branch, but it means the same as variant == 0.
        /// </summary>
        public virtual bool isEntity() {
            int b;
            if (@variant != 0) {
                b = 0;
            } else {
                b = 1;
            }
            bool a = b != 0;
            return a;
        }
        /// <summary>
        /// ensure fails when this is not an entity, so a wrong case stops here instead of failing
        /// later at the cast. The same guard-then-cast pattern holds for every as method below.
        /// </summary>
        public virtual elmevio.ui.appLogic.ufscomp.types.SelEntity asEntity() {
            schema.runtime.err.SchemaException.ensure(isEntity());
            elmevio.ui.appLogic.ufscomp.types.SelEntity a = (elmevio.ui.appLogic.ufscomp.types.SelEntity)value_;
            return a;
        }
        public virtual bool isAttr() {
            bool a = (@variant == 1 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef asAttr() {
            schema.runtime.err.SchemaException.ensure(isAttr());
            elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef a = (elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef)value_;
            return a;
        }
        public virtual bool isLink() {
            bool a = (@variant == 2 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData asLink() {
            schema.runtime.err.SchemaException.ensure(isLink());
            elmevio.ui.appLogic.ufscomp.types.UFLinkData a = (elmevio.ui.appLogic.ufscomp.types.UFLinkData)value_;
            return a;
        }
        public virtual bool isUserLink() {
            bool a = (@variant == 3 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFUserLinkData asUserLink() {
            schema.runtime.err.SchemaException.ensure(isUserLink());
            elmevio.ui.appLogic.ufscomp.types.UFUserLinkData a = (elmevio.ui.appLogic.ufscomp.types.UFUserLinkData)value_;
            return a;
        }
        public virtual bool isUserDefRel() {
            bool a = (@variant == 4 ? 1 : 0) != 0;
            return a;
        }
        /// <summary>
        /// The payload type comes from a different namespace than the other cases, but the access
        /// rule is the same.
        /// </summary>
        public virtual elmevio.ufn.intf.types.UFUserDefRel asUserDefRel() {
            schema.runtime.err.SchemaException.ensure(isUserDefRel());
            elmevio.ufn.intf.types.UFUserDefRel a = (elmevio.ufn.intf.types.UFUserDefRel)value_;
            return a;
        }
        public virtual bool isUfExpr() {
            bool a = (@variant == 5 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFExprData asUfExpr() {
            schema.runtime.err.SchemaException.ensure(isUfExpr());
            elmevio.ui.appLogic.ufscomp.types.UFExprData a = (elmevio.ui.appLogic.ufscomp.types.UFExprData)value_;
            return a;
        }
        public virtual bool isFun() {
            bool a = (@variant == 6 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd asFun() {
            schema.runtime.err.SchemaException.ensure(isFun());
            elmevio.ui.appLogic.ufscomp.types.UFTFunNd a = (elmevio.ui.appLogic.ufscomp.types.UFTFunNd)value_;
            return a;
        }
        public virtual bool isFunField() {
            bool a = (@variant == 7 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.UFFunFieldData asFunField() {
            schema.runtime.err.SchemaException.ensure(isFunField());
            elmevio.ui.appLogic.ufscomp.types.UFFunFieldData a = (elmevio.ui.appLogic.ufscomp.types.UFFunFieldData)value_;
            return a;
        }
        public virtual bool isValueParam() {
            bool a = (@variant == 8 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SelValue asValueParam() {
            schema.runtime.err.SchemaException.ensure(isValueParam());
            elmevio.ui.appLogic.ufscomp.types.SelValue a = (elmevio.ui.appLogic.ufscomp.types.SelValue)value_;
            return a;
        }
        public virtual bool isStackValue() {
            bool a = (@variant == 9 ? 1 : 0) != 0;
            return a;
        }
        public virtual elmevio.ui.appLogic.ufscomp.types.SelValue asStackValue() {
            schema.runtime.err.SchemaException.ensure(isStackValue());
            elmevio.ui.appLogic.ufscomp.types.SelValue a = (elmevio.ui.appLogic.ufscomp.types.SelValue)value_;
            return a;
        }
        /// <summary>
        /// No asOther exists because the "other" case carries no payload.
        /// </summary>
        public virtual bool isOther() {
            bool a = (@variant == 10 ? 1 : 0) != 0;
            return a;
        }
        /// <summary>
        /// Checks only that the variant is one of the eleven known cases; every branch is empty. A
        /// variant outside 0 to 10 raises the error built by Err.errM.
        /// </summary>
        public virtual void match() {
            if (isEntity()) {
            } else if (isAttr()) {
            } else if (isLink()) {
            } else if (isUserLink()) {
            } else if (isUserDefRel()) {
            } else if (isUfExpr()) {
            } else if (isFun()) {
            } else if (isFunField()) {
            } else if (isValueParam()) {
            } else if (isStackValue()) {
            } else if (isOther()) {
            } else {
                throw ocean.common.Err.errM(this);
            }
        }
        /// <summary>
        /// Like match, but it also calls the matching as method, which re-checks the case and casts
        /// the payload to that case's type. For "other" nothing is unpacked.
        /// </summary>
        public virtual void matchUnpack() {
            if (isEntity()) {
                asEntity();
            } else {
                if (isAttr()) {
                    asAttr();
                } else {
                    if (isLink()) {
                        asLink();
                    } else {
                        if (isUserLink()) {
                            asUserLink();
                        } else {
                            if (isUserDefRel()) {
                                asUserDefRel();
                            } else {
                                if (isUfExpr()) {
                                    asUfExpr();
                                } else {
                                    if (isFun()) {
                                        asFun();
                                    } else {
                                        if (isFunField()) {
                                            asFunField();
                                        } else {
                                            if (isValueParam()) {
                                                asValueParam();
                                            } else {
                                                if (isStackValue()) {
                                                    asStackValue();
                                                } else {
                                                    if (isOther()) {
                                                    } else {
                                                        throw ocean.common.Err.errM(this);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the case name around the payload's text, for example entity(...) or attr(...). The
        /// "other" case prints as "other". An unknown variant throws SchemaException.err() rather
        /// than Err.errM as in match.
        /// </summary>
        public override string ToString() {
            string a;
            if (isEntity()) {
                a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("entity(").append((object)asEntity()).ToString()).append(")").ToString();
            } else {
                if (isAttr()) {
                    a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("attr(").append((object)asAttr()).ToString()).append(")").ToString();
                } else {
                    if (isLink()) {
                        a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("link(").append((object)asLink()).ToString()).append(")").ToString();
                    } else {
                        if (isUserLink()) {
                            a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("userLink(").append((object)asUserLink()).ToString()).append(")").ToString();
                        } else {
                            if (isUserDefRel()) {
                                a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("userDefRel(").append((object)asUserDefRel()).ToString()).append(")").ToString();
                            } else {
                                if (isUfExpr()) {
                                    a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("ufExpr(").append((object)asUfExpr()).ToString()).append(")").ToString();
                                } else {
                                    if (isFun()) {
                                        a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("fun(").append((object)asFun()).ToString()).append(")").ToString();
                                    } else {
                                        if (isFunField()) {
                                            a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("funField(").append((object)asFunField()).ToString()).append(")").ToString();
                                        } else {
                                            if (isValueParam()) {
                                                a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("valueParam(").append((object)asValueParam()).ToString()).append(")").ToString();
                                            } else {
                                                if (isStackValue()) {
                                                    a = new java.lang.StringBuffer().append(new java.lang.StringBuffer().append("stackValue(").append((object)asStackValue()).ToString()).append(")").ToString();
                                                } else {
                                                    if (isOther()) {
                                                        a = "other";
                                                    } else {
                                                        throw schema.runtime.err.SchemaException.err();
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// Two nodes are equal when both the variant and the payload match. The payload is compared
        /// with its own Equals, and two null payloads (both "other") are equal. A different variant
        /// always means unequal, even when the payloads are equal.
        /// </summary>
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFTreeData obj) {
            bool a;
            if (obj == null) {
                a = false;
            } else {
                if ((object)this == (object)obj) {
                    a = true;
                } else {
                    bool b;
                    if (@variant != obj.@variant) {
                        b = false;
                    } else if (value_ == null) {
                        b = obj.value_ == null;
                    } else {
                        b = obj.value_ != null && value_.Equals(obj.value_);
                    }
                    a = b;
                }
            }
            return a;
        }
        /// <summary>
        /// Returns false for null and for objects of other types, because the is test fails before
        /// eq is called.
        /// </summary>
        public override bool Equals(object obj) {
            int b;
            if (obj is elmevio.ui.appLogic.ufscomp.types.UFTreeData && eq((elmevio.ui.appLogic.ufscomp.types.UFTreeData)obj)) {
                b = 1;
            } else {
                b = 0;
            }
            bool a = b != 0;
            return a;
        }
        /// <summary>
        /// The start value comes only from the variant, then it is XORed with the payload hash.
        /// Examples: variant 0 gives 0*(0-79)+1601 = 1601, variant 1 gives 1*(-78)+1601 = 1523, and
        /// variant 10 gives 10*(-69)+1601 = 911. For "other", 911 is XORed with TYPE_HASH because
        /// there is no payload.
        /// </summary>
        public override int GetHashCode() {
            int a;
            if (hash_ == 0) {
                a = @variant * (@variant - 79) + 1601;
                if (value_ != null) {
                    // A string payload is hashed through StringImpl.hashCode. Every other payload
                    // uses its own GetHashCode, which keeps the hash consistent with the
                    // value_.Equals check in eq.
                    a ^= value_ is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string)value_) : value_.GetHashCode();
                } else {
                    a ^= TYPE_HASH;
                }
                // Zero is the "not computed" marker, so a computed zero is stored as TYPE_HASH.
                // Otherwise the hash would be recomputed on every call.
                hash_ = a != 0 ? a : TYPE_HASH;
            }
            int b = hash_;
            return b;
        }
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone() {
            // The result of base.MemberwiseClone is a shallow copy: it shares the same payload
            // object and copies the cached hash_.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
    }
}
