/*
 * Defines Dim, an immutable width and height pair of Length values, and DimOption, which holds
 * either nothing or a Dim. Dim.create and the Dim setters reject null lengths, and each setter
 * builds a new Dim. DimOption uses an int variant to pick the case and an object field to carry
 * the Dim, which asDim reads back after a variant check. mkDim chains Dim.create into createDim,
 * so both lengths are validated before the option is built. Both types compare structurally and
 * cache their hash, with zero as the empty marker.
 */
namespace elmevio.ui.appLogic.mgrs.types
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class Dim : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Seed for the combined hash, and the replacement when the combination equals zero.
		/// </summary>
		private const int TYPE_HASH = 68712;
		private int hash;
		
		private readonly elmevio.reportschema.@base.Length width;
		private readonly elmevio.reportschema.@base.Length height;
		private Dim(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height)
		{
			hash = 0;
			this.width = width;
			this.height = height;
		}
		public static Dim create(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			schema.runtime.err.SchemaException.ensure(height != null);
			Dim result = new Dim(width, height);
			return result;
		}
		
		public virtual elmevio.reportschema.@base.Length getWidth()
		{
			elmevio.reportschema.@base.Length result = this.width;
			return result;
		}
		
		public virtual elmevio.reportschema.@base.Length getHeight()
		{
			elmevio.reportschema.@base.Length result = this.height;
			return result;
		}
		
		/// <summary>
		/// The parameter shadows the field, so the result pairs the new width with the receiver's
		/// height; setHeight mirrors this for height.
		/// </summary>
		public virtual Dim setWidth(elmevio.reportschema.@base.Length width)
		{
			schema.runtime.err.SchemaException.ensure(width != null);
			Dim result = new Dim(width, height);
			return result;
		}
		
		public virtual Dim setHeight(elmevio.reportschema.@base.Length height)
		{
			schema.runtime.err.SchemaException.ensure(height != null);
			Dim result = new Dim(width, height);
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is Dim) && this.eq((Dim) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// Null is unequal and the same reference is equal; otherwise width is checked through
		/// Length.eq first, and height only if width matched.
		/// </summary>
		public virtual bool eq(Dim obj)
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
				result = (Dim.eqWidth(this, obj) && Dim.eqHeight(this, obj))?true:false;
			}
			return result;
		}
		
		/// <summary>
		/// Handles null on either side, although create and the setters never store a null length.
		/// </summary>
		private static bool eqWidth(Dim o1, Dim o2)
		{
			bool result;
			elmevio.reportschema.@base.Length v1 = o1.getWidth();
			elmevio.reportschema.@base.Length v2 = o2.getWidth();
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
		
		private static bool eqHeight(Dim o1, Dim o2)
		{
			bool result;
			elmevio.reportschema.@base.Length v1 = o1.getHeight();
			elmevio.reportschema.@base.Length v2 = o2.getHeight();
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
		
		/// <summary>
		/// Formats as {width=..., height=...} using each Length's string form.
		/// </summary>
		public override System.String ToString()
		{
			java.lang.StringBuffer s = new java.lang.StringBuffer();
			s.append("{");
			s.append("width=");
			s.append((System.Object) this.getWidth());
			s.append(", ");
			s.append("height=");
			s.append((System.Object) this.getHeight());
			s.append("}");
			System.String result = s.ToString();
			return result;
		}
		
		/// <summary>
		/// Adds a per-field offset to each Length hash before XORing it into the seed; a zero total
		/// is stored as TYPE_HASH so the cache check treats it as computed.
		/// </summary>
		public override int GetHashCode()
		{
			int result;
			if (hash == 0)
			{
				int h = TYPE_HASH;
				h ^= (width.GetHashCode() + - 1592165770);
				h ^= (height.GetHashCode() + 1749473911);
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
	
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class DimOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = 280990461;
		private int hash;
		
		/// <summary>
		/// Variant 0 is none with a null value, and variant 1 holds a Dim in the object field
		/// below.
		/// </summary>
		private readonly int variant;
		private readonly System.Object value;
		private DimOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		private DimOption(int variant, System.Object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		private static readonly DimOption CONST_NONE = new DimOption(0);
		public static DimOption createNone()
		{
			DimOption result = CONST_NONE;
			return result;
		}
		/// <summary>
		/// Passing null fails in the constructor's ensure, so a dim variant always carries a Dim.
		/// </summary>
		public static DimOption createDim(Dim value)
		{
			DimOption result = new DimOption(1, value);
			return result;
		}
		/// <summary>
		/// Dim.create checks width and then height for null before the option is created.
		/// </summary>
		public static DimOption mkDim(elmevio.reportschema.@base.Length width, elmevio.reportschema.@base.Length height)
		{
			DimOption result = DimOption.createDim(Dim.create(width, height));
			return result;
		}
		
		public virtual bool isNone()
		{
			bool result = (variant == 0 ? 1:0) != 0;
			return result;
		}
		public virtual bool isDim()
		{
			bool result = (variant == 1 ? 1:0) != 0;
			return result;
		}
		/// <summary>
		/// Fails through SchemaException.ensure on none rather than returning null.
		/// </summary>
		public virtual Dim asDim()
		{
			schema.runtime.err.SchemaException.ensure(this.isDim());
			Dim result = (Dim) this.value;
			return result;
		}
		/// <summary>
		/// Throws through Err.errM only for a variant other than 0 or 1.
		/// </summary>
		public virtual void  match()
		{
			if (isNone())
			{
			}
			else if (!isDim())
				throw ocean.common.Err.errM(this);
		}
		public virtual void  matchUnpack()
		{
			if (isNone())
			{
			}
			else if (isDim())
			{
				this.asDim();
			}
			else
				throw ocean.common.Err.errM(this);
		}
		
		/// <summary>
		/// A dim renders as dim( plus the Dim's {width=..., height=...} form and a closing
		/// parenthesis.
		/// </summary>
		public override System.String ToString()
		{
			System.String result;
			if (isNone())
			{
				result = "none";
			}
			else if (isDim())
			{
				result = new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("dim(").Append(asDim()).ToString()).Append(")").ToString();
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return result;
		}
		
		public virtual bool eq(DimOption obj)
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
				// Requires the same variant and equal payloads through value.Equals, which for a
				// Dim goes through Dim.Equals and from there to Dim.eq.
				result = ((variant == obj.variant) && ((value == null)?obj.value == null:(!((obj.value == null))) && value.Equals(obj.value)))?true:false;
			}
			return result;
		}
		
		public override bool Equals(System.Object obj)
		{
			bool result = ((obj is DimOption) && this.eq((DimOption) obj))?true:false;
			return result;
		}
		
		/// <summary>
		/// none hashes to 1601 ^ TYPE_HASH; dim starts from 1523 and XORs in Dim.GetHashCode, which
		/// the Dim caches on its own side.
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

		/// <summary>
		/// Shallow copy: the clone shares the held Dim and the cached hash.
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
}
