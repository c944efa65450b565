/*
 * Models a choice between two cases, selected by the private variant field. Variant 0 is a break
 * carrying a non-null RSLinePtr in value, and variant 1 is the end, with no value. Instances come
 * only from createBreak and createEnd. Callers test the case with isBreak or isEnd and read the
 * payload with asBreak, which demands the break case. Equality and the hash both depend on variant
 * and payload.
 */
namespace elmevio.sybelia.intf.types
{

    using schema.runtime.datatypes;
    using schema.runtime.err;
    using elmevio.reportschema;
    using ocean.common;
    using java.lang;

/* ; Imports; */
	/* ;ClassDeclarationStatement; */
	public /* ; ImplementsKeyword; */ class LBreak : ImmObject
	{
		static LBreak()
		{
			// The end case has no payload, so one shared instance is made here and every createEnd
			// call returns it.
			CONST_END = new LBreak(1);
		}

		private const int TYPE_HASH = -2054703085;
		private int hash;
		private static readonly LBreak CONST_END;
		private readonly int variant;
		private readonly object value;
		private LBreak(int variant) 
		{
			this.hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private LBreak(int variant, object value) 
		{
			this.hash = 0;
			// Only this payload-carrying constructor checks for null, so a break always holds a
			// value while the end case keeps value null.
			SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static LBreak createBreak(RSLinePtr value) 
		{
			LBreak result = new LBreak(0, value);
			return result;
		}
		public static LBreak createEnd() 
		{
			LBreak result = CONST_END;
			return result;
		}
		public virtual bool isBreak() 
		{
			bool result = this.variant == 0;
			return result;
		}
		/// <summary>
		/// Fails through SchemaException.ensure when called on the end case, so callers test
		/// isBreak first.
		/// </summary>
		public virtual RSLinePtr asBreak() 
		{
			/* ;ExpressionStatement; */
			SchemaException.ensure(this.isBreak());
			/* ;VarTypeDeclStatement; */
			RSLinePtr result = (RSLinePtr)this.value;
			return result;
		}
		public virtual bool isEnd() 
		{
			bool result = this.variant == 1;
			return result;
		}
		/// <summary>
		/// Checks that the instance is one of the two known cases and does nothing else. Any other
		/// variant raises the error built by Err.errM.
		/// </summary>
		public virtual void match() 
		{
			/* ;IfStatement; */
			/* ;MarkupPragma; */
			if (this.isBreak()) 
			{
			}
			else 
			{
				if (this.isEnd()) 
				{
				}
				else 
				{
					/* ;ThrowStatement; */
					throw Err.errM(this);
				}
			}
		}
		public virtual void matchUnpack() 
		{
			/* ;IfStatement; */
			/* ;MarkupPragma; */
			if (this.isBreak()) 
			{
				// The returned payload is discarded, but asBreak still runs its isBreak check and
				// the cast to RSLinePtr.
				this.asBreak();
			}
			else 
			{
				/* ;IfStatement; */
				/* ;MarkupPragma; */
				if (this.isEnd()) 
				{
				}
				else 
				{
					/* ;ThrowStatement; */
					throw Err.errM(this);
				}
			}
		}
		public override /* ;MethodFlagsModifier; */ string ToString() 
		{
			/* ;VarTypeDeclStatement; */
			string result;
			/* ;IfStatement; */
			/* ;MarkupPragma; */
			if (this.isBreak()) 
			{
				result = "break(" + this.asBreak() + ")";
			}
			else 
			{
				/* ;IfStatement; */
				/* ;MarkupPragma; */
				if (this.isEnd()) 
				{
					result = "end";
				}
				else 
				{
					/* ;ThrowStatement; */
					throw SchemaException.err();
				}
			}
			return result;
		}
		public virtual bool eq(LBreak obj) 
		{
			// Two instances match when they share a variant and either both values are null or the
			// values are Equal. End cases built by createEnd are all the same CONST_END reference,
			// so they pass on identity.
			bool result = obj != null && (this == obj ||
					this.variant == obj.variant && (this.value == null && obj.value == null ||
					this.value != null && obj.value != null && this.value.Equals(obj.value)));
			return result;
		}
		public override /* ;MethodFlagsModifier; */ bool Equals(object obj) 
		{
			/* ;VarTypeDeclStatement; */
			bool r;
			r = obj is LBreak &&
					this.eq((LBreak)obj);
			return r;
		}
		public override /* ;MethodFlagsModifier; */ int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				/* ;VarTypeDeclStatement; */
				int h = this.variant * (this.variant - 79) + 1601;
				/* ;VarTypeDeclStatement; */
				object value = this.value;
				/* ;IfStatement; */
				/* ;MarkupPragma; */
				if (value != null) 
				{
					h = h ^ (!(value is string) ? value.GetHashCode() : com.ms.vjsharp.lang.StringImpl.hashCode((string)value));
				}
				else 
				{
					h = h ^ TYPE_HASH;
				}
				// A result of 0 is replaced by TYPE_HASH, so 0 keeps meaning "not computed" and
				// the value stays cached.
				this.hash = h == 0 ? TYPE_HASH : h;
			}
			return this.hash;
		}
	}
}
