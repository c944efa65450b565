/*
 * A tagged union of four element kinds: an entity (SelEntity, tag 0), an attribute
 * (ExtEntityAttrRef, tag 1), a link (UFLinkData, tag 2) or a function (UFTFunNd, tag 3). The
 * create factories wrap an existing payload. The mk helpers first build the payload through that
 * type's own create method and then wrap it, so mkLink(...) equals
 * createLink(UFLinkData.create(...)). The single constructor rejects a null payload, and the tag
 * decides which as accessor may read it. Equality, hashing and printing branch on the tag and
 * delegate to the payload.
 */
#pragma warning disable 108
namespace elmevio.ui.appLogic.ufscomp.types
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
    public class UFNameableElem : schema.runtime.datatypes.ImmObject
    {
        /// <summary>
        /// Seed for the hash. It is XORed in only when there is no payload, and it is used as the
        /// fallback for a zero hash.
        /// </summary>
        private const int TYPE_HASH = -705354555;
        
        private int hash;
        
        /// <summary>
        /// Tag chosen by the factory: 0 for entity, 1 for attr, 2 for link, 3 for fun.
        /// </summary>
        private readonly int variant;
        
        /// <summary>
        /// Payload of the type that matches the tag. It is stored as object and cast back by the as
        /// accessors.
        /// </summary>
        private readonly object value;
        
        /// <summary>
        /// Single constructor for all variants. A null payload is rejected through
        /// SchemaException.ensure, so every create factory fails when given null.
        /// </summary>
        private  UFNameableElem(int variant, object value) : 
                base()
        {
            hash = 0;
            schema.runtime.err.SchemaException.ensure((value != null));
            this.variant = variant;
            this.value = value;
        }
        
        /// <summary>
        /// Each create factory fixes the tag to match its parameter type, which is what lets the as
        /// accessors cast safely later.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem createEntity(elmevio.ui.appLogic.ufscomp.types.SelEntity value)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElem(0, value);
            return result;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem createAttr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef value)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElem(1, value);
            return result;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem createLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData value)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElem(2, value);
            return result;
        }
        
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem createFun(elmevio.ui.appLogic.ufscomp.types.UFTFunNd value)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = new elmevio.ui.appLogic.ufscomp.types.UFNameableElem(3, value);
            return result;
        }
        
        /// <summary>
        /// Builds a SelEntity from the six arguments through SelEntity.create and wraps it as tag
        /// 0. Any checks on those arguments are left to SelEntity.create.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem mkEntity(elmevio.odl.intf.types.erschema.EntityRef entity, elmevio.odl.intf.types.query.LinkPath rootPath, string ufnNameOrNull, elmevio.ui.appLogic.ufscomp.types.SelEntityKind kind, bool isUserDefTable, bool isValid)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameableElem.createEntity(elmevio.ui.appLogic.ufscomp.types.SelEntity.create(entity, rootPath, ufnNameOrNull, kind, isUserDefTable, isValid));
            return result;
        }
        
        /// <summary>
        /// Same pattern for an attribute: the payload is built by ExtEntityAttrRef.create, then
        /// wrapped as tag 1.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem mkAttr(elmevio.ui.appLogic.ufscomp.types.SelEntity entity, elmevio.odl.intf.types.erschema.AttrRef attr, string ufnNameOrNull, bool isValid)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameableElem.createAttr(elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef.create(entity, attr, ufnNameOrNull, isValid));
            return result;
        }
        
        /// <summary>
        /// UFLinkData.create requires toEnt, fromEnt and relLink to be non-null, while the name may
        /// be null.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem mkLink(elmevio.ui.appLogic.ufscomp.types.SelEntity toEnt, elmevio.odl.intf.types.erschema.EntityRef fromEnt, elmevio.odl.intf.types.query.RelLink relLink, string ufNameOrNull)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameableElem.createLink(elmevio.ui.appLogic.ufscomp.types.UFLinkData.create(toEnt, fromEnt, relLink, ufNameOrNull));
            return result;
        }
        
        /// <summary>
        /// Wraps the UFTFunNd built by UFTFunNd.create from name, function and the optional name,
        /// as tag 3.
        /// </summary>
        public static elmevio.ui.appLogic.ufscomp.types.UFNameableElem mkFun(elmevio.odl.intf.types.erschema.FunctionRef name, elmevio.odl.intf.types.erschema.Function function, string ufnNameOrNull)
        {
            elmevio.ui.appLogic.ufscomp.types.UFNameableElem result;
            result = elmevio.ui.appLogic.ufscomp.types.UFNameableElem.createFun(elmevio.ui.appLogic.ufscomp.types.UFTFunNd.create(name, function, ufnNameOrNull));
            return result;
        }
        
        public virtual bool isEntity()
        {
            bool result;
            result = (this.variant == 0);
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.SelEntity asEntity()
        {
            // Each as accessor checks its tag through SchemaException.ensure before casting.
            // Reading the wrong variant therefore fails instead of returning a mistyped object.
            schema.runtime.err.SchemaException.ensure(this.isEntity());
            elmevio.ui.appLogic.ufscomp.types.SelEntity result;
            result = ((elmevio.ui.appLogic.ufscomp.types.SelEntity)(value));
            return result;
        }
        
        public virtual bool isAttr()
        {
            bool result;
            result = (this.variant == 1);
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef asAttr()
        {
            schema.runtime.err.SchemaException.ensure(this.isAttr());
            elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef result;
            result = ((elmevio.ui.appLogic.ufscomp.types.ExtEntityAttrRef)(value));
            return result;
        }
        
        public virtual bool isLink()
        {
            bool result;
            result = (this.variant == 2);
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFLinkData asLink()
        {
            schema.runtime.err.SchemaException.ensure(this.isLink());
            elmevio.ui.appLogic.ufscomp.types.UFLinkData result;
            result = ((elmevio.ui.appLogic.ufscomp.types.UFLinkData)(value));
            return result;
        }
        
        public virtual bool isFun()
        {
            bool result;
            result = (this.variant == 3);
            return result;
        }
        
        public virtual elmevio.ui.appLogic.ufscomp.types.UFTFunNd asFun()
        {
            schema.runtime.err.SchemaException.ensure(this.isFun());
            elmevio.ui.appLogic.ufscomp.types.UFTFunNd result;
            result = ((elmevio.ui.appLogic.ufscomp.types.UFTFunNd)(value));
            return result;
        }
        
        public virtual void match()
        {
            // Throws through Err.errM only for a tag outside 0 to 3.
            if (!this.isEntity() && !this.isAttr() && !this.isLink() && !this.isFun())
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public virtual void matchUnpack()
        {
            // Walks the tags in order and calls the matching accessor, which checks the tag again;
            // the returned payload is discarded.
            if (this.isEntity())
            {
                this.asEntity();
            }
            else if (this.isAttr())
            {
                this.asAttr();
            }
            else if (this.isLink())
            {
                this.asLink();
            }
            else if (this.isFun())
            {
                this.asFun();
            }
            else
            {
                throw ocean.common.Err.errM(this);
            }
        }
        
        public override string ToString()
        {
            string result;
            if (this.isEntity())
            {
                // Prints the variant's name around the payload's own text; a link, for example,
                // prints as link({toEnt=..., fromEnt=..., relLink=..., ufName=...}).
                result = ("entity(" + (this.asEntity() + ")"));
            }
            else if (this.isAttr())
            {
                result = ("attr(" + (this.asAttr() + ")"));
            }
            else if (this.isLink())
            {
                result = ("link(" + (this.asLink() + ")"));
            }
            else if (this.isFun())
            {
                result = ("fun(" + (this.asFun() + ")"));
            }
            else
            {
                // Reached only for a tag outside 0 to 3.
                throw schema.runtime.err.SchemaException.err();
            }
            return result;
        }
        
        public virtual bool eq(elmevio.ui.appLogic.ufscomp.types.UFNameableElem obj)
        {
            bool result;
            // The tags are compared before the payloads, and the payloads are compared with
            // Equals, so each payload type's Equals decides whether two elements of the same kind
            // match.
            result = ((obj != null) && ((this == obj) || ((this.variant == obj.variant) && ((this.value == null) ? (obj.value == null) : ((obj.value != null) && this.value.Equals(obj.value))))));
            return result;
        }
        
        public override bool Equals(object obj)
        {
            bool result;
            result = (((obj is elmevio.ui.appLogic.ufscomp.types.UFNameableElem)) && (this.eq(((elmevio.ui.appLogic.ufscomp.types.UFNameableElem)(obj)))));
            return result;
        }
        
        public override int GetHashCode()
        {
            int result;
            if ((this.hash == 0))
            {
                // Tag mix: 0 gives 1601, 1 gives 1523, 2 gives 1447, and 3 gives 3*(3-79)+1601 =
                // 1373. The payload's hash is then XORed in.
                result = ((this.variant * (this.variant + -79)) + 1601);
                if ((this.value != null))
                {
                    // String payloads use StringImpl.hashCode and all others use their own
                    // GetHashCode. The else branch applies only to a null payload.
                    result = (result ^ (!((this.value is string))? this.value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode(((string)(this.value)))));
                }
                else
                {
                    result = (result ^ TYPE_HASH);
                }
                // A zero result is replaced by TYPE_HASH, so 0 stays reserved as the not-computed
                // marker.
                this.hash = ((result != 0) ? result : TYPE_HASH);
            }
            result = this.hash;
            return result;
        }
        
        /// <summary>
        /// Hides object.MemberwiseClone, hence warning 108 being disabled. It returns
        /// base.MemberwiseClone's shallow copy, which shares the payload with the original.
        /// </summary>
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            object result;
            result = base.MemberwiseClone();
            return result;
        }
    }
}
