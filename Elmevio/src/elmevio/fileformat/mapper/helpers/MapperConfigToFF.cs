/*
 * Converts the designer's live configuration into the saved-file configuration types through a
 * tree of map overloads. The public entries are map(FullConfig) and map(Configuration), and each
 * fans out to one overload per nested field. Record-like types are rebuilt field by field through
 * their create factories. Variant types test each case with isX and rebuild it through the
 * matching createX, throwing Err.errM when no case matches. List types are rebuilt by adding each
 * item, in index order, to the type's EMPTY value.
 */
using elmevio.fileformat.types.config;
using ocean.common;

namespace elmevio.fileformat.mapper.helpers {
	/// <summary>
	/// Copies the in-memory designer configuration (elmevio.config) into the saved-file types, one
	/// overload of map per type. Every map returns a new file-format object and leaves its argument
	/// unchanged.
	/// </summary>
	public class MapperConfigToFF {

		/// <summary>
		/// Arguments are positional, so their order must match Configuration.create. getLang is the
		/// only value passed through as-is; every other field is converted by a map overload.
		/// </summary>
		public static Configuration map(elmevio.config.Configuration c) {
      return Configuration.create(map(c.getExportPaths()), map(c.getGrsHistory()), map(c.getUfsHistory()), map(c.getServerHistory()), map(c.getVisualFlags()), map(c.getToolbarFlags()), c.getLang(), map(c.getUfsCompConfig()), map(c.getMode()), map(c.getColors()) );
    }
    
    /// <summary>
    /// Every toolbar flag is copied unconverted, in the positional order of ToolbarFlags.create. If
    /// two neighbouring flags share a type, swapping them would still compile and would save the
    /// wrong flag.
    /// </summary>
    static ToolbarFlags map(elmevio.config.ToolbarFlags tf) {
      return ToolbarFlags.create(tf.getRepository(), tf.getStandard(), tf.getFormat(), tf.getBorder(), tf.getExpr(), tf.getView(), tf.getOddl(), tf.getAdvancedFormat(), tf.getPage(), tf.getDataToolbar() );
    }
      
		/// <summary>
		/// Only the zoom needs conversion because it is a variant; the show flags are copied
		/// directly.
		/// </summary>
		static VisualFlags map(elmevio.config.VisualFlags vf) {
      return VisualFlags.create(vf.getShowSpecialSigns(), vf.getShowTableLines(), vf.getShowAllVariables(), vf.getShowFormulas(), map(vf.getZoom()), vf.getShowToolbox() );
    }
    
		
		static XMLFile map(elmevio.config.XMLFile f) {
      return XMLFile.create(f.getUri(), f.getXsd() );
    }
    
		static OracleDotnetOleDbDatabaseServerDescriptor map(elmevio.config.OracleDotnetOleDbDatabaseServerDescriptor d) {
      return OracleDotnetOleDbDatabaseServerDescriptor.create(d.getProvider(), d.getDatasource() );
    }
    
		static OracleJdbcThinDatabaseServerDescriptor map(elmevio.config.OracleJdbcThinDatabaseServerDescriptor d) {
      return OracleJdbcThinDatabaseServerDescriptor.create(d.getAddress(), d.getDatabase() );
    }
    
		/// <summary>
		/// Each variant check maps to the file-format factory of the same name. A descriptor that
		/// matches no known variant raises Err.errM, so it is never silently written as something
		/// else. Adding a variant to elmevio.config needs a matching branch here.
		/// </summary>
		static OracleDatabaseServerDescriptor map(elmevio.config.OracleDatabaseServerDescriptor d) {
      if (d.isJdbcThin()) {
        return OracleDatabaseServerDescriptor.createJdbcThin(map(d.asJdbcThin() ));
      }
      else if (d.isDotnetOleDb()) {
        return OracleDatabaseServerDescriptor.createDotnetOleDb(map(d.asDotnetOleDb() ));
      }
      else {
        throw Err.errM(d);
      }
    }
    
    /// <summary>
    /// The descriptor goes through the variant mapper above. An unknown descriptor kind therefore
    /// throws Err.errM out of this call and out of any history being converted around it.
    /// </summary>
    static OracleDatabaseServer map(elmevio.config.OracleDatabaseServer s) {
      return OracleDatabaseServer.create(map(s.getDescriptor()), s.getUser() );
    }
    
		static DatabaseServer map(elmevio.config.DatabaseServer ds) {
      return DatabaseServer.create(ds.getAddress(), ds.getDatabase(), ds.getUser() );
    }
    
		/// <summary>
		/// None carries no payload and is recreated empty. Each other case unwraps its payload with
		/// asX and converts it through the overload for that payload's type.
		/// </summary>
		static DatabaseServerOption map(elmevio.config.DatabaseServerOption d) {
      if (d.isNone()) {
        return DatabaseServerOption.createNone();
      }
      else if (d.isServer()) {
        return DatabaseServerOption.createServer(map(d.asServer() ));
      }
      else if (d.isXml()) {
        return DatabaseServerOption.createXml(map(d.asXml() ));
      }
      else if (d.isOracle()) {
        return DatabaseServerOption.createOracle(map(d.asOracle() ));
      }
      else {
        throw Err.errM(d);
      }
    }
    
    /// <summary>
    /// The state variants carry no data, so each is recreated by its bare factory. An unrecognised
    /// state throws instead of falling back to one of the known states.
    /// </summary>
    static ServerState map(elmevio.config.ServerState s) {
      if (s.isOnline()) {
        return ServerState.createOnline();
      }
      else if (s.isOffline()) {
        return ServerState.createOffline();
      }
      else if (s.isNoDataSource()) {
        return ServerState.createNoDataSource();
      }
      else {
        throw Err.errM(s);
      }
    }
    
    static ServerWithState map(elmevio.config.ServerWithState s) {
      return ServerWithState.create(map(s.getServer()), map(s.getState()) );
    }
    
		/// <summary>
		/// Starts from ServerHistory.EMPTY and keeps the value each add returns, reading items by
		/// index from 0 to size()-1. An empty source yields EMPTY, and the reassignment is what
		/// carries each added item forward.
		/// </summary>
		static ServerHistory map(elmevio.config.ServerHistory s) {
      var history= ServerHistory.EMPTY;
      for (var i= 0; (i < s.size());i= (i + 1)) {
        history= history.add(map(s.get(i)));
      }
      return (history);
    }

    /// <summary>
    /// Fetch-all has no payload. A row limit hands its asRowLimit value to the factory unconverted,
    /// so a source row limit of 500 is saved as createRowLimit(500).
    /// </summary>
    static DataLimit map(elmevio.config.DataLimit d) {
      if (d.isFetchAll()) {
        return DataLimit.createFetchAll();
      }
      else if (d.isRowLimit()) {
        return DataLimit.createRowLimit(d.asRowLimit() );
      }
      else {
        throw Err.errM(d);
      }
    }
    
		/// <summary>
		/// Uses the same pattern as the server history: each entry is converted by its own overload
		/// and added in index order.
		/// </summary>
		static FSPathHistory map(elmevio.config.FSPathHistory s) {
      var history= FSPathHistory.EMPTY;
      for (var i= 0; (i < s.size());i= (i + 1)) {
        history= history.add(map(s.get(i)));
      }
      return (history);
    }
    
    static FSPath map(elmevio.config.FSPath s) {
      return FSPath.create(s.getPath() );
    }
    
		/// <summary>
		/// Pairs a converted file name with its data limit; an unknown limit kind throws here
		/// through map(DataLimit).
		/// </summary>
		static GrsWithLimit map(elmevio.config.GrsWithLimit s) {
      return GrsWithLimit.create(map(s.getFileName()), map(s.getDataLimit()) );
    }
    
		/// <summary>
		/// Entries are converted one at a time and added to GrsHistory.EMPTY in source index order.
		/// </summary>
		static GrsHistory map(elmevio.config.GrsHistory s) {
      var history= GrsHistory.EMPTY;
      for (var i= 0; (i < s.size());i= (i + 1)) {
        history= history.add(map(s.get(i)));
      }
      return (history);
    }
    
    /// <summary>
    /// The export and image locations stay two separate histories, each rebuilt by the history
    /// overload for its type.
    /// </summary>
    static ExportPaths map(elmevio.config.ExportPaths s) {
      return ExportPaths.create(map(s.getExportPathHistory()), map(s.getImagesPathHistory()) );
    }
    
    /// <summary>
    /// None carries no path; Path unwraps its value with asPath and rebuilds it through
    /// map(FSPath).
    /// </summary>
    static FSPathOption map(elmevio.config.FSPathOption s) {
      if (s.isNone()) {
        return FSPathOption.createNone();
      }
      else if (s.isPath()) {
        return FSPathOption.createPath(map(s.asPath() ));
      }
      else {
        throw Err.errM(s);
      }
    }
    
		/// <summary>
		/// Read-only and read-write are the only accepted modes; any other mode throws.
		/// </summary>
		static ConfigMode map(elmevio.config.ConfigMode s) {
      if (s.isReadOnly()) {
        return ConfigMode.createReadOnly();
      }
      else if (s.isReadWrite()) {
        return ConfigMode.createReadWrite();
      }
      else {
        throw Err.errM(s);
      }
    }

		/// <summary>
		/// This is the public entry for saving. The quiet-mode value is copied as-is, and the
		/// configuration and config-file parts go through their overloads. An unknown variant
		/// anywhere in the tree aborts the whole conversion through Err.errM.
		/// </summary>
		public static FullConfig map(elmevio.config.FullConfig s) {
      return FullConfig.create(map(s.getConfig()), map(s.getConfigFile()), s.getQuietMode() );
    }
		
    /// <summary>
    /// Normal zoom carries the asNormal value, passed on unconverted; page-width and all-page carry
    /// no value.
    /// </summary>
    static Zoom map(elmevio.config.Zoom z) {
      if (z.isNormal()) {
        return Zoom.createNormal(z.asNormal() );
      }
      else if (z.isPageWidth()) {
        return Zoom.createPageWidth();
      }
      else if (z.isAllPage()) {
        return Zoom.createAllPage();
      }
      else {
        throw Err.errM(z);
      }
    }

    /// <summary>
    /// The user mode is copied directly. The component options go through map(UFSCompOptions),
    /// which in turn converts the working mode.
    /// </summary>
    static UFSCompConfig map(elmevio.config.UFSCompConfig c) {
      return UFSCompConfig.create(c.getUserMode(), map(c.getCompOpts()) );
    }
    
		static UFSCompOptions map(elmevio.config.UFSCompOptions c) {
      return UFSCompOptions.create(map(c.getUfsWorkingMode()) );
    }
    
		/// <summary>
		/// There are five accepted cases. Four carry no payload, and Custom is the only one whose
		/// payload is mapped further. A mode that matches none of them throws.
		/// </summary>
		static UFSWorkingMode map(elmevio.config.UFSWorkingMode c) {
      if (c.isFullEdit()) {
        return UFSWorkingMode.createFullEdit();
      }
      else if (c.isWithReady()) {
        return UFSWorkingMode.createWithReady();
      }
      else if (c.isReadOnly()) {
        return UFSWorkingMode.createReadOnly();
      }
      else if (c.isOnlyUFN()) {
        return UFSWorkingMode.createOnlyUFN();
      }
      else if (c.isCustom()) {
        return UFSWorkingMode.createCustom(map(c.asCustom() ));
      }
      else {
        throw Err.errM(c);
      }
    }

		static CustomOptions map(elmevio.config.CustomOptions c) {
      // Of the thirteen positional arguments, four go through map overloads and nine are copied
      // as-is, all in the order of CustomOptions.create.
      return CustomOptions.create(c.getDifferentIconsForUFNames(), map(c.getAddUFNames()), c.getIsTreeEditable(), c.getCanEditUFNames(), c.getUseDefaultExprFormat(), map(c.getShowUFNames()), c.getShowFun(), c.getShowStack(), map(c.getShowParams()), map(c.getShowUserDefRel()), c.getShowUFExpr(), c.getShowTypes(), c.getConfirmRemove() );
    }
    
		static AddUFNames map(elmevio.config.AddUFNames c) {
      if (c.isAsk()) {
        return AddUFNames.createAsk();
      }
      else if (c.isAuto()) {
        return AddUFNames.createAuto();
      }
      else if (c.isNever()) {
        return AddUFNames.createNever();
      }
      else {
        throw Err.errM(c);
      }
    }
    
		static ShowUFNames map(elmevio.config.ShowUFNames c) {
      // The separation setting is the only field that needs conversion; the other five fields are
      // copied directly.
      return ShowUFNames.create(c.getShowUFName(), map(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(), c.getValidOnly(), c.getShowOther() );
    }
    
		/// <summary>
		/// Both is a case in its own right with its own factory, not a combination of Yes and No.
		/// </summary>
		static SeparateUFN map(elmevio.config.SeparateUFN c) {
      if (c.isYes()) {
        return SeparateUFN.createYes();
      }
      else if (c.isNo()) {
        return SeparateUFN.createNo();
      }
      else if (c.isBoth()) {
        return SeparateUFN.createBoth();
      }
      else {
        throw Err.errM(c);
      }
    }

		/// <summary>
		/// Only None and Folder are accepted; any other show-params value throws.
		/// </summary>
		static ShowParams map(elmevio.config.ShowParams c) {
      if (c.isNone()) {
        return ShowParams.createNone();
      }
      else if (c.isFolder()) {
        return ShowParams.createFolder();
      }
      else {
        throw Err.errM(c);
      }
    }
    
		static ShowUserDefRel map(elmevio.config.ShowUserDefRel c) {
      return ShowUserDefRel.create(c.getShowSeparateFolder(), c.getShowInEntity() );
    }
    
    static RGBColor map(elmevio.config.RGBColor c) {
      return RGBColor.create(c.getR(), c.getG(), c.getB() );
    }
    
    /// <summary>
    /// Colours are added to RGBColors.EMPTY in index order, as the histories are. Each colour goes
    /// through map(RGBColor), which copies its R, G and B values unchanged.
    /// </summary>
    static RGBColors map(elmevio.config.RGBColors c) {
      var colors= RGBColors.EMPTY;
      for (var i= 0; (i < c.size());i= (i + 1)) {
        colors= colors.add(map(c.get(i)));
      }
      return (colors);
    }
	}
}
