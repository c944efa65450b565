/*
 * Wraps a ListObjectArray of IterElemRgn values as an immutable list type. add returns a new
 * instance around the list returned by arr.add, and the receiver keeps its own readonly arr. eq
 * and GetHashCode both delegate to that array, so lists that compare equal also hash alike.
 */
using System;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using System.Text;

namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterElemRgns : schema.runtime.datatypes.ImmObject
	{
		/// <summary>
		/// Built through the public constructor, which starts from ListObjectArray.ZERO.
		/// </summary>
		public static readonly IterElemRgns EMPTY = new IterElemRgns();
		private readonly ListObjectArray arr;
		private IterElemRgns(ListObjectArray arr)
		{
			this.arr = arr;
		}
		public IterElemRgns() : this(ListObjectArray.ZERO)
		{
		}
		public virtual bool eq(elmevio.sybelia.sybelia_doc.IterElemRgns obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else 
			{
				if (this == obj)
					result = true;
				else 
					result = arr.Equals(obj.arr);
			}
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.sybelia.sybelia_doc.IterElemRgns && this.eq((elmevio.sybelia.sybelia_doc.IterElemRgns)obj);
			return result;
		}
		public virtual int size()
		{
			int result = arr.size();
			return result;
		}
		/// <summary>
		/// Rejects null elements through SchemaException.ensure before adding.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgns add(elmevio.sybelia.sybelia_doc.IterElemRgn elem)
		{
			SchemaException.ensure(elem != null);
			elmevio.sybelia.sybelia_doc.IterElemRgns result = new elmevio.sybelia.sybelia_doc.IterElemRgns(arr.add(elem));
			return result;
		}
		/// <summary>
		/// Casts the stored object back to IterElemRgn; out-of-range indexes are left to
		/// ListObjectArray.get.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn get(int ix)
		{
			IterElemRgn result = (IterElemRgn)arr.get(ix);
			return result;
		}
		/// <summary>
		/// Yields "[]" when empty and "[a, b]" otherwise, with the separator placed only between
		/// elements.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("[");
			for (int i = 0; i < this.size(); i++)
			{
				stringBuilder.Append(this.get(i));
				if (i < this.size() - 1)
				{
					stringBuilder.Append(", ");
				}
			}
			stringBuilder.Append("]");
			return stringBuilder.ToString();
		}
		public override int GetHashCode()
		{
			int result = arr.GetHashCode();
			return result;
		}
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
