using System;
using System.Text;namespace elmevio.manip.impl.helpers
{
	public class CondSelHelper
	{
		/// <summary>
		/// Returns false when either argument is null; otherwise true only if some modifier's title
		/// equals the given title exactly (case-sensitive Equals).
		/// </summary>
		/// <summary>
		/// The title itself when no modifier holds it yet, else the first free "title 2",
		/// "title 3", ...; null for a null title.
		/// </summary>
		public static System.String tryGetUniqueCondSelTitle(System.String titleOrNull, elmevio.reportschema.document.RSContentModifierArray arrayOrNull)
		{
			if (titleOrNull == null)
			{
				return null;
			}
			System.String title = titleOrNull;
			for (int n = 2; isTitleContained(title, arrayOrNull); n++)
			{
				title = titleOrNull + " " + n;
			}
			return title;
		}
		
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
