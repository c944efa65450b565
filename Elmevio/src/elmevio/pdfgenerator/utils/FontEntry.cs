/*
 * Serves as a map key for fonts, combining a normalized family name with bold and italic flags.
 * The name is normalized once in the constructor, and the hash is precomputed from that name and
 * the flags. As a result, "Times Roman" and "timesroman" with the same flags are equal keys.
 */
using System;
using System.Text;
using com.ms.vjsharp.lang;

namespace elmevio.pdfgenerator.utils
{
	public class FontEntry
	{
		public readonly System.String name;
		/// <summary>
		/// Keeps the name as given. Neither Equals nor the hash uses it.
		/// </summary>
		public readonly System.String sourceName;
		public readonly bool isBold;
		public readonly bool isItalic;
		private readonly int hashCode;
		
		public FontEntry(System.String name, bool isBold, bool isItalic)
		{
			sourceName = name;
			this.name = transformName(name);
			this.isBold = isBold;
			this.isItalic = isItalic;
			// Must run after isBold and isItalic are assigned, because computeHashCode reads them.
			hashCode = computeHashCode(this.name);
		}
		
		private static System.String transformName(System.String name)
		{
			if (name == null)
			{
			    return null;
			}

            StringBuilder sb = new StringBuilder();
            for (int i = 0;i < name.Length; i++)
			{
				if (name[i] != ' ')
					sb.Append(name[i]);
			}
            return sb.ToString().ToLower();
        }
		
		private int computeHashCode(System.String n)
		{
            int hash = com.ms.vjsharp.lang.StringImpl.hashCode(n);
			if (isBold)
				hash ^= 12345;
			if (isItalic)
				hash ^= 932343;
			
			return hash;
		}

        public override int GetHashCode()
        {
            return hashCode;
        }
		
		public override bool Equals(System.Object obj)
		{
			if (!(obj is FontEntry))
				return false;
			
			FontEntry other = (FontEntry) obj;
            // Equality uses the same normalized name and flags as the hash, which keeps the two
            // consistent for map lookups.
            return (com.ms.vjsharp.lang.StringImpl.equals(name, other.name) == true && isBold == other.isBold && isItalic == other.isItalic) != false;
            
		}

		public new virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}

        public override String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
	}
}
