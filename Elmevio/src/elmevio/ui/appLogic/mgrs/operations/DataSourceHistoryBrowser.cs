/*
 * Shows a resizable OK/Cancel dialog that lists earlier data sources from the configuration
 * history of the same kind as a given pattern option, and returns the one the user picked. The
 * static show builds an instance whose constructor seeds the selection model with the pattern and
 * assembles the dialog content. The list takes its items from a FilterModel over the config model:
 * HistoryFilter turns the full config into an array of matching history entries, and
 * PrettyPrintFilter renders each entry as a line of labelled values. On OK a selected value
 * becomes an ok result, while a None selection or Cancel gives a cancel result. Any other dialog
 * or option state raises an error.
 */
using java.lang;
using elmevio.ui.appLogic.dialog;
using elmevio.ui.appLogic.dialog.types;
using elmevio.ui.framework;
using elmevio.ui.lang;
using Filter = ocean.models.Filter;

namespace elmevio.ui.appLogic.mgrs.operations
{
	public class DataSourceHistoryBrowser
	{
		/// <summary>
		/// EQ joins each localized label to its value, and CM separates the label/value pairs in
		/// the prettyPrint output.
		/// </summary>
		private const string EQ = " = ";
		private const string CM = ", ";
		private const int HIST_LIST_ROWS = 10;
		private const int HIST_LIST_WIDTH = 500;
		
		/// <summary>
		/// Holds the list's current selection as an ObjectOption; it starts as a value wrapping the
		/// pattern, and the list writes to it through its setter.
		/// </summary>
		private readonly ocean.models.SimpleModel selectSM;
		private readonly Dictionary dictionary;
		private readonly elmevio.ui.compLib.@base.CompsFactory cf;
		private readonly DialogContent content;
		private readonly elmevio.config.DatabaseServerOption pattern;
		private readonly ocean.models.Model configM;
		
		/// <summary>
		/// Entry point: builds a browser for one dialog and blocks in show until the dialog closes.
		/// </summary>
		public static elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult show(ParentComp pc, elmevio.ui.compLib.@base.CompsFactory cf, ocean.models.Model titleM, ocean.models.Model headerM, ocean.models.Model configM, Dictionary dictionary, elmevio.config.DatabaseServerOption pattern)
		{
			DataSourceHistoryBrowser b = new DataSourceHistoryBrowser(cf, headerM, configM, dictionary, pattern);
			return b.show(pc, titleM);
		}
		
		private elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult show(ParentComp pc, ocean.models.Model titleM)
		{
			DialogResult r = OkCancelDialog.showResizable(pc, cf, titleM, content, dictionary);
			elmevio.ui.compLib.@base.ObjectOption option;
			elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult result_ref;
			// OK alone does not mean a source was chosen: a None selection is mapped to the same
			// cancel result as the Cancel button.
			if (r.isOK())
			{
				option = (elmevio.ui.compLib.@base.ObjectOption)selectSM.get();
				if (option.isValue())
				{
					result_ref = elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult.createOk((elmevio.config.DatabaseServerOption)option.asValue());
				}
				else if (option.isNone())
				{
					result_ref = elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult.createCancel();
				}
				else
				{
					throw ocean.common.Err.errM(option);
				}
			}
			else if (r.isCANCEL())
			{
				result_ref = elmevio.ui.appLogic.mgrs.types.DatabaseHistoryResult.createCancel();
			}
			else
			{
				throw ocean.common.Err.errM(r);
			}
			return result_ref;
		}
		
		private DataSourceHistoryBrowser(elmevio.ui.compLib.@base.CompsFactory cf, ocean.models.Model headerM, ocean.models.Model configM, Dictionary dictionary, elmevio.config.DatabaseServerOption pattern)
		{
			this.cf = cf;
			this.dictionary = dictionary;
			this.configM = configM;
			this.pattern = pattern;
			// Order matters: selectSM, configM and pattern must be set before createMainPanel,
			// because createDataSetsList reads all three.
			selectSM = new ocean.models.SimpleModel(elmevio.ui.compLib.@base.ObjectOption.createValue(pattern));
			content = new DialogContent(headerM, createMainPanel());
		}
		
		private CompHandle createMainPanel()
		{
			Panel pnl = elmevio.ui.framework.FrameworkCreator.createPanel(new elmevio.ui.appLogic.layouts.GridLayout());
			pnl.add(cf.createTextLabel(dictionary.getDataSourceHistBrowserMsg()), elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createTop()));
			pnl.add(createDataSetsList(), elmevio.ui.appLogic.layouts.GridLayout.createLocation(elmevio.ui.appLogic.layouts.GridLocation.createCenter()));
			return pnl.getHandle();
		}
		
		private CompHandle createDataSetsList()
		{
			// The printer needs this instance because every label comes from the instance's
			// dictionary.
			Filter printDSOFilter = new DataSourceHistoryBrowser.PrettyPrintFilter(this);
			
			ocean.models.Model histM = getHistM(configM, pattern);
			
			// The list writes selections through selectSM's setter, shows selectSM's model as the
			// current selection, takes its items from histM and renders each item through
			// printDSOFilter.
			elmevio.ui.compLib.@base.ListAction la = new elmevio.ui.compLib.@base.ListAction(selectSM.getSetter(), elmevio.ui.appLogic.helpers.CompsHelper.MODEL_TRUE, selectSM.getModel(), histM, printDSOFilter);
			CompHandle filesList = cf.createNewList(HIST_LIST_ROWS, HIST_LIST_WIDTH, la, null);
			return filesList;
		}
		
		/// <summary>
		/// Dispatches on the option kind; None renders as an empty string, and an unknown kind
		/// throws.
		/// </summary>
		private string prettyPrint(elmevio.config.DatabaseServerOption dso)
		{
			string result_ref;
			if (dso.isNone())
			{
				result_ref = "";
			}
			else if (dso.isServer())
			{
				result_ref = prettyPrint(dso.asServer());
			}
			else if (dso.isXml())
			{
				result_ref = prettyPrint(dso.asXml());
			}
			else if (dso.isOracle())
			{
				result_ref = prettyPrint(dso.asOracle());
			}
			else
			{
				throw ocean.common.Err.errM(dso);
			}
			return result_ref;
		}
		
		private string prettyPrint(elmevio.config.DatabaseServer ds)
		{
			// With dictionary labels A, D and U, a server at host h with database d and user u
			// renders as "A = h, D = d, U = u".
			string result_ref = ((string)dictionary.getDataSourceHistBrowserAddress().get()) + EQ + ds.getAddress() + CM + ((string)dictionary.getDataSourceHistBrowserDatabase().get()) + EQ + ds.getDatabase() + CM + ((string)dictionary.getDataSourceHistBrowserUser().get()) + EQ + ds.getUser();
			return result_ref;
		}
		
		private string prettyPrint(elmevio.config.XMLFile f)
		{
			string result_ref = ((string)dictionary.getDataSourceHistBrowserUri().get()) + EQ + f.getUri() + CM + ((string)dictionary.getDataSourceHistBrowserXsd().get()) + EQ + f.getXsd();
			return result_ref;
		}
		
		/// <summary>
		/// The descriptor picks the first two pairs (address/database for JDBC thin,
		/// provider/datasource for OLE DB), and the user pair is then appended in both cases, e.g.
		/// "P = p, S = s, U = u".
		/// </summary>
		private string prettyPrint(elmevio.config.OracleDatabaseServer ods)
		{
			elmevio.config.OracleDatabaseServerDescriptor d = ods.getDescriptor();
			string result_ref = "";
			if (d.isJdbcThin())
			{
				elmevio.config.OracleJdbcThinDatabaseServerDescriptor thin = d.asJdbcThin();
				result_ref = ((string)dictionary.getDataSourceHistBrowserAddress().get()) + EQ + thin.getAddress() + CM + ((string)dictionary.getDataSourceHistBrowserDatabase().get()) + EQ + thin.getDatabase();
			}
			else if (d.isDotnetOleDb())
			{
				elmevio.config.OracleDotnetOleDbDatabaseServerDescriptor oleDb = d.asDotnetOleDb();
				result_ref = ((string)dictionary.getDataSourceHistBrowserProvider().get()) + EQ + oleDb.getProvider() + CM + ((string)dictionary.getDataSourceHistBrowserDatasource().get()) + EQ + oleDb.getDatasource();
			}
			else
			{
				throw ocean.common.Err.errM(d);
			}
			result_ref = (result_ref + CM) + ((string)dictionary.getDataSourceHistBrowserUser().get()) + EQ + ods.getUser();
			return result_ref;
		}
		
		/// <summary>
		/// Chooses the history slice that matches the pattern's kind, so the list only offers
		/// sources of that kind; a None pattern yields the EMPTY list, and the browser then shows
		/// no entries.
		/// </summary>
		private static elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList getHist(elmevio.config.ServerHistory servHist, elmevio.config.DatabaseServerOption pattern)
		{
			elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList result_ref;
			if (pattern.isNone())
			{
				result_ref = elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList.EMPTY;
			}
			else if (pattern.isServer())
			{
				result_ref = elmevio.ui.appLogic.mgrs.helpers.ConfigHelper.filterMSSQLHist(servHist);
			}
			else if (pattern.isXml())
			{
				result_ref = elmevio.ui.appLogic.mgrs.helpers.ConfigHelper.filterXMLHist(servHist);
			}
			else if (pattern.isOracle())
			{
				result_ref = getOraHist(servHist, pattern.asOracle());
			}
			else
			{
				throw ocean.common.Err.errM(pattern);
			}
			return result_ref;
		}
		
		/// <summary>
		/// Oracle history is split further by descriptor, so a thin pattern lists only thin entries
		/// and an OLE DB pattern lists only OLE DB entries.
		/// </summary>
		private static elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList getOraHist(elmevio.config.ServerHistory servHist, elmevio.config.OracleDatabaseServer pattern)
		{
			elmevio.config.OracleDatabaseServerDescriptor d = pattern.getDescriptor();
			elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList result_ref;
			if (d.isJdbcThin())
			{
				result_ref = elmevio.ui.appLogic.mgrs.helpers.ConfigHelper.filterOraThinHist(servHist);
			}
			else if (d.isDotnetOleDb())
			{
				result_ref = elmevio.ui.appLogic.mgrs.helpers.ConfigHelper.filterOraOleDbHist(servHist);
			}
			else
			{
				throw ocean.common.Err.errM(d);
			}
			return result_ref;
		}
		
		/// <summary>
		/// Copies the list into an array in index order; an empty list gives a zero-length array.
		/// </summary>
		private static elmevio.config.DatabaseServerOption[] convertToArr(elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList list)
		{
			int n = list.size();
			elmevio.config.DatabaseServerOption[] result_ref = new elmevio.config.DatabaseServerOption[n];
			for (int i = 0; i < n; ++i)
			{
				result_ref[i] = list.get(i);
			}
			return result_ref;
		}
		
		/// <summary>
		/// The list's items are derived from configM through HistoryFilter, which keeps them tied
		/// to the config model instead of being captured once.
		/// </summary>
		private static ocean.models.Model getHistM(ocean.models.Model configM, elmevio.config.DatabaseServerOption pattern)
		{
			ocean.models.Model result_ref = new ocean.models.FilterModel(configM, new DataSourceHistoryBrowser.HistoryFilter(pattern));
			return result_ref;
		}

        public class PrettyPrintFilter : Filter
        {
            private DataSourceHistoryBrowser browser;
            public virtual object filter(object o)
            {
                elmevio.config.DatabaseServerOption dso = (elmevio.config.DatabaseServerOption)o;
                return browser.prettyPrint(dso);
            }
            public PrettyPrintFilter(DataSourceHistoryBrowser enclosingInstance)
            {
                browser = enclosingInstance;
                // Calling GetType makes a null enclosing instance fail here with a
                // NullReferenceException, rather than later inside filter.
                enclosingInstance.GetType();
            }
        }

        public class HistoryFilter : Filter
        {
            public readonly elmevio.config.DatabaseServerOption pattern;
            public virtual object filter(object o)
            {
                // Expects the config model to hold a FullConfig; any other value makes the cast
                // throw.
                elmevio.config.FullConfig full = (elmevio.config.FullConfig)o;
                elmevio.config.ServerHistory servHist = full.getConfig().getServerHistory();
                elmevio.ui.appLogic.mgrs.types.DatabaseServerOptionList histList = getHist(servHist, pattern);
                return convertToArr(histList);
            }
            public HistoryFilter(elmevio.config.DatabaseServerOption param0)
            {
                pattern = param0;
            }
        }
	}
}
