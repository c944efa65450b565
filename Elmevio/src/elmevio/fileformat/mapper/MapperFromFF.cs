/*
 * Converts file-format objects into their report-schema counterparts (the types aliased with the
 * RS suffix). Each public overload builds the report-schema object through its create factory and
 * hands each component to a helper mapper class. The private overloads handle the parts this class
 * converts itself: store-node trees, clipboard options and UFN file paths. Store nodes are
 * converted recursively: a node maps its clipboard option and its children, and the children
 * collection maps each node in order. All methods are static and the class keeps no state.
 */
using elmevio.fileformat.mapper.helpers;
using elmevio.fileformat;
using ocean.common;
using StoreNodeRS = elmevio.reportschema.fileFormat.StoreNode;
using StoreNodesRS = elmevio.reportschema.fileFormat.StoreNodes;
using DataReportRS = elmevio.reportschema.fileFormat.DataReport;
using ElmevioGrsRS = elmevio.reportschema.fileFormat.ElmevioGrs;
using ElmevioUfnRS = elmevio.reportschema.fileFormat.ElmevioUfn;
using ReportRepositoryFileRS = elmevio.reportschema.repository.ReportRepositoryFile;
using UFNFilePathRS = elmevio.reportschema.fileFormat.UFNFilePath;
using RSClipboardOptionRS = elmevio.reportschema.fileFormat.RSClipboardOption;

namespace elmevio.fileformat.mapper
{
    public class MapperFromFF
    {
        /// <summary>
        /// Recurses through the node tree via the StoreNodes overload; the recursion stops at nodes
        /// whose children collection has size 0, because the loop there never runs.
        /// </summary>
        private static StoreNodeRS map(StoreNode s)
        {
            return StoreNodeRS.create(s.getText(), map(s.getClipboardOpt()), map(s.getChildren()));
        }

        private static StoreNodesRS map(StoreNodes s)
        {

            // The result of each add is assigned back to r, and indices run from 0 to size-1, so
            // input order is kept. An empty input returns StoreNodesRS.EMPTY itself.
            StoreNodesRS r = StoreNodesRS.EMPTY;

            for (int i = 0; i < s.size(); i++)
            {
                r = r.add(map(s.get(i)));
            }

            return r;

        }

        public static DataReportRS map(DataReport s)
        {
            // Optional parts are read with try-prefixed getters and passed to try-prefixed helper
            // mappers. Required parts go through the plain map calls.
            return DataReportRS.create(MapperRSFromFF.map(s.getRpt()),
                        MapperOdlFromFF.map(s.getData()),
                        map(s.getStore()),
                        MapperErschemaFromFF.tryMap(s.tryGetOddl()),
                        MapperRSQueryFromFF.map(s.getArgs()),
						MapperUfnFromFF.tryMap(s.tryGetUfs())
                        );
        }

        /// <summary>
        /// The argument order must match ElmevioGrsRS.create. Neighbouring parameters have the
        /// same mapper types, so a swap would not be caught by the compiler.
        /// </summary>
        public static ElmevioGrsRS map(ElmevioGrs s)
        {
            // Of all the arguments, only the UFN file path goes through this class's own tryMap,
            // so a null from tryGetUfnFile stays null in the result.
            return ElmevioGrsRS.create(MapperRSFromFF.map(s.getRpt()),
                        MapperOdlFromFF.map(s.getData()),
                        MapperOdlFromFF.tryMap(s.tryGetDataLimits()),
                        MapperErschemaFromFF.tryMap(s.tryGetOddl()),
                        MapperErschemaFromFF.tryMap(s.tryGetOddlSchema()),
                        MapperRSQueryFromFF.map(s.getArgs()),
                        MapperRSQueryFromFF.tryMap(s.tryGetDataLimit()),
                        MapperUfnFromFF.map(s.getServer()),
                        tryMap(s.tryGetUfnFile())
                        );
        }

        public static ElmevioUfnRS map(ElmevioUfn s)
        {
            return ElmevioUfnRS.create(MapperUfnFromFF.map(s.getUfn()));
        }

        public static ReportRepositoryFileRS map(ReportRepositoryFile s)
        {
            // Preparation of the final result
            return ReportRepositoryFileRS.create(
                        MapperRepositoryFromFF.map(s.getRep()),
                        MapperUfnFromFF.map(s.getUfn()));
        }

        /// <summary>
        /// Handles only the two variants tested here. Any other variant of the option reaches the
        /// throw below instead of being mapped to a default.
        /// </summary>
        private static RSClipboardOptionRS map(RSClipboardOption r)
        {
            if (r.isNone())
            {
                return RSClipboardOptionRS.createNone();
            }
            else if (r.isClipboard())
            {
                return RSClipboardOptionRS.createClipboard(MapperClipboardFromFF.map(r.asClipboard()));
            }
            else
            {
                // Raised for an option that is neither none nor clipboard, with the option passed
                // to Err.errM.
                throw Err.errM(r);
            }
        }

        private static UFNFilePathRS map(UFNFilePath u)
        {
            // Path and file name are passed through unchanged; only the wrapper type differs.
            return UFNFilePathRS.create(u.getUfnPath(), u.getUfnFile());
        }

        private static UFNFilePathRS tryMap(UFNFilePath pOrNull)
        {
            // Null-tolerant wrapper: a null path maps to null, and anything else goes to map.
            if (pOrNull == null)
            {
                return null;
            }
            else
            {

                return map(pOrNull);
            }
        }
    }
}
