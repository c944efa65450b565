/*
 * Converts report-schema objects (aliased with the RS suffix) back into file-format objects,
 * mirroring MapperFromFF in the opposite direction. Public overloads build each file-format object
 * through its create factory and delegate components to the ToFF helper mappers. Private overloads
 * convert store-node trees, clipboard options and UFN file paths. All methods are static, with no
 * shared state.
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
    public class MapperToFF
    {
        private static StoreNode map(StoreNodeRS s)
        {
            // Recursive: children are mapped through the StoreNodes overload, which calls back
            // here for each child. The recursion ends at nodes with no children.
            return StoreNode.create(s.getText(), map(s.getClipboardOpt()), map(s.getChildren()));
        }

        private static StoreNodes map(StoreNodesRS s)
        {
            // Starts from EMPTY and assigns back the result of each add, keeping source order.
            // Empty input returns StoreNodes.EMPTY.
            StoreNodes r = StoreNodes.EMPTY;

            for (int i = 0; i < s.size(); i++)
            {
                r = r.add(map(s.get(i)));
            }

            return r;

        }

        public static ElmevioGrs map(ElmevioGrsRS s)
        {
            // Arguments follow the same order as in MapperFromFF. Only the UFN file path uses the
            // local tryMap, so a null path passes through as null.
            return ElmevioGrs.create(MapperRSToFF.map(s.getRpt()),
                        MapperOdlToFF.map(s.getData()),
                        MapperOdlToFF.tryMap(s.tryGetDataLimits()),
                        MapperErschemaToFF.tryMap(s.tryGetOddl()),
                        MapperErschemaToFF.tryMap(s.tryGetOddlSchema()),
                        MapperRSQueryToFF.map(s.getArgs()),
                        MapperRSQueryToFF.tryMap(s.tryGetDataLimit()),
                        MapperUfnToFF.map(s.getServer()),
                        tryMap(s.tryGetUfnFile())
                        );
        }

        public static ReportRepositoryFile map(ReportRepositoryFileRS s)
        {
            return ReportRepositoryFile.create(
                            MapperRepositoryToFF.map(s.getRep()),
                            MapperUfnToFF.map(s.getUfn()));
        }

        // Ufns
        public static ElmevioUfn map(ElmevioUfnRS s)
        {
            return ElmevioUfn.create(
                        MapperUfnToFF.map(s.getUfn()));
        }

        // Helpers
        private static RSClipboardOption map(RSClipboardOptionRS r)
        {

            // Accepts only the none and clipboard variants. Any other variant throws below.
            if (r.isNone())
            {
                return RSClipboardOption.createNone();
            }
            else if (r.isClipboard())
            {
                return RSClipboardOption.createClipboard(MapperClipboardToFF.map(r.asClipboard()));
            }
            else
            {
                // Raised for an option that is neither none nor clipboard.
                throw Err.errM(r);
            }
        }

        private static UFNFilePath map(UFNFilePathRS u)
        {
            return UFNFilePath.create(u.getUfnPath(), u.getUfnFile());
        }

        /// <summary>
        /// Returns null for a null path; otherwise it maps the path and file name unchanged.
        /// </summary>
        private static UFNFilePath tryMap(UFNFilePathRS pOrNull)
        {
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
