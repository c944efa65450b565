/*
 * Converts a configuration read from the file format into the application's config model, starting
 * from map(Configuration) or map(FullConfig), the only public entry points. Each call descends the
 * tree through private overloads of map that C# picks by the static type of each getter's result.
 * Records are rebuilt field by field through their create factories. Tagged unions are matched by
 * a chain of is-tests that throws the result of Err.errM on an unknown tag, and lists are folded
 * from an EMPTY value with add. Flags, language and quiet mode pass through unchanged, and no
 * state is shared, so calls may run in any order.
 */
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperConfigFromFF
    {
        /// <summary>
        /// Arguments go to create by position, so reordering them would silently swap fields whose
        /// types match. Only getLang() is passed without any conversion.
        /// </summary>
        public static elmevio.config.Configuration map(elmevio.fileformat.types.config.Configuration c)
        {
            elmevio.config.Configuration ret = elmevio.config.Configuration.create(map(c.getExportPaths()), map(c.getGrsHistory()), map(c.getUfsHistory()), map(c.getServerHistory()), map(c.getVisualFlags()), map(c.getToolbarFlags()), c.getLang(), map(c.getUfsCompConfig()), map(c.getMode()), map(c.getColors()));
            return ret;
        }
        
        /// <summary>
        /// All ten toolbar flags are copied as read, in the positional order create expects.
        /// </summary>
        private static elmevio.config.ToolbarFlags map(elmevio.fileformat.types.config.ToolbarFlags tf)
        {
            elmevio.config.ToolbarFlags ret = elmevio.config.ToolbarFlags.create(tf.getRepository(), tf.getStandard(), tf.getFormat(), tf.getBorder(), tf.getExpr(), tf.getView(), tf.getOddl(), tf.getAdvancedFormat(), tf.getPage(), tf.getDataToolbar());
            return ret;
        }
        
        /// <summary>
        /// Only zoom needs its own mapping; the five show flags are copied unchanged.
        /// </summary>
        private static elmevio.config.VisualFlags map(elmevio.fileformat.types.config.VisualFlags vf)
        {
            elmevio.config.VisualFlags ret = elmevio.config.VisualFlags.create(vf.getShowSpecialSigns(), vf.getShowTableLines(), vf.getShowAllVariables(), vf.getShowFormulas(), map(vf.getZoom()), vf.getShowToolbox());
            return ret;
        }
        
        /// <summary>
        /// The URI and XSD values are passed straight to create.
        /// </summary>
        private static elmevio.config.XMLFile map(elmevio.fileformat.types.config.XMLFile f)
        {
            elmevio.config.XMLFile ret = elmevio.config.XMLFile.create(f.getUri(), f.getXsd());
            return ret;
        }
        
        /// <summary>
        /// Provider and data source are copied without change.
        /// </summary>
        private static elmevio.config.OracleDotnetOleDbDatabaseServerDescriptor map(elmevio.fileformat.types.config.OracleDotnetOleDbDatabaseServerDescriptor d)
        {
            elmevio.config.OracleDotnetOleDbDatabaseServerDescriptor ret = elmevio.config.OracleDotnetOleDbDatabaseServerDescriptor.create(d.getProvider(), d.getDatasource());
            return ret;
        }
        
        /// <summary>
        /// Address and database are copied without change.
        /// </summary>
        private static elmevio.config.OracleJdbcThinDatabaseServerDescriptor map(elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor d)
        {
            elmevio.config.OracleJdbcThinDatabaseServerDescriptor ret = elmevio.config.OracleJdbcThinDatabaseServerDescriptor.create(d.getAddress(), d.getDatabase());
            return ret;
        }
        
        /// <summary>
        /// A descriptor is either JDBC thin or .NET OLE DB, and each arm calls the matching
        /// overload above. Any other tag throws the result of Err.errM(d).
        /// </summary>
        private static elmevio.config.OracleDatabaseServerDescriptor map(elmevio.fileformat.types.config.OracleDatabaseServerDescriptor d)
        {
            elmevio.config.OracleDatabaseServerDescriptor ret;
            
            if (d.isJdbcThin())
                ret = elmevio.config.OracleDatabaseServerDescriptor.createJdbcThin(map(d.asJdbcThin()));
            else if (d.isDotnetOleDb())
                ret = elmevio.config.OracleDatabaseServerDescriptor.createDotnetOleDb(map(d.asDotnetOleDb()));
            else
                throw ocean.common.Err.errM(d);
            
            return ret;
        }
        
        /// <summary>
        /// The descriptor union goes through the overload above, while the user value is copied as
        /// is.
        /// </summary>
        private static elmevio.config.OracleDatabaseServer map(elmevio.fileformat.types.config.OracleDatabaseServer s)
        {
            elmevio.config.OracleDatabaseServer ret = elmevio.config.OracleDatabaseServer.create(map(s.getDescriptor()), s.getUser());
            return ret;
        }
        
        /// <summary>
        /// Plain server entries carry address, database and user, and all three are copied
        /// unchanged.
        /// </summary>
        private static elmevio.config.DatabaseServer map(elmevio.fileformat.types.config.DatabaseServer ds)
        {
            elmevio.config.DatabaseServer ret = elmevio.config.DatabaseServer.create(ds.getAddress(), ds.getDatabase(), ds.getUser());
            return ret;
        }
        
        /// <summary>
        /// Four arms cover none, a plain server, an XML file and an Oracle server, and each payload
        /// is mapped by its own overload. A value with no known tag throws instead of falling back
        /// to none.
        /// </summary>
        private static elmevio.config.DatabaseServerOption map(elmevio.fileformat.types.config.DatabaseServerOption d)
        {
            elmevio.config.DatabaseServerOption ret;
            
            if (d.isNone())
                ret = elmevio.config.DatabaseServerOption.createNone();
            else if (d.isServer())
                ret = elmevio.config.DatabaseServerOption.createServer(map(d.asServer()));
            else if (d.isXml())
                ret = elmevio.config.DatabaseServerOption.createXml(map(d.asXml()));
            else if (d.isOracle())
                ret = elmevio.config.DatabaseServerOption.createOracle(map(d.asOracle()));
            else
                throw ocean.common.Err.errM(d);
            
            return ret;
        }
        
        /// <summary>
        /// The state cases carry no payload, so each arm only calls the matching factory. An
        /// unknown tag throws.
        /// </summary>
        private static elmevio.config.ServerState map(elmevio.fileformat.types.config.ServerState s)
        {
            elmevio.config.ServerState ret;
            
            if (s.isOnline())
                ret = elmevio.config.ServerState.createOnline();
            else if (s.isOffline())
                ret = elmevio.config.ServerState.createOffline();
            else if (s.isNoDataSource())
                ret = elmevio.config.ServerState.createNoDataSource();
            else
                throw ocean.common.Err.errM(s);
            
            return ret;
        }
        
        /// <summary>
        /// Pairs a server with its state; both halves go through their own overloads.
        /// </summary>
        private static elmevio.config.ServerWithState map(elmevio.fileformat.types.config.ServerWithState s)
        {
            elmevio.config.ServerWithState ret = elmevio.config.ServerWithState.create(map(s.getServer()), map(s.getState()));
            return ret;
        }
        
        /// <summary>
        /// Walks indices 0 to size()-1 and reassigns ret from each add, building the result up from
        /// EMPTY. For a history of three entries add runs three times; for an empty one EMPTY
        /// itself is returned.
        /// </summary>
        private static elmevio.config.ServerHistory map(elmevio.fileformat.types.config.ServerHistory s)
        {
            elmevio.config.ServerHistory ret = elmevio.config.ServerHistory.EMPTY;
            
            for (
              int i = 0; 
              i < s.size(); 
              i++
              )
            {
                ret = ret.add(map(s.get(i)));
            }
            
            return ret;
        }
        
        /// <summary>
        /// The row limit's payload goes to createRowLimit as read, with no conversion or range
        /// check in this method.
        /// </summary>
        private static elmevio.config.DataLimit map(elmevio.fileformat.types.config.DataLimit d)
        {
            elmevio.config.DataLimit ret;
            
            if (d.isFetchAll())
                ret = elmevio.config.DataLimit.createFetchAll();
            else if (d.isRowLimit())
                ret = elmevio.config.DataLimit.createRowLimit(d.asRowLimit());
            else
                throw ocean.common.Err.errM(d);
            
            return ret;
        }
        
        /// <summary>
        /// Same fold as the server history: empty input yields FSPathHistory.EMPTY, and otherwise
        /// there is one add per entry in index order.
        /// </summary>
        private static elmevio.config.FSPathHistory map(elmevio.fileformat.types.config.FSPathHistory s)
        {
            elmevio.config.FSPathHistory ret = elmevio.config.FSPathHistory.EMPTY;
            
            for (int i = 0; i < s.size(); i++)
            {
                ret = ret.add(map(s.get(i)));
            }
            
            return ret;
        }
        
        /// <summary>
        /// The path value is copied into create unchanged.
        /// </summary>
        private static elmevio.config.FSPath map(elmevio.fileformat.types.config.FSPath s)
        {
            elmevio.config.FSPath ret = elmevio.config.FSPath.create(s.getPath());
            return ret;
        }
        
        /// <summary>
        /// The file name goes through its own overload and the limit through the DataLimit union
        /// above.
        /// </summary>
        private static elmevio.config.GrsWithLimit map(elmevio.fileformat.types.config.GrsWithLimit s)
        {
            elmevio.config.GrsWithLimit ret = elmevio.config.GrsWithLimit.create(map(s.getFileName()), map(s.getDataLimit()));
            return ret;
        }
        
        /// <summary>
        /// Folded like the other histories, keeping index order and returning GrsHistory.EMPTY for
        /// an empty input.
        /// </summary>
        private static elmevio.config.GrsHistory map(elmevio.fileformat.types.config.GrsHistory s)
        {
            elmevio.config.GrsHistory ret = elmevio.config.GrsHistory.EMPTY;
            
            for (
              int i = 0; 
              i < s.size(); 
              i++
              )
            {
                ret = ret.add(map(s.get(i)));
            }
            
            return ret;
        }
        
        /// <summary>
        /// The export and image path histories are each mapped by their own overload.
        /// </summary>
        private static elmevio.config.ExportPaths map(elmevio.fileformat.types.config.ExportPaths s)
        {
            elmevio.config.ExportPaths ret = elmevio.config.ExportPaths.create(map(s.getExportPathHistory()), map(s.getImagesPathHistory()));
            return ret;
        }
        
        /// <summary>
        /// None carries nothing, and a path is rebuilt through its own overload. Any other tag
        /// throws.
        /// </summary>
        private static elmevio.config.FSPathOption map(elmevio.fileformat.types.config.FSPathOption s)
        {
            elmevio.config.FSPathOption ret;
            
            if (s.isNone())
                ret = elmevio.config.FSPathOption.createNone();
            else if (s.isPath())
                ret = elmevio.config.FSPathOption.createPath(map(s.asPath()));
            else
                throw ocean.common.Err.errM(s);
            
            return ret;
        }
        
        /// <summary>
        /// Only read-only and read-write are known, so any other tag throws.
        /// </summary>
        private static elmevio.config.ConfigMode map(elmevio.fileformat.types.config.ConfigMode s)
        {
            elmevio.config.ConfigMode ret;
            
            if (s.isReadOnly())
                ret = elmevio.config.ConfigMode.createReadOnly();
            else if (s.isReadWrite())
                ret = elmevio.config.ConfigMode.createReadWrite();
            else
                throw ocean.common.Err.errM(s);
            
            return ret;
        }
        
        /// <summary>
        /// The configuration goes through map(Configuration) and the config file through its own
        /// overload, while the quiet-mode flag is copied.
        /// </summary>
        public static elmevio.config.FullConfig map(elmevio.fileformat.types.config.FullConfig s)
        {
            elmevio.config.FullConfig ret = elmevio.config.FullConfig.create(map(s.getConfig()), map(s.getConfigFile()), s.getQuietMode());
            return ret;
        }
        
        /// <summary>
        /// Normal zoom carries a value that is passed straight through; page width and all page
        /// carry none. A normal zoom keeps its payload unchanged, while a page-width zoom becomes
        /// createPageWidth().
        /// </summary>
        private static elmevio.config.Zoom map(elmevio.fileformat.types.config.Zoom z)
        {
            elmevio.config.Zoom ret;
            
            if (z.isNormal())
                ret = elmevio.config.Zoom.createNormal(z.asNormal());
            else if (z.isPageWidth())
                ret = elmevio.config.Zoom.createPageWidth();
            else if (z.isAllPage())
                ret = elmevio.config.Zoom.createAllPage();
            else
                throw ocean.common.Err.errM(z);
            
            return ret;
        }
        
        /// <summary>
        /// The user mode is copied, and the options descend to the working-mode union.
        /// </summary>
        private static elmevio.config.UFSCompConfig map(elmevio.fileformat.types.config.UFSCompConfig c)
        {
            elmevio.config.UFSCompConfig ret = elmevio.config.UFSCompConfig.create(c.getUserMode(), map(c.getCompOpts()));
            return ret;
        }
        
        private static elmevio.config.UFSCompOptions map(elmevio.fileformat.types.config.UFSCompOptions c)
        {
            elmevio.config.UFSCompOptions ret = elmevio.config.UFSCompOptions.create(map(c.getUfsWorkingMode()));
            return ret;
        }
        
        /// <summary>
        /// Five cases, and only custom carries a payload, mapped through the CustomOptions overload
        /// below. The tests run in order, so full edit wins if a value reports several tags.
        /// </summary>
        private static elmevio.config.UFSWorkingMode map(elmevio.fileformat.types.config.UFSWorkingMode c)
        {
            elmevio.config.UFSWorkingMode ret;
            
            if (c.isFullEdit())
                ret = elmevio.config.UFSWorkingMode.createFullEdit();
            else if (c.isWithReady())
                ret = elmevio.config.UFSWorkingMode.createWithReady();
            else if (c.isReadOnly())
                ret = elmevio.config.UFSWorkingMode.createReadOnly();
            else if (c.isOnlyUFN())
                ret = elmevio.config.UFSWorkingMode.createOnlyUFN();
            else if (c.isCustom())
                ret = elmevio.config.UFSWorkingMode.createCustom(map(c.asCustom()));
            else
                throw ocean.common.Err.errM(c);
            
            return ret;
        }
        
        /// <summary>
        /// Thirteen arguments go in create's positional order. Four of them (add names, show names,
        /// show params, user-defined relations) go through their own overloads, and the other nine
        /// are copied.
        /// </summary>
        private static elmevio.config.CustomOptions map(elmevio.fileformat.types.config.CustomOptions c)
        {
            elmevio.config.CustomOptions ret = elmevio.config.CustomOptions.create(c.getDifferentIconsForUFNames(), map(c.getAddUFNames()), c.getIsTreeEditable(), c.getCanEditUFNames(), c.getUseDefaultExprFormat(), map(c.getShowUFNames()), c.getShowFun(), c.getShowStack(), map(c.getShowParams()), map(c.getShowUserDefRel()), c.getShowUFExpr(), c.getShowTypes(), c.getConfirmRemove());
            return ret;
        }
        
        /// <summary>
        /// Ask, auto and never carry no payload, so any other tag throws.
        /// </summary>
        private static elmevio.config.AddUFNames map(elmevio.fileformat.types.config.AddUFNames c)
        {
            elmevio.config.AddUFNames ret;
            
            if (c.isAsk())
                ret = elmevio.config.AddUFNames.createAsk();
            else if (c.isAuto())
                ret = elmevio.config.AddUFNames.createAuto();
            else if (c.isNever())
                ret = elmevio.config.AddUFNames.createNever();
            else
                throw ocean.common.Err.errM(c);
            
            return ret;
        }
        
        /// <summary>
        /// Six fields, and only the separate-UFN choice is a union that needs its own overload; the
        /// other five are copied.
        /// </summary>
        private static elmevio.config.ShowUFNames map(elmevio.fileformat.types.config.ShowUFNames c)
        {
            elmevio.config.ShowUFNames ret = elmevio.config.ShowUFNames.create(c.getShowUFName(), map(c.getSeparateUFN()), c.getSeparateOther(), c.getUfnFirst(), c.getValidOnly(), c.getShowOther());
            return ret;
        }
        
        /// <summary>
        /// Yes, no and both map to the cases of the same name; anything else throws.
        /// </summary>
        private static elmevio.config.SeparateUFN map(elmevio.fileformat.types.config.SeparateUFN c)
        {
            elmevio.config.SeparateUFN ret;
            
            if (c.isYes())
                ret = elmevio.config.SeparateUFN.createYes();
            else if (c.isNo())
                ret = elmevio.config.SeparateUFN.createNo();
            else if (c.isBoth())
                ret = elmevio.config.SeparateUFN.createBoth();
            else
                throw ocean.common.Err.errM(c);
            
            return ret;
        }
        
        /// <summary>
        /// Only none and folder are known here.
        /// </summary>
        private static elmevio.config.ShowParams map(elmevio.fileformat.types.config.ShowParams c)
        {
            elmevio.config.ShowParams ret;
            
            if (c.isNone())
                ret = elmevio.config.ShowParams.createNone();
            else if (c.isFolder())
                ret = elmevio.config.ShowParams.createFolder();
            else
                throw ocean.common.Err.errM(c);
            
            return ret;
        }
        
        /// <summary>
        /// Both flags are copied as read.
        /// </summary>
        private static elmevio.config.ShowUserDefRel map(elmevio.fileformat.types.config.ShowUserDefRel c)
        {
            elmevio.config.ShowUserDefRel ret = elmevio.config.ShowUserDefRel.create(c.getShowSeparateFolder(), c.getShowInEntity());
            return ret;
        }
        /// <summary>
        /// The three channel values go to create in R, G, B order, with no conversion or range
        /// check in this method.
        /// </summary>
        private static elmevio.config.RGBColor map(elmevio.fileformat.types.config.RGBColor c)
        {
            elmevio.config.RGBColor ret = elmevio.config.RGBColor.create(c.getR(), c.getG(), c.getB());
            return ret;
        }
        
        /// <summary>
        /// Colors are folded like the histories: an empty list returns RGBColors.EMPTY, and
        /// otherwise each color is added in index order.
        /// </summary>
        private static elmevio.config.RGBColors map(elmevio.fileformat.types.config.RGBColors c)
        {
            elmevio.config.RGBColors ret = elmevio.config.RGBColors.EMPTY;
            
            for (
              int i = 0; 
              i < c.size(); 
              i++
              )
            {
                ret = ret.add(map(c.get(i)));
            }
            
            return ret;
        }
    }
}
