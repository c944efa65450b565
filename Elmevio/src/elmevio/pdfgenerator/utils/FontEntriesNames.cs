/*
 * Builds a sorted array of display font names from a map keyed by FontEntry. The distinct
 * normalized family names are first collected from the keys and sorted with NameComparator. For
 * each family, one existing style variant is looked up and its mapped value is passed to a
 * FontNameGetter. Non-null results are kept in family order.
 */
using System;
using com.ms.vjsharp.lang;
using ocean.common;

namespace elmevio.pdfgenerator.utils
{
	public class FontEntriesNames
	{
		
		public static System.String[] getNames(java.util.HashMap map, FontNameGetter g)
		{
            Err.errN(map.keySet());
			System.Object[] names = getSortedNames(map.keySet());
			java.util.ArrayList list = new java.util.ArrayList();
            for (int i = 0; i < names.Length; ++i)
            {
                System.String name = (System.String)names[i];
                Err.errN(name);
                // The key is rebuilt from the already-normalized name. Stripping spaces and
                // lowercasing a second time changes nothing, so the rebuilt key matches the stored
                // one.
                FontEntry cr = createAnyExisting(map, name);
                System.Object bf = map.get(cr);
                Err.errN(bf);
                // A family contributes at most one name, the one for the first style variant
                // found, even when all four styles are present.
                addFontName(list, bf, g);
            }
		    System.String[] ret = (System.String[]) list.toArray(new System.String[list.size()]);
            Err.errN(ret);
			return ret;
		}
		
		/// <summary>
		/// Tries regular, italic, bold, then bold italic, and returns the first key whose value is
		/// non-null. If none is found, it throws the exception from Err.err().
		/// </summary>
		private static FontEntry createAnyExisting(java.util.HashMap fontCores, System.String name)
		{
            FontEntry cr;
            if (fontCores.get(cr = new FontEntry(name, false, false)) != null) return cr;
            if (fontCores.get(cr = new FontEntry(name, false, true)) != null) return cr;
            if (fontCores.get(cr = new FontEntry(name, true, false)) != null) return cr;
            if (fontCores.get(cr = new FontEntry(name, true, true)) != null) return cr;
				
			throw Err.err();
		}
		
		private static System.Object[] getSortedNames(java.util.Set set)
		{
			java.util.Iterator it = set.iterator();
			Err.errN(it);
			// A set collapses the style variants of a family into a single name, so each family is
			// sorted and listed once.
			java.util.Set names = new java.util.HashSet();
			while (it.hasNext())
			{
				FontEntry cr = (FontEntry) it.next();
				Err.errN(cr);
				names.add(cr.name);
			}
			
			System.Object[] s = names.toArray();
			Err.errN(s);
			Sorter.sort(s, new NameComparator());
			return s;
		}
		
		private static void  addFontName(java.util.ArrayList namesList, System.Object mapper, FontNameGetter g)
		{
			
			System.String name = g.tryGetBestFontName(mapper);
			if (name != null)
				namesList.add(name);
		}
		
		public class NameComparator : FullComparator
		{
			public virtual int compare(System.Object o1, System.Object o2)
			{
				System.String s1 = (System.String) o1;
				System.String s2 = (System.String) o2;
				// Orders names with StringImpl.compareTo on the normalized, space-free lowercase
				// names.
				return StringImpl.compareTo(s1, s2);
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
