/*
 * Holds an immutable value made of the longs x, y, w and h, the int iterNum, a required ContentRgn
 * and the hasLine flag. create checks only that content is non-null. Every set method returns a
 * new instance with one field replaced and leaves the receiver unchanged. eq compares the seven
 * fields in declaration order, using ContentRgn.eq for content, and ToString renders them as a
 * braced name=value list.
 */
using schema.runtime.err;
using schema.runtime.@internal.datatypes;
using com.ms.vjsharp.cor;
using System.Text;

namespace elmevio.sybelia.sybelia_doc
{
	[JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class IterElemRgn : schema.runtime.datatypes.ImmObject
	{
		private const int TYPE_HASH = -404787086;
		private int hash;
		private readonly long x;
		private readonly long y;
		private readonly long w;
		private readonly long h;
		private readonly int iterNum;
		/// <summary>
		/// Never null in instances from create or setContent, since both require it and the other
		/// setters pass the current content along.
		/// </summary>
		private readonly ContentRgn content;
		private readonly bool hasLine;
		/// <summary>
		/// Private and unchecked; it stores the content reference as given, so the new region
		/// shares that object with whoever passed it.
		/// </summary>
		private IterElemRgn(long x, long y, long w, long h, int iterNum, ContentRgn content, bool hasLine)
		{
			hash = 0;
			this.x = x;
			this.y = y;
			this.w = w;
			this.h = h;
			this.iterNum = iterNum;
			this.content = content;
			this.hasLine = hasLine;
		}
		/// <summary>
		/// Only content is validated; iterNum and the four longs pass through unchanged, zero and
		/// negative values included.
		/// </summary>
		public static elmevio.sybelia.sybelia_doc.IterElemRgn create(long x, long y, long w, long h, int iterNum, ContentRgn content, bool hasLine)
		{
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(content != null);
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn iterElemRgn = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return iterElemRgn;
		}
		public virtual long getX()
		{
			long result = x;
			return result;
		}
		public virtual long getY()
		{
			long result = y;
			return result;
		}
		public virtual long getW()
		{
			long result = w;
			return result;
		}
		public virtual long getH()
		{
			long result = h;
			return result;
		}
		public virtual int getIterNum()
		{
			int result = iterNum;
			return result;
		}
		public virtual ContentRgn getContent()
		{
			ContentRgn result = content;
			return result;
		}
		public virtual bool getHasLine()
		{
			bool result = hasLine;
			return result;
		}
		/// <summary>
		/// Copy-with-one-change: when r.getX() is 3, r.setX(7) returns a new region with x 7 and
		/// the same content reference, while r still reports 3.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setX(long x)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setY(long y)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setW(long w)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setH(long h)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setIterNum(int iterNum)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		/// <summary>
		/// Rejects null, so a region built through these paths always has content.
		/// </summary>
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setContent(ContentRgn content)
		{
			SchemaException.ensure(content != null);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public virtual elmevio.sybelia.sybelia_doc.IterElemRgn setHasLine(bool hasLine)
		{
			SchemaException.ensure(true);
			elmevio.sybelia.sybelia_doc.IterElemRgn result = new elmevio.sybelia.sybelia_doc.IterElemRgn(x, y, w, h, iterNum, content, hasLine);
			return result;
		}
		public override bool Equals(object obj)
		{
			bool result = obj is elmevio.sybelia.sybelia_doc.IterElemRgn && this.eq((elmevio.sybelia.sybelia_doc.IterElemRgn)obj);
			return result;
		}
		/// <summary>
		/// Returns false for null and true for the same reference without comparing fields.
		/// Otherwise it ANDs the helpers in field order and stops at the first false one. Two
		/// regions that differ only in hasLine pass six helpers and fail on eqHasLine.
		/// </summary>
		public virtual bool eq(elmevio.sybelia.sybelia_doc.IterElemRgn obj)
		{
			bool result;
			if (obj == null)
				result = false;
			else 
			{
				if (this == obj)
					result = true;
				else 
					result = eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqIterNum(this, obj) && eqContent(this, obj) && eqHasLine(this, obj);
			}
			return result;
		}
		private static bool eqX(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			long x = o1.getX();
			long x2 = o2.getX();
			bool result = x == x2;
			return result;
		}
		private static bool eqY(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			long y = o1.getY();
			long y2 = o2.getY();
			bool result = y == y2;
			return result;
		}
		private static bool eqW(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			long w = o1.getW();
			long w2 = o2.getW();
			bool result = w == w2;
			return result;
		}
		private static bool eqH(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			long h = o1.getH();
			long h2 = o2.getH();
			bool result = h == h2;
			return result;
		}
		private static bool eqIterNum(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			int iterNum = o1.getIterNum();
			int iterNum2 = o2.getIterNum();
			bool result = iterNum == iterNum2;
			return result;
		}
		/// <summary>
		/// Null-aware like the other reference comparisons, then ContentRgn.eq decides, so content
		/// is compared as that type defines it rather than by reference.
		/// </summary>
		private static bool eqContent(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			ContentRgn content = o1.getContent();
			ContentRgn content2 = o2.getContent();
			bool result = (content == null) ? content2 == null : (content2 != null && content.eq(content2));
			return result;
		}
		private static bool eqHasLine(elmevio.sybelia.sybelia_doc.IterElemRgn o1, elmevio.sybelia.sybelia_doc.IterElemRgn o2)
		{
			bool hasLine = o1.getHasLine();
			bool hasLine2 = o2.getHasLine();
			bool result = hasLine == hasLine2;
			return result;
		}
		/// <summary>
		/// With x 0, y 10, w 50, h 20, iterNum 1 and hasLine true, the output is "{x=0, y=10, w=50,
		/// h=20, iterNum=1, content=..., hasLine=True}", where content comes from
		/// ContentRgn.ToString.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append("{");
			stringBuilder.Append("x=");
			stringBuilder.Append(this.getX());
			stringBuilder.Append(", ");
			stringBuilder.Append("y=");
			stringBuilder.Append(this.getY());
			stringBuilder.Append(", ");
			stringBuilder.Append("w=");
			stringBuilder.Append(this.getW());
			stringBuilder.Append(", ");
			stringBuilder.Append("h=");
			stringBuilder.Append(this.getH());
			stringBuilder.Append(", ");
			stringBuilder.Append("iterNum=");
			stringBuilder.Append(this.getIterNum());
			stringBuilder.Append(", ");
			stringBuilder.Append("content=");
			stringBuilder.Append(this.getContent());
			stringBuilder.Append(", ");
			stringBuilder.Append("hasLine=");
			stringBuilder.Append(this.getHasLine());
			stringBuilder.Append("}");
			return stringBuilder.ToString();
		}
		/// <summary>
		/// Returns a shallow copy from base.MemberwiseClone after calling ObjectImpl.clone(this);
		/// the copy shares the same content object.
		/// </summary>
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
