/*
 * Pairs a text with a DensityOption in the immutable DensityInput, and defines DensityOption as
 * either none or a value holding a Length. DensityInput.create and its setters reject null, and
 * each setter returns a new instance. DensityOption keeps its payload in an object field tagged by
 * an int variant; asValue checks the tag before casting, and match and matchUnpack dispatch on it.
 * Both types compare field by field and cache a hash, using zero as the not-yet-computed marker.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DensityInput : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1038616606;
		private int hash;
		
		/// <summary>
		/// Compared by content through StringImpl.equals and hashed through StringImpl.hashCode,
		/// not by reference.
		/// </summary>
		private readonly System.String text;
		private readonly DensityOption value;
		private DensityInput(System.String text, DensityOption value)
		{
			hash = 0;
			this.text = text;
			this.value = value;
		}
		public static DensityInput create(System.String text, DensityOption value)
		{
			schema.runtime.err.SchemaException.ensure(text != null);
			schema.runtime.err.SchemaException.ensure(value != null);
			DensityInput result = new DensityInput(text, value);
			return result;
		}
		
		public virtual System.String getText()
		{
			System.String result = this.text;
			return result;
		}
		
		public virtual DensityOption getValue()
		{
			DensityOption result = this.value;
			return result;
		}
		
		/// <summary>
		/// The parameter shadows the field, so the new text is combined with the receiver's current
		/// value; setValue works the same way for value.
		/// </summary>
		public virtual DensityInput setText(System.String text)
		{
			schema.runtime.err.SchemaException.ensure(text != null);
			DensityInput result = new DensityInput(text, value);
			return result;
		}
		
		public virtual DensityInput setValue(DensityOption value)
		{
			schema.runtime.err.SchemaException.ensure(value != null);
			DensityInput result = new DensityInput(text, value);
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is DensityInput) && this.eq((DensityInput) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// Null gives false and the same reference gives true; otherwise text is compared first,
		/// and value only if the text matched.
		/// </summary>
		public virtual bool eq(DensityInput obj)
		{
			bool result;
			if ((System.Object) obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				result = (DensityInput.eqText(this, obj) && DensityInput.eqValue(this, obj))?true:false;
			}
			return result;
		}
		
		private static bool eqText(DensityInput o1, DensityInput o2)
		{
			bool result;
			System.String v1 = o1.getText();
			System.String v2 = o2.getText();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && StringImpl.equals(v1, v2))?true:false);
			}
			return result;
		}
		
		private static bool eqValue(DensityInput o1, DensityInput o2)
		{
			bool result;
			DensityOption v1 = o1.getValue();
			DensityOption v2 = o2.getValue();
			if (v1 == null)
			{
				result = v2 == null;
			}
			else
			{
				result = (((v2 != null) && v1.eq(v2))?true:false);
			}
			return result;
		}
		
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("{");
			s.append("text=");
			s.append(this.getText());
			s.append(", ");
			s.append("value=");
			s.append((System.Object) this.getValue());
			s.append("}");
			System.String result = s.ToString();
			return result;
		}
		
		/// <summary>
		/// Both fields are non-null by construction, so neither hash call meets null; a combined
		/// zero is stored as TYPE_HASH so the cache is not recomputed on every call.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (StringImpl.hashCode(text) + - 605642115);
				h ^= (value.GetHashCode() + - 1593319903);
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			result = hash;
			return result;
		}

		/// <summary>
		/// Shallow copy via base.MemberwiseClone; the text and value references and any cached hash
		/// carry over.
		/// </summary>
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DensityOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 1958614179;
		private int hash;
		
		private readonly int variant;
		/// <summary>
		/// Null for none and a Length for value; the two-argument constructor enforces non-null, so
		/// createValue(null) fails through SchemaException.ensure.
		/// </summary>
		private readonly System.Object value;
		private DensityOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private DensityOption(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		/// <summary>
		/// Single shared none instance, so createNone always returns the same object.
		/// </summary>
		private static readonly DensityOption CONST_NONE = new DensityOption(0);
		public static DensityOption createNone()
		{
			DensityOption result = CONST_NONE;
			return result;
		}
		public static DensityOption createValue(elmevio.reportschema.@base.Length value)
		{
			DensityOption result = new DensityOption(1, value);
			return result;
		}
		
		public virtual bool isNone()
		{
			bool result = (variant == 0 ? 1:0) != 0;
			return result;
		}
		public virtual bool isValue()
		{
			bool result = (variant == 1 ? 1:0) != 0;
			return result;
		}
		/// <summary>
		/// Throws through SchemaException.ensure when called on none, before the cast is attempted.
		/// </summary>
		public virtual elmevio.reportschema.@base.Length asValue()
		{
			schema.runtime.err.SchemaException.ensure(this.isValue());
			elmevio.reportschema.@base.Length result = (elmevio.reportschema.@base.Length) this.value;
			return result;
		}
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (!isValue())
				throw ocean.common.Err.errM(this);
		}
		/// <summary>
		/// Same dispatch as match, except that the value variant also goes through asValue with its
		/// check and cast.
		/// </summary>
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isValue())
			{
				this.asValue();
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// A value renders as value( followed by the Length's own string and a closing parenthesis;
		/// none renders as none.
		/// </summary>
		public override System.String ToString()
		{
			System.String result;
			if (isNone())
			{
				result = "none";
			}
			else if (isValue())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("value(").Append(asValue()).ToString()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		public virtual bool eq(DensityOption obj)
		{
			bool result;
			if ((System.Object) obj == null)
			{
				result = false;
			}
			else if (this == obj)
			{
				result = true;
			}
			else
			{
				// Variants must match first, then the payloads are compared through value.Equals,
				// unlike DensityInput, which compares its option through eq.
				result = ((variant == obj.variant) && ((value == null)?obj.value == null:(!((obj.value == null))) && value.Equals(obj.value)))?true:false;
			}
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is DensityOption) && this.eq((DensityOption) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// For none the value is null, giving 1601 ^ TYPE_HASH; for a Length the start value is
		/// 1*(1-79)+1601 = 1523, XORed with the Length's hash. A zero result is stored as TYPE_HASH
		/// so the cache stays marked.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				int h = (variant * (variant - 79)) + 1601;
				if (value != null)
				{
					h ^= (value is System.String)?StringImpl.hashCode((System.String) value):value.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				this.hash = (h != 0)?h:TYPE_HASH;
			}
			result = hash;
			return result;
		}

		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227076)]
		public virtual System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			System.Object result = base.MemberwiseClone();
			return result;
		}
	}
}
