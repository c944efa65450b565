/*
 * Converts a reportschema report repository into its file-format form, mirroring the FromFF mapper
 * step for step. It walks from the root directory through each directory's report nodes and then
 * its subdirectories, in index order. Ids, labels and the unique ident are copied unchanged. Each
 * reposed report's parts are delegated to the ToFF mappers for report schema, odl data, oddl
 * schema and query arguments.
 */
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperRepositoryToFF
    {
        public static elmevio.fileformat.types.repository.ReportRepository map(elmevio.reportschema.repository.ReportRepository rep)
        {

            // The root is mapped first and the unique ident is copied as is; both go straight into
            // create.
            elmevio.fileformat.types.repository.ReportRepository result = elmevio.fileformat.types.repository.ReportRepository.create(elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(rep.getRoot()), rep.getUniqueIdent());
            return result;
        }

        private static elmevio.fileformat.types.repository.RRepDirectory map(elmevio.reportschema.repository.RRepDirectory root)
        {

            // Argument order maps the reports before the subdirectories, so an exception in a
            // report aborts the walk before the subtrees are visited.
            elmevio.fileformat.types.repository.RRepDirectory result = elmevio.fileformat.types.repository.RRepDirectory.create(root.getId(), elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(root.getReports()), elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(root.getSubDirs()), root.getLabel());
            return result;
        }

        /// <summary>
        /// Recurses through the directory overload for each subdirectory, giving a depth-first
        /// conversion that keeps sibling order. An empty source returns the file-format EMPTY list.
        /// </summary>
        private static elmevio.fileformat.types.repository.RRepDirectories map(elmevio.reportschema.repository.RRepDirectories subDirs)
        {

            elmevio.fileformat.types.repository.RRepDirectories r = elmevio.fileformat.types.repository.RRepDirectories.EMPTY;

            {
                int index = 0, count = subDirs.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(subDirs.get(ix)));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Maps report nodes by index into a fresh list; order is kept and zero nodes give
        /// RRepDataNodes.EMPTY.
        /// </summary>
        private static elmevio.fileformat.types.repository.RRepDataNodes map(elmevio.reportschema.repository.RRepDataNodes reports)
        {

            elmevio.fileformat.types.repository.RRepDataNodes r = elmevio.fileformat.types.repository.RRepDataNodes.EMPTY;

            {
                int index = 0, count = reports.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(reports.get(ix)));
                    }
                }
            }

            return r;
        }

        private static elmevio.fileformat.types.repository.RRepDataNode map(elmevio.reportschema.repository.RRepDataNode node)
        {

            elmevio.fileformat.types.repository.RRepDataNode result = elmevio.fileformat.types.repository.RRepDataNode.create(node.getId(), elmevio.fileformat.mapper.helpers.MapperRepositoryToFF.map(node.getReport()), node.getLabel());
            return result;
        }

        private static elmevio.fileformat.types.repository.ReposedReport map(elmevio.reportschema.repository.ReposedReport s)
        {

            // The data goes through the public MapperOdlToFF overload that matches its static
            // type, and the oddl schema through tryMap, so the file-format report gets its four
            // parts converted by separate mappers.
            elmevio.fileformat.types.repository.ReposedReport result = elmevio.fileformat.types.repository.ReposedReport.create(elmevio.fileformat.mapper.helpers.MapperRSToFF.map(s.getRpt()), elmevio.fileformat.mapper.helpers.MapperOdlToFF.map(s.getData()), elmevio.fileformat.mapper.helpers.MapperErschemaToFF.tryMap(s.tryGetOddlSchema()), elmevio.fileformat.mapper.helpers.MapperRSQueryToFF.map(s.getArgs()));
            return result;
        }
    }
}
