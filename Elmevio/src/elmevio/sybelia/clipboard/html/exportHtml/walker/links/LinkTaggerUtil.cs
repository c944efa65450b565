using System;

using elmevio.sybelia;
using elmevio.sybelia.clipboard.html;
using elmevio.sybelia.clipboard.html.exportHtml;
using elmevio.sybelia.clipboard.html.exportHtml.walker;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links;
using elmevio.sybelia.clipboard.html.exportHtml.walker.links.types;
using elmevio.sybelia.clipboard.html.importHtml;
using elmevio.sybelia.clipboard.html.importHtml.helpers;
using elmevio.sybelia.common;
using elmevio.reportschema.document;

namespace elmevio.sybelia.clipboard.html.exportHtml.walker.links
{
	/// <summary>
	/// <code>LinkTaggerUtil</code> class provides static functionality 
	/// to tag <code>HTMLWalker</code> events with hyperlinks
	/// </summary>
	public class LinkTaggerUtil
	{
		/// <summary>
		/// Callback that receives the split of the report elements into linked and unlinked ranges.
		/// Ranges are inclusive, and a range with toIx below fromIx is empty and can still be
		/// passed in.
		/// </summary>
		public interface LinkTagger
		{
			/// <summary>
			/// occurs when a piece of unlinked content is found
			///</summary>
			/// <param name="fromIx">
			/// index of the first position of the range.
			/// </param>
			/// <param name="toIx">
			/// index of the last position of the range.
			/// </param>
			void addUnlinked(int fromIx, int toIx);

			/// <summary>
			/// occurs when a piece of linked content is found
			///</summary>
			/// <param name="fromIx">
			/// index of the first position of the range.
			/// </param>
			/// <param name="toIx">
			/// index of the last position of the range.
			/// </param>
			/// <param name="linkData">
			/// hyperlink to be inserted
			///</param>
			void addLink(int fromIx, int toIx, LinkData linkData);

			/// <returns>
			/// number of report elements to tag
			///</returns>
			int elemsNum();
		}

		/// <summary>
		/// Tags every element from 0 to elemsNum()-1 exactly once, in order. Linked ranges come
		/// from the sorted, non-overlapping links and the gaps between them go to addUnlinked.
		/// </summary>
		public static void addLinks(LinkTagger tagger, ElemsLinks links)
		{
			// With no links the whole element span is one unlinked range. With zero elements this
			// passes (0, -1).
			if (links.size() == 0)
			{
				// no links at all
				tagger.addUnlinked(0, tagger.elemsNum() - 1);
				return;
			}

			// Links are sorted and overlaps are dropped first, so the gap arithmetic below never
			// goes backwards.
			links = sort(links);

			int fromIx = 0;
			// start of a range to tag
			for (int i = 0; i < links.size(); i++)
			{
				ElemsLink link = links.get(i);
				int linkFromIx = link.getFirstElemIx();
				int linkToIx = link.getLastElemIx();
				// For a link at 0 or right after the previous one, this call is an empty range.
				// For example, links [0..2] and [3..5] give addUnlinked(0,-1) and then
				// addUnlinked(3,2).
				tagger.addUnlinked(fromIx, linkFromIx - 1);
				tagger.addLink(linkFromIx, linkToIx, link.getData());
				fromIx = linkToIx + 1;
			}
			// The trailing gap after the last link. It is empty when the last link ends at the
			// final element.
			tagger.addUnlinked(fromIx, tagger.elemsNum() - 1);
		}

		/// <summary>
		/// Returns a new collection ordered by first element index, with any link that overlaps an
		/// earlier kept link removed. The input is not changed.
		/// </summary>
		public static ElemsLinks sort(ElemsLinks linkRanges)
		{
			ElemsLink[] array = toArray(linkRanges);
			ocean.common.Sorter.sort(array, new LinkTaggerUtil.FirstElemIxComparator());
			ElemsLinks sorted = fromArray(array);
			// Validation only passes after overlaps are removed, because it demands strict
			// ordering.
			sorted = removeOverlapping(sorted);
			validateSorted(sorted);
			return sorted;
		}

		/// <summary>
		/// Keeps the first link of each overlapping run. For example, [0..4], [3..6], [5..8] keeps
		/// [0..4] and [5..8], because [3..6] is compared only with the last kept link.
		/// </summary>
		private static ElemsLinks removeOverlapping(ElemsLinks sorted)
		{
			if (sorted.size() == 0)
			{
				return sorted;
			}
			ElemsLink prev = sorted.get(0);
			ElemsLinks result = ElemsLinks.EMPTY.add(prev);
			for (int i = 1; i < sorted.size(); i++)
			{
				ElemsLink curr = sorted.get(i);
				// Equal first indexes count as overlap too, so of two links starting at the same
				// element only the one sorted first survives.
				if (curr.getFirstElemIx() <= prev.getLastElemIx())
				{
					// overlapping range
					continue;
				}
				result = result.add(curr);
				prev = curr;
			}
			return result;
		}

		/// <summary>
		/// Orders links by first element index only. Nulls are rejected, not sorted.
		/// </summary>
		public class FirstElemIxComparator : ocean.common.FullComparator
		{
			public virtual int compare(System.Object o1OrNull, System.Object o2OrNull)
			{
				SybeliaErr.errN(o1OrNull);
				SybeliaErr.errN(o2OrNull);
				return compare(((ElemsLink) o1OrNull).getFirstElemIx(), ((ElemsLink) o2OrNull).getFirstElemIx());
			}

			private int compare(int i1, int i2)
			{
				if (i1 < i2)
				{
					return - 1;
				}
				else if (i1 > i2)
				{
					return 1;
				}
				else
				{
					return 0;
				}
			}

		}

		/// <summary>
		/// Null entries are rejected while copying back.
		/// </summary>
		private static ElemsLinks fromArray(ElemsLink[] ranges)
		{
			ElemsLinks result = ElemsLinks.EMPTY;
			for (int i = 0; i < ranges.Length; i++)
			{
				ElemsLink range = ranges[i];
				SybeliaErr.errN(range);
				result = result.add(range);
			}
			return result;
		}

		private static ElemsLink[] toArray(ElemsLinks ranges)
		{
			int size = ranges.size();
			ElemsLink[] array = new ElemsLink[size];
			for (int i = 0; i < ranges.size(); i++)
			{
				array[i] = ranges.get(i);
			}
			return array;
		}

		/// <summary>
		/// Enforces that each link ends strictly before the next begins. Touching ranges such as
		/// [0..2] and [2..4] fail.
		/// </summary>
		private static void validateSorted(ElemsLinks linkRanges)
		{
			for (int i = 0; i < linkRanges.size() - 1; i++)
			{
				ElemsLink link = linkRanges.get(i);
				ElemsLink nextLink = linkRanges.get(i + 1);
				SybeliaErr.ensure(link.getLastElemIx() < nextLink.getFirstElemIx());
			}
		}

	}
}
