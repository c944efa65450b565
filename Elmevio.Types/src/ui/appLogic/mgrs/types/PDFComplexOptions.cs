/*
 * Holds an immutable set of options: a file name, two password strings and four boolean flags,
 * with value equality and a cached hash. create and each set method build a new instance through
 * the private constructor. The three strings pass non-null checks to SchemaException.ensure first,
 * while the flags accept either value. Equality compares all seven fields, the strings with
 * ordinal String.Equals and the flags by value. GetHashCode mixes the same seven fields, so equal
 * objects produce equal hashes. ToString writes every field, both password strings included, as a
 * brace-delimited list.
 */
using System;
using elmevio.odl.intf.types.erschema;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ui.appLogic.mgrs.types
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
	public class PDFComplexOptions : ImmObject 
	{
		private const int TYPE_HASH = -56083136;
		/// <summary>
		/// Cached hash code, where 0 means not yet computed; each new instance starts at 0.
		/// </summary>
		private int hash;
		private readonly String fileName;
		private readonly String userPassdw;
		private readonly String ownerPasswd;
		private readonly bool flPrint;
		private readonly bool flModifyCont;
		private readonly bool flCopy;
		private readonly bool flModifyAnnot;
		/// <summary>
		/// Stores the arguments without checking them, so the checks live in create and the set
		/// methods. The four bools are positional, so swapping two flag arguments in a call still
		/// compiles and silently exchanges their meaning.
		/// </summary>
		private PDFComplexOptions(String fileName, String userPassdw, String ownerPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot) 
		{
			this.hash = 0;
			this.fileName = fileName;
			this.userPassdw = userPassdw;
			this.ownerPasswd = ownerPasswd;
			this.flPrint = flPrint;
			this.flModifyCont = flModifyCont;
			this.flCopy = flCopy;
			this.flModifyAnnot = flModifyAnnot;
		}

		/// <summary>
		/// Arguments reach the constructor in field order; the strings must be non-null, and any
		/// combination of flags is accepted.
		/// </summary>
		public static PDFComplexOptions create(String fileName, String userPassdw, String ownerPasswd, bool flPrint, bool flModifyCont, bool flCopy, bool flModifyAnnot) 
		{
			SchemaException.ensure(fileName != null);
			SchemaException.ensure(userPassdw != null);
			SchemaException.ensure(ownerPasswd != null);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			SchemaException.ensure(true);
			PDFComplexOptions instance = new PDFComplexOptions(fileName, userPassdw, ownerPasswd, flPrint, flModifyCont, flCopy, flModifyAnnot);
			return instance;
		}

		public virtual String getFileName() 
		{
			String r = this.fileName;
			return r;
		}

		public virtual String getUserPassdw() 
		{
			String r = this.userPassdw;
			return r;
		}

		public virtual String getOwnerPasswd() 
		{
			String r = this.ownerPasswd;
			return r;
		}

		public virtual bool getFlPrint() 
		{
			bool r = this.flPrint;
			return r;
		}

		public virtual bool getFlModifyCont() 
		{
			bool r = this.flModifyCont;
			return r;
		}

		public virtual bool getFlCopy() 
		{
			bool r = this.flCopy;
			return r;
		}

		public virtual bool getFlModifyAnnot() 
		{
			bool r = this.flModifyAnnot;
			return r;
		}

		/// <summary>
		/// Each set method copies six fields from this instance and replaces one. It returns the
		/// new object and leaves this one unchanged.
		/// </summary>
		public virtual PDFComplexOptions setFileName(String fileName) 
		{
			SchemaException.ensure(fileName != null);
			PDFComplexOptions instance = new PDFComplexOptions(fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
			return instance;
		}

		public virtual PDFComplexOptions setUserPassdw(String userPassdw) 
		{
			SchemaException.ensure(userPassdw != null);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
			return instance;
		}

		public virtual PDFComplexOptions setOwnerPasswd(String ownerPasswd) 
		{
			SchemaException.ensure(ownerPasswd != null);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, this.userPassdw, ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
			return instance;
		}

		/// <summary>
		/// A bool cannot be null, so the flag setters only copy and replace.
		/// </summary>
		public virtual PDFComplexOptions setFlPrint(bool flPrint) 
		{
			SchemaException.ensure(true);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, flPrint, this.flModifyCont, this.flCopy, this.flModifyAnnot);
			return instance;
		}

		public virtual PDFComplexOptions setFlModifyCont(bool flModifyCont) 
		{
			SchemaException.ensure(true);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, flModifyCont, this.flCopy, this.flModifyAnnot);
			return instance;
		}

		public virtual PDFComplexOptions setFlCopy(bool flCopy) 
		{
			SchemaException.ensure(true);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, flCopy, this.flModifyAnnot);
			return instance;
		}

		public virtual PDFComplexOptions setFlModifyAnnot(bool flModifyAnnot) 
		{
			SchemaException.ensure(true);
			PDFComplexOptions instance = new PDFComplexOptions(this.fileName, this.userPassdw, this.ownerPasswd, this.flPrint, this.flModifyCont, this.flCopy, flModifyAnnot);
			return instance;
		}

		public override bool Equals(Object obj) 
		{
			bool r = obj is PDFComplexOptions && eq((PDFComplexOptions) obj);
			return r;
		}

		/// <summary>
		/// A null argument gives false and the same reference gives true. Otherwise the fields are
		/// compared in declaration order, stopping at the first mismatch.
		/// </summary>
		public virtual bool eq(PDFComplexOptions obj) 
		{
			bool r;
			if (obj == null) 
			{
				r = false;
			}
			else
			{
				if (this == obj) 
				{
					r = true;
				}
				else
				{
					r = eqFileName(this, obj) && eqUserPassdw(this, obj) && eqOwnerPasswd(this, obj) && eqFlPrint(this, obj) && eqFlModifyCont(this, obj) && eqFlCopy(this, obj) && eqFlModifyAnnot(this, obj);
				}
			}

			return r;
		}

		/// <summary>
		/// Two nulls match and a single null does not. Otherwise the comparison is ordinal and
		/// case-sensitive, so "a.pdf" and "A.pdf" are unequal. The two password comparers work the
		/// same way.
		/// </summary>
		private static bool eqFileName(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			String v1 = o1.getFileName();
			String v2 = o2.getFileName();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
			return r;
		}

		private static bool eqUserPassdw(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			String v1 = o1.getUserPassdw();
			String v2 = o2.getUserPassdw();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
			return r;
		}

		private static bool eqOwnerPasswd(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			String v1 = o1.getOwnerPasswd();
			String v2 = o2.getOwnerPasswd();
			bool r = v1 == null ? v2 == null : (v2 != null && v1.Equals(v2));
			return r;
		}

		/// <summary>
		/// Flags are compared directly; the three comparers below match this one.
		/// </summary>
		private static bool eqFlPrint(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			bool n1 = o1.getFlPrint();
			bool n2 = o2.getFlPrint();
			bool r = n1 == n2;
			return r;
		}

		private static bool eqFlModifyCont(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			bool n1 = o1.getFlModifyCont();
			bool n2 = o2.getFlModifyCont();
			bool r = n1 == n2;
			return r;
		}

		private static bool eqFlCopy(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			bool n1 = o1.getFlCopy();
			bool n2 = o2.getFlCopy();
			bool r = n1 == n2;
			return r;
		}

		private static bool eqFlModifyAnnot(PDFComplexOptions o1, PDFComplexOptions o2) 
		{
			bool n1 = o1.getFlModifyAnnot();
			bool n2 = o2.getFlModifyAnnot();
			bool r = n1 == n2;
			return r;
		}

		/// <summary>
		/// For example, fileName "a.pdf", passwords "u" and "o" and all flags false give
		/// "{fileName=a.pdf, userPassdw=u, ownerPasswd=o, flPrint=false, flModifyCont=false,
		/// flCopy=false, flModifyAnnot=false}".
		/// </summary>
		public override String ToString() 
		{
			System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("{");
			str.Append("fileName=");
			str.Append(getFileName());
			str.Append(", ");
			str.Append("userPassdw=");
			str.Append(getUserPassdw());
			str.Append(", ");
			str.Append("ownerPasswd=");
			str.Append(getOwnerPasswd());
			str.Append(", ");
			str.Append("flPrint=");
			// The explicit literals give lowercase "true"/"false", where bool.ToString would give
			// "True"/"False".
			str.Append(getFlPrint() ? "true" : "false");
			str.Append(", ");
			str.Append("flModifyCont=");
			str.Append(getFlModifyCont() ? "true" : "false");
			str.Append(", ");
			str.Append("flCopy=");
			str.Append(getFlCopy() ? "true" : "false");
			str.Append(", ");
			str.Append("flModifyAnnot=");
			str.Append(getFlModifyAnnot() ? "true" : "false");
			str.Append("}");
			String r = str.ToString();
			return r;
		}

		/// <summary>
		/// Computed on the first call and reused afterwards. Each string hash from
		/// StringImpl.hashCode is offset by its own constant and XORed into TYPE_HASH, and then
		/// each flag XORs in one of two constants.
		/// </summary>
		public override int GetHashCode() 
		{
			if (this.hash == 0) 
			{
				int h = TYPE_HASH;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.fileName) + 2059860855;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.userPassdw) + -605723297;
				h ^= com.ms.vjsharp.lang.StringImpl.hashCode(this.ownerPasswd) + -853702687;
				// The two constants for each flag are bitwise complements; for example,
				// ~1096720951 equals -1096720952. Flipping one flag therefore inverts every bit of
				// the combined hash.
				h ^= !this.flPrint ? -1096720952 : 1096720951;
				h ^= !this.flModifyCont ? 39328317 : -39328318;
				h ^= !this.flCopy ? -1697556140 : 1697556139;
				h ^= !this.flModifyAnnot ? 1221054729 : -1221054730;
				// A result of 0 would read as "not computed", so it is stored as TYPE_HASH
				// (-56083136) instead.
				this.hash = h == 0 ? TYPE_HASH : h;
			}

			return this.hash;
		}

		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual Object MemberwiseClone() 
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
