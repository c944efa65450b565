/*
 * Pairs an RSReportContPtr with an int position as an immutable record. create and setContent
 * reject a null content pointer, while pos accepts any int without a range check. Each setter
 * returns a new record with one field changed and leaves the original intact. eq compares content
 * through its eq and pos numerically. GetHashCode combines both and caches the result, so it stays
 * in step with eq as long as RSReportContPtr's hash agrees with its eq.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using schema.runtime.err;
using schema.runtime.datatypes;
using ocean.common;

namespace elmevio.reportschema.selAndPtrs
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class RSContentElemPtr : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = - 650954041;
		private int hash;
		
		private readonly RSReportContPtr content;
		
		private readonly int pos;
		
		private RSContentElemPtr(RSReportContPtr content, int pos)
		{
			this.hash = 0;
			this.content = content;
			this.pos = pos;
		}
		
		public static RSContentElemPtr create(RSReportContPtr content, int pos)
		{
			SchemaException.ensure(content != null);
			SchemaException.ensure(true);
			RSContentElemPtr ret = new RSContentElemPtr(content, pos);
			return ret;
		}
		
		public virtual RSReportContPtr getContent()
		{
			RSReportContPtr ret = content;
			return ret;
		}
		
		public virtual int getPos()
		{
			int ret = pos;
			return ret;
		}
		
		public virtual RSContentElemPtr setContent(RSReportContPtr content)
		{
			SchemaException.ensure(content != null);
			RSContentElemPtr ret = new RSContentElemPtr(content, pos);
			return ret;
		}
		
		/// <summary>
		/// Returns a copy at a new position within the same content. Any int is accepted.
		/// </summary>
		public virtual RSContentElemPtr setPos(int pos)
		{
			SchemaException.ensure(true);
			RSContentElemPtr ret = new RSContentElemPtr(content, pos);
			return ret;
		}
		
		public  override bool Equals(System.Object obj)
		{
			bool ret = obj is RSContentElemPtr && eq((RSContentElemPtr) obj);
			return ret;
		}
		
		/// <summary>
		/// Equal when content matches through RSReportContPtr.eq and the positions are the same
		/// int. Content is compared first, and pos is read only if content matches.
		/// </summary>
		public virtual bool eq(RSContentElemPtr obj)
		{
			bool ret;
			if (obj == null)
			{
				ret = false;
			}
			else if (this == obj)
			{
				ret = true;
			}
			else if (eqContent(this, obj) && eqPos(this, obj))
			{
				ret = true;
			}
			else
			{
				ret = false;
			}
			return ret;
		}
		
		private static bool  eqContent(RSContentElemPtr o1, RSContentElemPtr o2)
		{
			RSReportContPtr c1 = o1.getContent();
			RSReportContPtr c2 = o2.getContent();
			bool ret = c1 == null?c2 == null:c1.eq(c2);
			return ret;
		}
		
		private static bool  eqPos(RSContentElemPtr o1, RSContentElemPtr o2)
		{
			int i1 = o1.getPos();
			int i2 = o2.getPos();
			bool ret = (i1 == i2);
			return ret;
		}
		
		/// <summary>
		/// Text takes the form {content=..., pos=5}.
		/// </summary>
		public  override string ToString()
		{
			java.lang.StringBuffer ret = new java.lang.StringBuffer();
			ret.append("{");
			ret.append("content=");
			ret.append(getContent());
			ret.append(", ");
			ret.append("pos=");
			ret.append(getPos());
			ret.append("}");
			return ret.ToString();
		}
		
		public  override int GetHashCode()
		{
			int ret;
			if (this.hash == 0)
			{
				ret = TYPE_HASH;
				// XORs the content hash and the position, each shifted by a fixed offset, onto
				// TYPE_HASH. content is dereferenced directly because create and setContent reject
				// null. pos plus its offset wraps for large values unless overflow checking is
				// enabled.
				ret ^= content.GetHashCode() + - 1452141271;
				ret ^= pos + 1227385604;
				// A result of 0 is replaced by TYPE_HASH so the zero cache marker stays
				// unambiguous.
				this.hash = (ret != 0)?ret:TYPE_HASH;
			}
			ret = this.hash;
			return ret;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual System.Object MemberwiseClone()
		{
			// Calls ObjectImpl.clone on this instance, then returns a shallow copy that shares the
			// content reference, the position and the cached hash.
			ObjectImpl.clone((System.Object) this);
			return base.MemberwiseClone();
		}
	}
}
