/*
 * Models an optional Image as a tagged value: variant 0 means none with a null value, and variant
 * 1 means an Image is present. The none case is one shared instance, so createNone always returns
 * the same object. createImage and mkImage wrap an Image in a new instance. Callers test isNone or
 * isImage before asImage, which fails through ensure in the none case.
 */
using System;
namespace elmevio.ui.framework.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ImageOption : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -569895536;
		private int hash;
		/// <summary>
		/// Shared none instance built with the one-argument constructor, so its value is null.
		/// </summary>
		private static readonly ImageOption CONST_NONE = new ImageOption(0);
		private readonly int variant;
		private readonly object value;
		private ImageOption(int variant)
		{
			hash = 0;
			this.variant = variant;
			this.value = null;
		}
		/// <summary>
		/// Used for the present variant. A null value fails ensure, so createImage(null) never
		/// yields an instance.
		/// </summary>
		private ImageOption(int variant, object value)
		{
			hash = 0;
			schema.runtime.err.SchemaException.ensure(value != null);
			this.variant = variant;
			this.value = value;
		}
		public static ImageOption createNone()
		{
			ImageOption o = CONST_NONE;
			return o;
		}
		public static ImageOption createImage(Image value)
		{
			ImageOption o = new ImageOption(1, value);
			return o;
		}
		/// <summary>
		/// Shortcut that builds the Image from an index first, so mkImage(5) wraps an Image with
		/// index 5.
		/// </summary>
		public static ImageOption mkImage(int index)
		{
			ImageOption o = createImage(Image.create(index));
			return o;
		}
		public virtual bool isNone()
		{
			bool _result = variant == 0;
			return _result;
		}
		public virtual bool isImage()
		{
			bool _result = variant == 1;
			return _result;
		}
		public virtual Image asImage()
		{
			schema.runtime.err.SchemaException.ensure(isImage());
			Image _result = (Image) value;
			return _result;
		}
		public virtual void match()
		{
			if (isNone())
			{

			}
			else if (isImage())
			{

			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public virtual void matchUnpack()
		{
			if (isNone())
			{

			}
			else if (isImage())
			{
				asImage();
			}
			else
			{
				throw ocean.common.Err.errM(this);
			}
		}
		public override string ToString()
		{
			string _result;
			if (isNone())
			{
				_result = "none";
			}
			else if (isImage())
			{
				_result = "image" + "(" + asImage() + ")";
			}
			else
			{
				throw schema.runtime.err.SchemaException.err();
			}
			return _result;
		}
		/// <summary>
		/// Compares the tag first, then the payloads through their virtual Equals. Two image
		/// options with the same index are therefore equal even when they are separate instances,
		/// and none matches none through the null branch.
		/// </summary>
		public virtual bool eq(ImageOption obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (this == obj)
			{
				return true;
			}
			bool _result = variant == obj.variant && (value == null?obj.value == null:obj.value != null && value.Equals(obj.value));
			return _result;
		}
		public override bool Equals(object obj)
		{
			bool _result = obj is ImageOption && eq((ImageOption) obj);
			return _result;
		}
		/// <summary>
		/// The start value depends on the tag: variant 0 gives 1601, and variant 1 gives
		/// 1*(1-79)+1601 = 1523. The payload's hash is then XORed in, with string payloads using
		/// the Java-style string hash. The none case XORs TYPE_HASH instead.
		/// </summary>
		public override int GetHashCode()
		{
			if (hash == 0)
			{
				int h = variant * (variant - 79) + 1601;
				if (value != null)
				{
					object _obj = value;
					h ^= (_obj is string)?com.ms.vjsharp.lang.StringImpl.hashCode((string) _obj):_obj.GetHashCode();
				}
				else
				{
					h ^= TYPE_HASH;
				}
				hash = h != 0?h:TYPE_HASH;
			}
			return hash;
		}
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
