/*
 * Sorts DatabaseServerOption values into kinds and picks them out of a ServerHistory. An option is
 * none, server, xml or oracle, and an oracle option is split further by its descriptor into JDBC
 * thin or .NET OleDb. The tryAs methods without Value return the option itself when it is of the
 * asked kind and null otherwise, while the tryAs...Value methods return the unwrapped inner value
 * instead. The filter methods walk a history and collect the options that the matching tryAs
 * method keeps. A variant that none of a method's tests recognizes makes it throw the error
 * Err.errM builds from the value.
 */
namespace elmevio.ui.appLogic.mgrs.helpers
{
    using elmevio.config;
    using ocean.common;
    using java.lang;
    using elmevio.ui.appLogic.mgrs.types;

    public class ConfigHelper : object
    {
        /// <summary>
        /// Keeps only the server variant: a server option comes back as the same object, while
        /// none, xml and oracle options give null.
        /// </summary>
        public static DatabaseServerOption tryAsMSSql(DatabaseServerOption dso)
        { if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return dso;
            }
            else if (dso.isXml())
            {
                return null;
            }
            else {
                if (dso.isOracle()) return null;
                else throw Err.errM(dso);
            }
        }

        /// <summary>
        /// Keeps an oracle option only when its descriptor is JDBC thin; other oracle options give
        /// null, like the none, server and xml cases.
        /// </summary>
        public static DatabaseServerOption tryAsOraThin(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else if (dso.isXml())
            {
                return null;
            }
            else if (dso.isOracle())
            {
                // isThin goes through tryAsThinValue, so an oracle descriptor that is neither thin
                // nor OleDb throws here rather than giving null.
                if (isThin(dso.asOracle()))
                {
                    return dso;
                }
                else {
                    return null;
                }
            }
            else throw Err.errM(dso);
        }

        /// <summary>
        /// Mirrors tryAsOraThin but keeps an oracle option only when its descriptor is .NET OleDb.
        /// </summary>
        public static DatabaseServerOption tryAsOraOleBd(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else if (dso.isXml())
            {
                return null;
            }
            else if (dso.isOracle())
            {
                if (isOleDb(dso.asOracle()))
                {
                    return dso;
                }
                else return null;
            }
            else throw Err.errM(dso);
        }
        /// <summary>
        /// True when the descriptor unwraps as JDBC thin; it throws for a descriptor of neither
        /// known kind.
        /// </summary>
        private static bool isThin(OracleDatabaseServer ods)
        {
            return tryAsThinValue(ods.getDescriptor()) != null;
        }

        private static bool isOleDb(OracleDatabaseServer ods)
        {
            return tryAsOleDBValue(ods.getDescriptor()) != null;
        }
        
        /// <summary>
        /// Returns the thin descriptor and null for an OleDb one. tryAsOleDBValue is its mirror, so
        /// for any descriptor that does not throw, exactly one of the two is non-null.
        /// </summary>
        public static OracleJdbcThinDatabaseServerDescriptor tryAsThinValue(OracleDatabaseServerDescriptor r)
        {
            if (r.isJdbcThin())
            {
                return r.asJdbcThin();
            }
            else if (r.isDotnetOleDb())
            {
                return null;
            }
            else throw Err.errM(r);
        }
            
        public static OracleDotnetOleDbDatabaseServerDescriptor tryAsOleDBValue(OracleDatabaseServerDescriptor r)
        {
            if (r.isJdbcThin())
            {
                return null;
            }
            else if (r.isDotnetOleDb())
            {
                return r.asDotnetOleDb();
            }
            else throw Err.errM(r);
        }

        /// <summary>
        /// Keeps only the xml variant; an oracle option gives null without its descriptor being
        /// examined.
        /// </summary>
        public static DatabaseServerOption tryAsXML(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else {
                if (dso.isXml()) return dso;
                else if (dso.isOracle()) return null;
                else throw Err.errM(dso);
            }
        }


 
        /// <summary>
        /// Unlike tryAsMSSql, returns the DatabaseServer inside the option rather than the option.
        /// </summary>
        public static DatabaseServer tryAsMSSqlValue(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }   else if (dso.isServer())
            {
                return dso.asServer();
            }
            else if (dso.isXml())
            {
                return null;
            }
            else if (dso.isOracle())
            {
                return null;
            }
            else throw Err.errM(dso);
        }

        /// <summary>
        /// Returns the inner oracle server rather than the option, and only when its descriptor is
        /// thin. The descriptor test is the only difference from tryAsOraOleBdValue.
        /// </summary>
        public static OracleDatabaseServer tryAsOraThinValue(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else if (dso.isXml())
            {
                return null;
            }
            else if (dso.isOracle())
            {
                if (isThin(dso.asOracle()))
                {
                    return dso.asOracle();
                }
                else return null;
            }
            else throw Err.errM(dso);
        }

        public static OracleDatabaseServer tryAsOraOleBdValue(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else if (dso.isXml())
            {
                return null;
            }
            else if (dso.isOracle())
            {
                if (isOleDb(dso.asOracle()))
                {
                    return dso.asOracle();
                }
                else return null;
            }
            else throw Err.errM(dso);
        }


        /// <summary>
        /// Returns the inner XMLFile of an xml option and null for every other known variant.
        /// </summary>
        public static XMLFile tryAsXMLValue(DatabaseServerOption dso)
        {
            if (dso.isNone())
            {
                return null;
            }
            else if (dso.isServer())
            {
                return null;
            }
            else {
                if (dso.isXml()) return dso.asXml();
                else if (dso.isOracle()) return null;
                else throw Err.errM(dso);
            }
        }


        /// <summary>
        /// Starts from the empty list, so an empty history gives EMPTY. Each entry's server is
        /// tested with tryAsMSSql; e.g. a history of a server, an xml file and a thin oracle entry
        /// yields a list holding only the server option.
        /// </summary>
        public static DatabaseServerOptionList filterMSSQLHist(ServerHistory servHist)
        {
            DatabaseServerOptionList result = DatabaseServerOptionList.EMPTY;
            for (int i = 0; i < servHist.size(); i++)
            {
                ServerWithState e = servHist.get(i);
                DatabaseServerOption res = ConfigHelper.tryAsMSSql(e.getServer());
                if (res != null)
                {
                    // The list returned by add is assigned back, and that returned list is the one
                    // carried to the next entry.
                    result = result.add(res);
                }
            }
            return result; 
        }

        /// <summary>
        /// Same walk as filterMSSQLHist, but with tryAsOraThin. An unrecognized entry throws out of
        /// the loop, so no partial list is returned.
        /// </summary>
        public static DatabaseServerOptionList filterOraThinHist(ServerHistory servHist)
        {
        	DatabaseServerOptionList result = DatabaseServerOptionList.EMPTY;
            for (int i = 0; i < servHist.size(); i++)
            {
                ServerWithState e = servHist.get(i);
            	DatabaseServerOption res = ConfigHelper.tryAsOraThin(e.getServer());
            	if (res != null)
            	{
            		result = result.add(res);
            	}
            }
            return result;  
        }
        /// <summary>
        /// Same walk with tryAsOraOleBd; for the example history above the result is empty, since
        /// its oracle entry is thin.
        /// </summary>
        public static DatabaseServerOptionList filterOraOleDbHist(ServerHistory servHist)
        {
            DatabaseServerOptionList result = DatabaseServerOptionList.EMPTY;
            for (int i = 0; i < servHist.size(); i++)
            {
                ServerWithState e = servHist.get(i);
                DatabaseServerOption res = ConfigHelper.tryAsOraOleBd(e.getServer());
                if (res != null)
                {
                    result = result.add(res);
                }
            }
            return result;  
        }
        
        /// <summary>
        /// Same walk with tryAsXML; for the example history above only the xml file option is kept.
        /// </summary>
        public static DatabaseServerOptionList filterXMLHist(ServerHistory servHist)
        {   
           	DatabaseServerOptionList result = DatabaseServerOptionList.EMPTY;
            for (int i = 0; i < servHist.size(); i++)
            {
                ServerWithState e = servHist.get(i);
               	DatabaseServerOption res = ConfigHelper.tryAsXML(e.getServer());
            	if (res != null)
            	{
            		result = result.add(res);
            	}
            }
            return result; 
         }
    }
}
