/*
 * Holds a single column length as an immutable long. create and setLen both return a fresh
 * instance, and setLen leaves the receiver unchanged. Two instances are equal when their lengths
 * are equal, and ToString gives the text form that the union types embed in their own output.
 */
using System;

namespace elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class ColWidth : schema.runtime.datatypes.ImmObject
	{
		#region "Constant fields"
		
		
		private const int TYPE_HASH = -586608570;
		
		#endregion
		#region "Normal fields"
		
		
		private int hash;
		
		/// <summary>
		/// The length; no range is enforced, so zero and negative values are stored as given.
		/// </summary>
		private readonly long len;
		
		#endregion
		#region "Static constructors, normal constructors and finalizers"
		
		
		private ColWidth(long len)
		{
			this.hash = 0;
			this.len = len;
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.ColWidth(long);
		
		#endregion
		#region "Normal methods"
		
		
		/// <summary>
		/// ColOptTableWidthOrPct and ColOptWidthOrPct build their width payloads through this
		/// factory.
		/// </summary>
		public /*factory*/ static ColWidth create(long len)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColWidth(len);
		} //-- static elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth create(long);
		
		
		public virtual long /*field*/ getLen()
		{
			return len;
		} //-- long elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.getLen();
		
		/// <summary>
		/// Returns a new ColWidth holding the new length; the receiver keeps its old value.
		/// </summary>
		public virtual ColWidth setLen(long len)
		{
			schema.runtime.err.SchemaException.ensure(true);
			return new ColWidth(len);
		} //-- elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.setLen(long);
		
		public override bool Equals(object obj)
		{
			return obj is ColWidth && eq((ColWidth) obj);
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.equals(any);
		
		public virtual bool eq(ColWidth obj)
		{
			// A null argument gives false and the same reference gives true; otherwise the lengths
			// are compared.
			if (obj == null)
			{
				return false;
			}
			else if (this == (object)obj)
			{
				return true;
			}
			else
			{
				return eqLen(this, obj);
			}
		} //-- boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.eq(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		private static bool eqLen(ColWidth o1, ColWidth o2)
		{
			// Exact comparison of the two long values.
			return o1.getLen() == o2.getLen();
		} //-- static boolean elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.eqLen(elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth, elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth);
		
		// EXPORT
		public override string ToString()
		{
			java.lang.StringBuffer res = new java.lang.StringBuffer();

			res.append("{");
			res.append("len=");
			// The length 300 produces {len=300}, which appears inside union output such as
			// explicitWidth({len=300}).
			res.append(this.getLen());
			res.append("}");
			return res.ToString();
		} //-- String elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.toString();
		
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			// The returned shallow copy holds the same length.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();

		} //-- java/lang/Object elmevio.sybelia.clipboard.html.importHtml.to_rscontent.columnwidths.types.ColWidth.clone();

		#endregion
	}
}
