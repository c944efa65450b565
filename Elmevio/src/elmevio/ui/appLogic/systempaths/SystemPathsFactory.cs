/*
 * Adapts ocean.common.SystemPathsRetriever to the SystemPathsRetrieverIntf interface. create
 * builds a new retriever on each call, and the adapter forwards both path queries unchanged.
 */
using System;
using elmevio.ui.appLogic.intf;

namespace elmevio.ui.appLogic.systempaths {
	public class SystemPathsFactory {
		public static SystemPathsRetrieverIntf create() {
			ocean.common.SystemPathsRetriever retriever = new ocean.common.SystemPathsRetriever();
			SystemPathsRetrieverIntf spr = new SystemPathsRetrieverAdapter(retriever);
			return spr;
		}
	}

	class SystemPathsRetrieverAdapter : SystemPathsRetrieverIntf {
		public readonly ocean.common.SystemPathsRetriever spr;

		public SystemPathsRetrieverAdapter(ocean.common.SystemPathsRetriever retriever) : base() {
			spr = retriever;
		}

		public String getUserDataDir() {
			String res = spr.getUserDataDir();
			return res;
		}

		/// <summary>
		/// Returns the underlying result as is.
		/// </summary>
		public string tryGetSystemFontsDir() {
			String res = spr.tryGetSystemFontsDir();
			return res;
		}
	}
}
