/*
 * Holds the font, document-cache and data-source collaborators given at construction. Each
 * createLocalApplier call hands them to a new AppSimpleApplier, so every applier shares the same
 * three instances.
 */
using elmevio.logic.intf;
using elmevio.odl.intf;

namespace elmevio.ui.appLogic.models.proxy {
	public class ApplierFactory {
		private readonly FontMS fontms;
		private readonly SybeliaDocCache cache;
		private readonly ODDLDataSource dataSource;
		
		public ApplierFactory(FontMS fontms, SybeliaDocCache cache, ODDLDataSource dataSource) {
			this.fontms = fontms;
			this.cache = cache;
			this.dataSource = dataSource;
		}
		
		public virtual AppSimpleApplier createLocalApplier() {
			var applier = new AppSimpleApplier(fontms, cache, dataSource);
			return applier;
		}
	}
	
}
