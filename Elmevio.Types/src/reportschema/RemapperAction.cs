/*
 * Holds one remapping step as an eight-way tagged union: addParam, addOptParam, linkTo, domainAll,
 * iterGroup, addVParam, linkToValue and function, with tags 0 to 7 in that order. Each case
 * carries a single non-null payload; seven carry action objects, and domainAll carries an
 * EntityRef directly. The create factories wrap an existing payload, while the mk helpers build
 * the payload from its parts through that action type's create and then wrap it. The is methods
 * test the tag, and the as methods return the payload after an ensure check; instances are
 * immutable apart from a cached hash.
 */
using System;

namespace elmevio.reportschema
{
	
	using EntityRef = elmevio.odl.intf.types.erschema.EntityRef;
	using LinkPath = elmevio.odl.intf.types.query.LinkPath;
	using EnvRef = elmevio.odl.intf.types.query.EnvRef;
	using EnvRefKind = elmevio.odl.intf.types.query.EnvRefKind;
	using EnvIdent = elmevio.odl.intf.types.query.EnvIdent;
	using DataType = elmevio.odl.intf.types.datatypes.DataType;
	using FunctionRef = elmevio.odl.intf.types.erschema.FunctionRef;
	
	using SchemaException = schema.runtime.err.SchemaException;
	
	public class RemapperAction : schema.runtime.datatypes.ImmObject
	{
		// -- BEGIN fields & constructors ----------------------------------
		
		private const int TYPE_HASH = -519382614;
		
		// Fields:
		private int hash;
		/// <summary>
		/// A tag from 0 to 7, set by whichever factory was used; the is, as, match and ToString
		/// methods all dispatch on it in the same order.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		
		// Constructors:
		private RemapperAction(int variant, System.Object value)
		{
			this.hash = 0;
			// Every factory passes its argument straight through, so a null payload fails here
			// rather than later in an accessor.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		// -- END   fields & constructors ----------------------------------
		
		// -- CREATE ---------------------------------------------------------
		public static RemapperAction createAddParam(AddParamAction value)
		{
			RemapperAction result = new RemapperAction(0, value);
			return result;
		}
		
		public static RemapperAction createAddOptParam(AddOptParamAction value)
		{
			RemapperAction result = new RemapperAction(1, value);
			return result;
		}
		
		public static RemapperAction createLinkTo(LinkToAction value)
		{
			RemapperAction result = new RemapperAction(2, value);
			return result;
		}
		
		public static RemapperAction createDomainAll(EntityRef value)
		{
			// domainAll stores the EntityRef itself, with no wrapping action type.
			RemapperAction result = new RemapperAction(3, value);
			return result;
		}
		
		public static RemapperAction createIterGroup(IterGroupAction value)
		{
			RemapperAction result = new RemapperAction(4, value);
			return result;
		}
		
		public static RemapperAction createAddVParam(AddVParamAction value)
		{
			RemapperAction result = new RemapperAction(5, value);
			return result;
		}
		
		public static RemapperAction createLinkToValue(LinkToValueAction value)
		{
			RemapperAction result = new RemapperAction(6, value);
			return result;
		}
		
		public static RemapperAction createFunction(FunctionAction value)
		{
			RemapperAction result = new RemapperAction(7, value);
			return result;
		}
		
		public static RemapperAction mkAddParam(EntityRef @ref, System.String entity, LinkPath path)
		{
			// Builds the payload first and then tags it 0, handing the parts to
			// AddParamAction.create in the same order.
			RemapperAction result = createAddParam(AddParamAction.create(@ref, entity, path));
			return result;
		}
		
		public static RemapperAction mkAddOptParam(EntityRef @ref, System.String entity, LinkPath substPath)
		{
			RemapperAction result = createAddOptParam(AddOptParamAction.create(@ref, entity, substPath));
			return result;
		}
		
		public static RemapperAction mkLinkTo(EntityRef @ref, EnvRef envRef, LinkPath linkPath, EnvIdent @ident)
		{
			// The entity reference, environment reference, link path and identifier go into
			// LinkToAction.create unchanged, and the wrapped result has tag 2.
			RemapperAction result = createLinkTo(LinkToAction.create(@ref, envRef, linkPath, @ident));
			return result;
		}
		
		public static RemapperAction mkIterGroup(int @ref, EntityRef entityRef, EnvIdent @ident)
		{
			// The int ref is the first argument to IterGroupAction.create, together with the
			// entity reference and the identifier, and the result is tagged 4.
			RemapperAction result = createIterGroup(IterGroupAction.create(@ref, entityRef, @ident));
			return result;
		}
		
		public static RemapperAction mkAddVParam(System.String name, DataType type, bool isList)
		{
			// The name, type and list flag go to AddVParamAction.create, and the result is tagged
			// 5.
			RemapperAction result = createAddVParam(AddVParamAction.create(name, type, isList));
			return result;
		}
		
		public static RemapperAction mkLinkToValue(EnvRefKind @ref, EnvIdent @ident)
		{
			// Tag 6 wraps an action built from an EnvRefKind and an identifier, unlike linkTo,
			// which takes an EntityRef, an EnvRef and a link path.
			RemapperAction result = createLinkToValue(LinkToValueAction.create(@ref, @ident));
			return result;
		}
		
		public static RemapperAction mkFunction(FunctionRef @ref)
		{
			// Tag 7 is built from a single FunctionRef.
			RemapperAction result = createFunction(FunctionAction.create(@ref));
			return result;
		}
		
		// -- TEST -----------------------------------------------------------
		public virtual bool isAddParam()
		{
			bool result = (variant == 0);
			return result;
		}
		
		public virtual bool isAddOptParam()
		{
			bool result = (variant == 1);
			return result;
		}
		
		public virtual bool isLinkTo()
		{
			bool result = (variant == 2);
			return result;
		}
		
		public virtual bool isDomainAll()
		{
			bool result = (variant == 3);
			return result;
		}
		
		public virtual bool isIterGroup()
		{
			bool result = (variant == 4);
			return result;
		}
		
		public virtual bool isAddVParam()
		{
			bool result = (variant == 5);
			return result;
		}

        public virtual bool isLinkToValue()
        {
            bool result = (variant == 6);
            return result;
        }
		
		public virtual bool isFunction()
		{
			bool result = (variant == 7);
			return result;
		}
		
		// -- PACK/UNPACK ----------------------------------------------------
		public virtual AddParamAction asAddParam()
		{
			SchemaException.ensure(isAddParam());
			// The cast matches the payload type because only createAddParam stores tag 0.
			AddParamAction result = (AddParamAction) value;
			return result;
		}
		
		public virtual AddOptParamAction asAddOptParam()
		{
			SchemaException.ensure(isAddOptParam());
			AddOptParamAction result = (AddOptParamAction) value;
			return result;
		}
		
		public virtual LinkToAction asLinkTo()
		{
			SchemaException.ensure(isLinkTo());
			LinkToAction result = (LinkToAction) value;
			return result;
		}
		
		public virtual EntityRef asDomainAll()
		{
			SchemaException.ensure(isDomainAll());
			// Returns the stored EntityRef itself rather than an action object.
			EntityRef result = (EntityRef) value;
			return result;
		}
		
		public virtual IterGroupAction asIterGroup()
		{
			SchemaException.ensure(isIterGroup());
			IterGroupAction result = (IterGroupAction) value;
			return result;
		}
		
		public virtual AddVParamAction asAddVParam()
		{
			SchemaException.ensure(isAddVParam());
			AddVParamAction result = (AddVParamAction) value;
			return result;
		}

        public virtual LinkToValueAction asLinkToValue()
        {
            SchemaException.ensure(isLinkToValue());
            // Tag 6 is stored only through createLinkToValue or mkLinkToValue, so this cast
            // matches.
            LinkToValueAction result = (LinkToValueAction)value;
            return result;
        }
		
		public virtual FunctionAction asFunction()
		{
			SchemaException.ensure(isFunction());
			FunctionAction result = (FunctionAction) value;
			return result;
		}
		
		/// <summary>
		/// Checks only that the tag is one of the eight known cases and throws the error built by
		/// Err.errM otherwise; nothing is returned.
		/// </summary>
		public virtual void  match()
		{
			if (isAddParam())
				;
			else if (isAddOptParam())
				;
			else if (isLinkTo())
				;
			else if (isDomainAll())
				;
			else if (isIterGroup())
				;
			else if (isAddVParam())
				;
			else if (isLinkToValue())
				;
			else if (isFunction())
				;
			else 
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// Works like match but also calls the accessor for the active case and discards its
		/// result, so the ensure check and the cast both run.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isAddParam())
				this.asAddParam();
			else if (isAddOptParam())
				this.asAddOptParam();
			else if (isLinkTo())
				this.asLinkTo();
			else if (isDomainAll())
				this.asDomainAll();
			else if (isIterGroup())
				this.asIterGroup();
			else if (isAddVParam())
				this.asAddVParam();
			else if (isLinkToValue())
				this.asLinkToValue();
			else if (isFunction())
				this.asFunction();
			else 
				throw ocean.common.Err.errM(this);
		}
		
		// -- OUTPUT ---------------------------------------------------------
		public override System.String ToString()
		{
			System.String result;
			if (isAddParam())
			{
				// Each case prints its name followed by its payload's ToString in parentheses, for
				// example addParam(...) around the AddParamAction text.
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("addParam(").Append(this.asAddParam()).ToString()).Append(")").ToString();
			}
			else if (isAddOptParam())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("addOptParam(").Append(this.asAddOptParam()).ToString()).Append(")").ToString();
			}
			else if (isLinkTo())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("linkTo(").Append(this.asLinkTo()).ToString()).Append(")").ToString();
			}
			else if (isDomainAll())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("domainAll(").Append(this.asDomainAll()).ToString()).Append(")").ToString();
			}
			else if (isIterGroup())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("iterGroup(").Append(this.asIterGroup()).ToString()).Append(")").ToString();
			}
			else if (isAddVParam())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("addVParam(").Append(this.asAddVParam()).ToString()).Append(")").ToString();
			}
			else if (isLinkToValue())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("linkToValue(").Append(this.asLinkToValue()).ToString()).Append(")").ToString();
			}
			else if (isFunction())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("function(").Append(this.asFunction()).ToString()).Append(")").ToString();
			}
			else 
				throw SchemaException.err();
			return result;
		}
		
		// -- COMPARE --------------------------------------------------------
		public virtual bool eq(RemapperAction obj)
		{
			// Two actions are equal when their tags match and their payloads are equal through
			// their own Equals, so an equal payload object under a different tag still gives
			// false.
			bool result;
			if (obj == null)
				result = false;
			else if ((System.Object) this == (System.Object) obj)
				result = true;
			else 
				result = (this.variant == obj.variant && (this.value == null?obj.value == null:this.value.Equals(obj.value)));
			return result;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool result = obj is RemapperAction && eq(((RemapperAction) obj));
			return result;
		}

        public override int GetHashCode()
        {
            if (this.hash == 0)
            {
                // The base per tag is 1601 for addParam and 7*(7-79)+1601 = 1097 for function. The
                // payload's GetHashCode is XORed in, and the StringImpl branch applies only to
                // String payloads, which none of these factories store.
                int tmp = this.variant * (this.variant - 79) + 1601;
                if (this.value != null)
                    tmp ^= (this.value is System.String) ? com.ms.vjsharp.lang.StringImpl.hashCode((System.String)this.value) : this.value.GetHashCode();
                else
                    tmp ^= TYPE_HASH;
                // A computed 0 becomes TYPE_HASH so that the zero check above still means not yet
                // computed.
                this.hash = (tmp != 0 ? tmp : TYPE_HASH);
            }
            return this.hash;
        }

        #region Java-Compatibility

        [com.ms.vjsharp.cor.JavaFlags(4227076)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The result of ObjectImpl.clone is discarded; the returned copy comes from
            // base.MemberwiseClone.
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        #endregion Java-Compatibility

	}
	
}
