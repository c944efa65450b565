/*
 * Holds an immutable pair of a RelLink and a string tblRef; create and the setters that return
 * modified copies require both to be non-null. Equality compares the link with RelLink.eq and the
 * string by content with StringImpl.equals. GetHashCode combines the same two values and caches
 * the result in the only mutable field.
 */
namespace elmevio.odl_sql.engine.planner.types {

	using System;

	using schema.runtime.datatypes;

	using schema.runtime.err;

	using com.ms.vjsharp.lang;

	using System.Text;

using elmevio.odl.intf.types.query;

	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class CTableDep : ImmObject
	{
		private const int TYPE_HASH = -1671166268;
		
		private CTableDep(RelLink link, String tblRef) : base()
		{
			this.hash = 0;
			this.link = link;
			this.tblRef = tblRef;
		}

		public static CTableDep create(RelLink link, String tblRef)
		{
			SchemaException.ensure(link != null);
			SchemaException.ensure(tblRef != null);
			CTableDep rv = new CTableDep(link, tblRef);
			
			return rv;
		}

		public virtual RelLink getLink()
		{
			RelLink rv = this.link;
			
			return rv;
		}

		public virtual String getTblRef()
		{
			String rv = this.tblRef;
			
			return rv;
		}

		public virtual CTableDep setLink(RelLink link)
		{
			SchemaException.ensure(link != null);
			CTableDep rv = new CTableDep(link, this.tblRef);
			
			return rv;
		}

		public virtual CTableDep setTblRef(String tblRef)
		{
			SchemaException.ensure(tblRef != null);
			CTableDep rv = new CTableDep(this.link, tblRef);
			
			return rv;
		}

		public override bool Equals(Object obj)
		{
			bool rv;
			rv = (obj is CTableDep && this.eq((CTableDep)obj)) ? true : false;
			
			return rv;
		}

		public virtual bool eq(CTableDep obj)
		{
			bool rv;
			if (obj == null)
			{
				rv = false;
			}
			else if (this == obj)
			{
				rv = true;
			}
			else
			{
				// The link is compared first, so the string comparison runs only when the links
				// match.
				rv = (CTableDep.eqLink(this, obj) && CTableDep.eqTblRef(this, obj)) ? true : false;
			}
			
			return rv;
		}

		/// <summary>
		/// The null branches handle a missing link on either side, though create and setLink reject
		/// a null link.
		/// </summary>
		private static bool eqLink(CTableDep o1, CTableDep o2)
		{
			RelLink v1 = o1.getLink();
			RelLink v2 = o2.getLink();
			bool rv = (v1 == null ? v2 == null : v2 != null && v1.eq(v2)) ? true : false;
			
			return rv;
		}

		private static bool eqTblRef(CTableDep o1, CTableDep o2)
		{
			String v1 = o1.getTblRef();
			String v2 = o2.getTblRef();
			bool rv = (v1 == null ? v2 == null : v2 != null && StringImpl.equals(v1, v2)) ? true : false;
			
			return rv;
		}

		public override String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("{");
			sb.Append("link=");
			sb.Append(this.getLink());
			sb.Append(", ");
			sb.Append("tblRef=");
			sb.Append(this.getTblRef());
			sb.Append("}");
			String rv = sb.ToString();
			
			return rv;
		}

		/// <summary>
		/// On the first call hash is zero, so TYPE_HASH is XORed with the link's hash plus one
		/// offset and the tblRef hash plus another. A combined result of zero is stored as
		/// TYPE_HASH, so a zero in hash always means the value is still to be computed.
		/// </summary>
		public override int GetHashCode()
		{
			int rv;
			if (this.hash == 0)
			{
				rv = CTableDep.TYPE_HASH;
				rv ^= this.link.GetHashCode() + -605876918;
				rv ^= StringImpl.hashCode(this.tblRef) + 2090322245;
				this.hash = ((rv == 0) ? (CTableDep.TYPE_HASH) : rv);
			}
			rv = this.hash;
			return rv;
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")][com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

		private readonly RelLink link;

		private readonly String tblRef;

		/// <summary>
		/// Reset to zero by the constructor, so copies from setLink and setTblRef never carry a
		/// stale hash.
		/// </summary>
		private int hash;
	}
}
