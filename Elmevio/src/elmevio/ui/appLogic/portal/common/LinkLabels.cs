/*
 * Exposes the current document's link titles and whether a link can be added, as models derived
 * from a logic model. LinksFilter and LinkItemsFilter form a chain from the logic value to a flat
 * array of LinkItem. getUniqueLabelName reads that array to build a name that no existing link
 * uses.
 */
using System;
using elmevio.logic.intf.appliers;
using elmevio.reportschema.document;
using elmevio.ui.appLogic.portal.common.types;
using elmevio.ui.lang;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.portal.common {
	public class LinkLabels {
		private readonly Model linkLabelsM;
		private readonly Dictionary dictionary;
		private readonly Model canAddLinkM;
		public LinkLabels(Model logicM, Dictionary dictionary) {
			// The links model is wrapped in a CachedModel with an equals comparator before the
			// item extractor is stacked on top of it.
			var linksM = cachedModel(new FilterModel(logicM, getLinksFilter()));
			this.linkLabelsM = new FilterModel(linksM, linkLabelsExtractor());
			this.dictionary = dictionary;
			this.canAddLinkM = createDocSelectionExistM(logicM);
		}
		
		public Model getLinkLabelsM() {
			return linkLabelsM;
		}
		
		private static Filter getLinksFilter() {
			var filter = new LinksFilter();
			return filter;
		}
		
		private class LinksFilter : Filter {
			/// <summary>
			/// Returns an empty links path when there is no logic, and the logic's links otherwise.
			/// Any other option kind throws.
			/// </summary>
			public object filter(object o) {
				var logicOption = ((ExtLogic)o).getLogicOption();
				object links;
				if (logicOption.isNone()){
					links = RSContentLinksPath.EMPTY;
				} else {
					if (logicOption.isLogic()){
						var logic = logicOption.asLogic();
						links = logic.getLinks();
					} else {
						throw Err.err();
					}
				}
				return links;
			}
			
		}
		
		/// <summary>
		/// Starts from the dictionary's new-link name and checks it against the titles currently in
		/// linkLabelsM.
		/// </summary>
		public string getUniqueLabelName() {
			var items = (LinkItem[])linkLabelsM.get();
			var uniqueTitle = getUniqueTitle((string)dictionary.getNewLinkName().get(), items);
			var result = uniqueTitle;
			return result;
		}
		
		/// <summary>
		/// Numbering starts at 2 and always appends to the base title. If "Link" and "Link (2)"
		/// exist, the loop tries "Link (2)" and then returns "Link (3)".
		/// </summary>
		private static string getUniqueTitle(string title, LinkItem[] array) {
			var candidate = title;
			var number = 2;
			while (isTitleContained(candidate, array)) {
				candidate = title + " (" + number + ")";
				number++;
			}
			var result = candidate;
			return result;
		}
		
		private static bool isTitleContained(string title, LinkItem[] array) {
			var index = 0;
			while (true) {
				if (index >= array.Length) {
					break;
				}
				var item = array[index];
				Err.errN(item);
				// An exact, case-sensitive match on title; an empty array never matches.
				if (item.getTitle().Equals(title)){
					return true;
				}
				index++;
			}
			return false;
		}
		
		private Filter linkLabelsExtractor() {
			var filter = new LinkItemsFilter();
			return filter;
		}
		
		private class LinkItemsFilter : Filter {
			public object filter(object linksCache) {
				var links = (RSContentLinksPath)linksCache;
				var items = LinkLabels.getMyItems(links);
				var array = this.asArray(items);
				return array;
			}
			
			/// <summary>
			/// Copies the LinkItems into an array of the same size, keeping the same order.
			/// </summary>
			private LinkItem[] asArray(LinkItems titles) {
				var count = titles.size();
				LinkItem[] items = new LinkItem[count];
				var index = 0;
				while (index < titles.size()) {
					items[index] = titles.get(index);
					index++;
				}
				var result = items;
				return result;
			}
			
		}
		/// <summary>
		/// Flattens rows of links in row-major order. The first field is the running count of
		/// items, so rows of sizes 2 and 1 give indices 0, 1 and 2, with row and column 0/0, 0/1
		/// and 1/0.
		/// </summary>
		private static LinkItems getMyItems(RSContentLinksPath array) {
			var items = LinkItems.EMPTY;
			var row = 0;
			while (row < array.size()) {
				var column = 0;
				var count = array.get(row).size();
				while (column < count) {
					var item = LinkItem.create(items.size(), column, row, array.get(row).get(column).getTitle());
					items = items.add(item);
					column++;
				}
				row++;
			}
			var result = items;
			return result;
		}
		
		private static Model createDocSelectionExistM(Model logicM) {
			var filter = new DocSelectionExistFilter();
			Model model = new FilterModel(logicM, filter);
			return model;
		}
		
		private class DocSelectionExistFilter : Filter {
			/// <summary>
			/// Yields FALSE when there is no logic, and otherwise the logic's selection flag. Any
			/// other option kind throws.
			/// </summary>
			public object filter(object o) {
				var logicOption = ((ExtLogic)o).getLogicOption();
				object exists;
				if (logicOption.isNone()){
					exists = java.lang.Boolean.FALSE;
				} else {
					if (logicOption.isLogic()){
						var logic = logicOption.asLogic();
						exists = new java.lang.Boolean(logic.getIsSelection());
					} else {
						throw Err.errM(logicOption);
					}
				}
				return exists;
			}
			
		}
		
		public Model getCanAddLinkM() {
			return canAddLinkM;
		}
		
		private static Model cachedModel(Model model) {
			Model cached = new CachedModel(model, Comparators.getEqualsComparator());
			return cached;
		}
		
	}
	
}
