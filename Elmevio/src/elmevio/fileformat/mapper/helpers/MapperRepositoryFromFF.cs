/*
 * Rebuilds a report repository from its file-format form into the reportschema model by walking
 * the directory tree from the root down. Each directory maps its report nodes and then its
 * subdirectories, in index order. Each node maps its reposed report, whose parts go to the other
 * FromFF mappers. Ids, labels and the repository's unique ident are copied unchanged, and
 * recursion depth follows the directory nesting.
 */
namespace elmevio.fileformat.mapper.helpers
{
    public class MapperRepositoryFromFF
    {
        public static elmevio.reportschema.repository.ReportRepository map(elmevio.fileformat.types.repository.ReportRepository rep)
        {

            // The root is mapped before the unique ident is read, since arguments evaluate left to
            // right.
            elmevio.reportschema.repository.ReportRepository result = elmevio.reportschema.repository.ReportRepository.create(elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(rep.getRoot()), rep.getUniqueIdent());
            return result;
        }

        private static elmevio.reportschema.repository.RRepDirectory map(elmevio.fileformat.types.repository.RRepDirectory root)
        {

            // Reports are mapped before subdirectories because of argument order, so a throw in
            // any report stops the walk before the subtrees are visited.
            elmevio.reportschema.repository.RRepDirectory result = elmevio.reportschema.repository.RRepDirectory.create(root.getId(), elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(root.getReports()), elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(root.getSubDirs()), root.getLabel());
            return result;
        }

        /// <summary>
        /// Each subdirectory goes back through the directory overload, which maps its own
        /// subdirectories, giving a depth-first walk that keeps sibling order. An empty list
        /// returns RRepDirectories.EMPTY.
        /// </summary>
        private static elmevio.reportschema.repository.RRepDirectories map(elmevio.fileformat.types.repository.RRepDirectories subDirs)
        {

            elmevio.reportschema.repository.RRepDirectories r = elmevio.reportschema.repository.RRepDirectories.EMPTY;

            {
                int index = 0, count = subDirs.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(subDirs.get(ix)));
                    }
                }
            }

            return r;
        }

        /// <summary>
        /// Maps report nodes by index into a fresh list, keeping their order; zero nodes returns
        /// RRepDataNodes.EMPTY.
        /// </summary>
        private static elmevio.reportschema.repository.RRepDataNodes map(elmevio.fileformat.types.repository.RRepDataNodes reports)
        {

            elmevio.reportschema.repository.RRepDataNodes r = elmevio.reportschema.repository.RRepDataNodes.EMPTY;

            {
                int index = 0, count = reports.size();
                int ix;
                for (; index < count; ++index)
                {
                    ix = index;
                    {
                        r = r.add(elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(reports.get(ix)));
                    }
                }
            }

            return r;
        }

        private static elmevio.reportschema.repository.RRepDataNode map(elmevio.fileformat.types.repository.RRepDataNode node)
        {

            elmevio.reportschema.repository.RRepDataNode result = elmevio.reportschema.repository.RRepDataNode.create(node.getId(), elmevio.fileformat.mapper.helpers.MapperRepositoryFromFF.map(node.getReport()), node.getLabel());
            return result;
        }

        private static elmevio.reportschema.repository.ReposedReport map(elmevio.fileformat.types.repository.ReposedReport s)
        {

            // Splits the report into four parts for four mappers: report schema, odl data, oddl
            // schema and query arguments. The oddl schema is read with tryGetOddlSchema and goes
            // through tryMap, while the other three parts use plain map.
            elmevio.reportschema.repository.ReposedReport result = elmevio.reportschema.repository.ReposedReport.create(elmevio.fileformat.mapper.helpers.MapperRSFromFF.map(s.getRpt()), elmevio.fileformat.mapper.helpers.MapperOdlFromFF.map(s.getData()), elmevio.fileformat.mapper.helpers.MapperErschemaFromFF.tryMap(s.tryGetOddlSchema()), elmevio.fileformat.mapper.helpers.MapperRSQueryFromFF.map(s.getArgs()));
            return result;
        }
    }
}
