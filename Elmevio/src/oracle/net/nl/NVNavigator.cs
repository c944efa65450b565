using System;

namespace oracle.net.nl
{
	/// <summary>
	/// Finds pairs in an NVPair tree by name, ignoring case.
	/// </summary>
	public class NVNavigator
	{
		public NVNavigator()
		{
		}

		/// <summary>
		/// The first direct child of pair named name, or null.
		/// </summary>
		public virtual NVPair findNVPair(NVPair pair, String name)
		{
			if (pair == null)
				return null;
			for (int i = 0; i < pair.getListSize(); i++)
			{
				NVPair child = pair.getListElement(i);
				if (String.Compare(child.getName(), name, StringComparison.OrdinalIgnoreCase) == 0)
					return child;
			}
			return null;
		}

		/// <summary>
		/// pair itself or its first descendant named name, searched depth first, or null.
		/// </summary>
		public virtual NVPair findNVPairRecurse(NVPair pair, String name)
		{
			if (pair == null)
				return null;
			if (String.Compare(pair.getName(), name, StringComparison.OrdinalIgnoreCase) == 0)
				return pair;
			for (int i = 0; i < pair.getListSize(); i++)
			{
				NVPair found = findNVPairRecurse(pair.getListElement(i), name);
				if (found != null)
					return found;
			}
			return null;
		}
	}
}
