using System;
using System.Text;namespace elmevio.manip.impl.helpers
{
	public class CondSelHelper
	{
		/// <summary>
		/// Returns false when either argument is null; otherwise true only if some modifier's title
		/// equals the given title exactly (case-sensitive Equals).
		/// </summary>
		private static bool isTitleContained(System.String titleOrNull, elmevio.reportschema.document.RSContentModifierArray arrayOrNull)
		{
			if (titleOrNull == null || arrayOrNull == null)
			{
				return false;
			}
			for (int i = 0; i < arrayOrNull.size(); i++)
			{
				if ((arrayOrNull.get(i).getTitle().Equals(titleOrNull)))
				{
					return true;
				}
			}
			return false;
		}
	}
}
