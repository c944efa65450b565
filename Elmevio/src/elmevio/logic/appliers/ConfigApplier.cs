/*
 * Keeps one FullConfig value and changes it in response to configuration commands. Callers get a
 * ConfigCmd.MMIntf from getMM, and its ConfigMM forwards each command to a private do* method on
 * the owning applier. That method reads the current Configuration, builds a changed one through
 * the set* calls and writes the result back into fConf. Path and server commands go through
 * updateHist and updateServHist, which keep histories ordered most recent first, free of
 * duplicates and capped at a size limit. dispose hands back whatever fConf holds after the
 * commands so far.
 */
namespace elmevio.logic.appliers{


/********* imports *********/
using elmevio.logic.intf.types;
using elmevio.logic.appliers.helpers;
using elmevio.logic.intf.appliers;
using elmevio.config;
using ocean.common;
using FSPath = elmevio.logic.intf.appliers.FSPath;
using RGBColors = elmevio.logic.intf.types.RGBColors;
using Zoom = elmevio.config.Zoom;

public class ConfigApplier
{
    /// <summary>
    /// Reassigned on every change, so the current state is what dispose returns, which need not be
    /// the object given to the constructor.
    /// </summary>
    private FullConfig fConf;

    public ConfigApplier(FullConfig fConf)
    {
        this.fConf = fConf;
    }
    /// <summary>
    /// Returns the configuration as it stands after every command issued through any ConfigMM of
    /// this applier; nothing is reset or released.
    /// </summary>
    public virtual FullConfig dispose(){
        return fConf;
    }

    /// <summary>
    /// Each call builds a new ConfigMM, but all of them forward to this same applier, so changes
    /// made through any of them accumulate in one fConf.
    /// </summary>
    public virtual ConfigCmd.MMIntf  getMM()
    {
        ConfigCmd.MMIntf mm = createConfigMM();
        return mm;
    }


    #region MM
    /**************** MM **********************/

    private ConfigCmd.MMIntf createConfigMM()
    {
        ConfigCmd.MMIntf configMM = new ConfigMM(this);
        return configMM;
    }

    private void  doSetExportPath(FSPath path)
    { // NoUCD

        // Converts the interface-side path into the config-side FSPath by its path value before it
        // goes into the history.
        elmevio.config.FSPath cPath = elmevio.config.FSPath.create(path.getPath());

        // The change is rebuilt from the inside out: history into ExportPaths, ExportPaths into
        // Configuration, Configuration into fConf; leaving out any of these set calls would lose
        // the update.
        Configuration config = fConf.getConfig();
        ExportPaths paths = config.getExportPaths();
        FSPathHistory newExportPathHist = updateHist(paths.getExportPathHistory(), cPath, Config.MAX_HISTORY_SIZE);
        paths = paths.setExportPathHistory(newExportPathHist);
        config = config.setExportPaths(paths);
        fConf = fConf.setConfig(config);
    }

    private void  doSetImagesPath(FSPath path)
    { // NoUCD
        // Same chain as doSetExportPath, but it updates the images history in the same ExportPaths
        // value and leaves the export history as it was.
        elmevio.config.FSPath cPath = elmevio.config.FSPath.create(path.getPath());

        Configuration config = fConf.getConfig();
        ExportPaths paths = config.getExportPaths();
        FSPathHistory newImagesPathHist = updateHist(paths.getImagesPathHistory(), cPath, Config.MAX_HISTORY_SIZE);
        paths = paths.setImagesPathHistory(newImagesPathHist);
        config = config.setExportPaths(paths);
        fConf = fConf.setConfig(config);
    }



    private void  doOpenConfig(FullConfig config)
    {
        // Replaces the whole configuration, discarding every earlier change held in fConf.
        fConf = config;
    }

    private void  doAddServerToHistory(ServerWithState value)
    {
        Configuration conf = fConf.getConfig();
        // Server history has its own cap, MAX_SERV_HISTORY_SIZE, separate from the one used for
        // path histories.
        ServerHistory newHist = updateServHist(conf.getServerHistory(), value, Config.MAX_SERV_HISTORY_SIZE);
        conf = conf.setServerHistory(newHist);
        fConf = fConf.setConfig(conf);
    }

    private void  doSetToolbarFlags(ToolbarFlags tf)
    {
        Configuration conf = fConf.getConfig();
        conf = conf.setToolbarFlags(tf);
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleShowSpecialSigns()
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        // Each toggle stores the negation of the current flag, so two calls in a row restore the
        // original value.
        conf = conf.setVisualFlags(flags.setShowSpecialSigns(!flags.getShowSpecialSigns()));
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleShowTableLines()
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        conf = conf.setVisualFlags(flags.setShowTableLines(!flags.getShowTableLines()));
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleShowAllVariables()
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        conf = conf.setVisualFlags(flags.setShowAllVariables(!flags.getShowAllVariables()));
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleShowFormulas()
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        conf = conf.setVisualFlags(flags.setShowFormulas(!flags.getShowFormulas()));
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleToolboxVisible()
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        conf = conf.setVisualFlags(flags.setShowToolbox(!flags.getShowToolbox()));
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigSetZoom(Zoom z)
    {
        Configuration conf = fConf.getConfig();
        VisualFlags flags = conf.getVisualFlags();
        conf = conf.setVisualFlags(flags.setZoom(z));
        fConf = fConf.setConfig(conf);
    }

    private void  doSetLang(string lang)
    {
        Configuration conf = fConf.getConfig();
        conf = conf.setLang(lang);
        fConf = fConf.setConfig(conf);
    }

    private void  doSetUFSCompConf(UFSCompConfig ucc)
    {
        Configuration conf = fConf.getConfig();
        conf = conf.setUfsCompConfig(ucc);
        fConf = fConf.setConfig(conf);
    }

    private void  doConfigToggleMode()
    {
        Configuration conf = fConf.getConfig();
        ConfigMode mode = conf.getMode();
        ConfigMode newMode;
        // Only read-only and read-write are handled; any other mode throws before setMode runs, so
        // fConf keeps its old value.
        if (mode.isReadOnly()) newMode = ConfigMode.createReadWrite();
        else if (mode.isReadWrite()) newMode = ConfigMode.createReadOnly();
        else throw Err.errM(mode);

        conf = conf.setMode(newMode);
        fConf = fConf.setConfig(conf);
    }

    private void  doSetUserColors(RGBColors colors)
    {
        Configuration conf = fConf.getConfig();
        conf = conf.setColors(ConfigHelper.convert(colors));
        fConf = fConf.setConfig(conf);
    }

    private void  doSetGrsPath(FSPath path)
    {
        elmevio.config.FSPath cPath = elmevio.config.FSPath.create(path.getPath());

        Configuration config = fConf.getConfig();
        // Grs history entries are GrsWithLimit values, so this goes through the updateHist
        // overload that wraps the path.
        GrsHistory newHist = updateHist(config.getGrsHistory(), cPath, Config.MAX_HISTORY_SIZE);
        config = config.setGrsHistory(newHist);
        fConf = fConf.setConfig(config);
    }

    private void  doSetUfnPath(FSPath path)
    {
        elmevio.config.FSPath cPath = elmevio.config.FSPath.create(path.getPath());

        Configuration config = fConf.getConfig();
        FSPathHistory newHist = updateHist(config.getUfsHistory(), cPath, Config.MAX_HISTORY_SIZE);
        config = config.setUfsHistory(newHist);
        fConf = fConf.setConfig(config);
    }

    /// <summary>
    /// Wraps cPath with a fetch-all DataLimit, then removes, inserts and trims as the FSPathHistory
    /// overload does; an entry is removed only when eq reports it equal to this wrapped value.
    /// </summary>
    private static GrsHistory updateHist(GrsHistory hist, elmevio.config.FSPath cPath, int maxSize)
    {
        GrsWithLimit cGrs = GrsWithLimit.create(cPath, DataLimit.createFetchAll());
        for (int i = hist.size() - 1; i >= 0; i += -1)
        {
            GrsWithLimit grs = hist.get(i);
            if (grs.eq(cGrs))
            {
                hist = hist.remove(i);
            }
        }
        hist = hist.insert(0, cGrs);
        while (hist.size() > maxSize)
        {
            hist = hist.remove(hist.size() - 1);
        }
        return hist;
    }

    private static FSPathHistory updateHist(FSPathHistory hist, elmevio.config.FSPath cPath, int maxSize)
    {
        // Removes every entry equal to cPath, not just the first; scanning backwards keeps the
        // indices still to be visited valid after a removal. With maxSize 3, [A, B, C] plus B
        // gives [B, A, C], and [A, B, C] plus D gives [D, A, B, C], trimmed to [D, A, B].
        for (int i = hist.size() - 1; i >= 0; i += -1)
        {
            elmevio.config.FSPath p = hist.get(i);
            if (p.eq(cPath))
            {
                hist = hist.remove(i);
            }
        }
        // The new or repeated path always lands at index 0.
        hist = hist.insert(0, cPath);
        // Drops the oldest entries from the end until the size is at most maxSize.
        while (hist.size() > maxSize)
        {
            hist = hist.remove(hist.size() - 1);
        }
        return hist;
    }
    /// <summary>
    /// Same most-recent-first, duplicate-free, capped update as updateHist, with equality decided
    /// by ServerWithState.eq.
    /// </summary>
    private static ServerHistory updateServHist(ServerHistory hist, ServerWithState sws
        , int maxSize)
    {
        for (int i = hist.size() - 1; i >= 0; i += -1)
        {
            ServerWithState swsold = hist.get(i);
            if (swsold.eq(sws))
            {
                hist = hist.remove(i);
            }
        }
        hist = hist.insert(0, sws);
        while (hist.size() > maxSize)
        {
            hist = hist.remove(hist.size() - 1);
        }
        return hist;
    }

    #endregion

    /// <summary>
    /// Shallow copy: the copy gets its own fConf field holding the same reference, so later changes
    /// through one applier do not reassign the other's field.
    /// </summary>
    public virtual object MemberwiseClone()
    {
        return base.MemberwiseClone();
    }

    #region Subclasses
    /// <summary>
    /// Exposes the applier's private do* methods through ConfigCmd.MMIntf and keeps no state
    /// besides the owner reference.
    /// </summary>
    public class ConfigMM : ConfigCmd.MMIntf
    {
        private readonly ConfigApplier owner;

        public virtual void  openConfig(FullConfig config)
        {
            owner.doOpenConfig(config);
        }

        public virtual void  addServerToHistory(ServerWithState value)
        {
            owner.doAddServerToHistory(value);
        }

        public virtual void  setToolbarFlags(ToolbarFlags value)
        {
            owner.doSetToolbarFlags(value);
        }

        public virtual void  configToggleShowSpecialSigns()
        {
            owner.doConfigToggleShowSpecialSigns();
        }

        public virtual void  configToggleShowTableLines()
        {
            owner.doConfigToggleShowTableLines();
        }

        public virtual void  configToggleShowAllVariables()
        {
            owner.doConfigToggleShowAllVariables();
        }

        public virtual void  configToggleShowFormulas()
        {
            owner.doConfigToggleShowFormulas();
        }

        public virtual void  configToggleToolboxVisible()
        {
            owner.doConfigToggleToolboxVisible();
        }

        public virtual void  configSetZoom(Zoom value)
        {
            owner.doConfigSetZoom(value);
        }

        public virtual void  setLang(string value)
        {
            owner.doSetLang(value);
        }

        public virtual void  setUFSCompConf(UFSCompConfig value)
        {
            owner.doSetUFSCompConf(value);
        }

        public virtual void  configToggleMode()
        {
            owner.doConfigToggleMode();
        }
        public virtual void  setUserColors(RGBColors value)
        {
            owner.doSetUserColors(value);
        }
        public virtual void  setExportPath(FSPath path)
        { // NoUCD
            owner.doSetExportPath(path);
        }
        public virtual void setImagesPath(FSPath path)
        { // NoUCD
            owner.doSetImagesPath(path);
        }
        public virtual void  setGrsPath(FSPath path)
        {
            owner.doSetGrsPath(path);
        }
	
        public virtual void  setUfnPath(FSPath path)
        {
            owner.doSetUfnPath(path);
        }

        public ConfigMM(ConfigApplier a)
        {
            this.owner = a;
        }

        /// <summary>
        /// A copy shares the same owner, so commands through either copy change the same applier.
        /// </summary>
        public virtual object MemberwiseClone()
        {
            return base.MemberwiseClone();
        }
    }
    #endregion
}

} //end of namespace elmevio.logic.appliers
