/*
 * Navigates and rewrites a repository directory tree addressed by a ReposedReportPath of IDs.
 * Element 0 stands for the root, the middle elements name subdirectories and, in report lookups,
 * the last element names a report. Lookups walk the path with linear ID searches. Updates use the
 * values returned by put, remove and the set methods, so setRepDirectory and setReportInPath
 * rebuild every directory on the path up to a new root. A depth-first search can also find a
 * report's path by its label.
 */
namespace elmevio.logic.impl
{
    using elmevio.logic.intf.types;
    using elmevio.reportschema.document;
    using elmevio.reportschema.repository;
    using ocean.common;

    public class RepositoryTreeHelper
    {
        /// <summary>
        /// Element 0 is never compared with root's ID, and a one-element path returns root as is.
        /// For [root, A, B], step 1 finds A among root's subdirectories and step 2 returns B from
        /// A's subdirectories; any missing ID yields null.
        /// </summary>
        public static RRepDirectory tryFindDirectory(RRepDirectory root, ReposedReportPath path)
        {
            if (path.size() == 0)
            {
                return null;
            }

            if (path.size() == 1)
            {
                return root;
            }

            for (int i = 1, size = path.size(); i < size; i++)
            {
                int index = findNodeByID(root, path.get(i));
                if (index < 0)
                {
                    return null;
                }
                else if (i == size - 1)
                {
                    return root.getSubDirs().get(index);
                }
                else
                {
                    root = root.getSubDirs().get(index);
                }
            }

            return null;
        }

        /// <summary>
        /// The middle elements are matched against subdirectories and only the last against
        /// reports, so [root, A, r1] descends into A and returns report r1. Paths of size 0 or 1
        /// return null, having no report element.
        /// </summary>
        public static RRepDataNode tryFindReportNode(RRepDirectory root, ReposedReportPath path)
        {
            if (path.size() == 0)
            {
                return null;
            }

            for (int i = 1, size = path.size(); i < size; i++)
            {
                int index = 0;
                if (i == size - 1)
                {
                    index = findReportByID(root, path.get(i));
                }
                else
                {
                    index = findNodeByID(root, path.get(i));
                }

                if (index < 0)
                {
                    return null;
                }
                else if (i == size - 1)
                {
                    return root.getReports().get(index);
                }
                else
                {
                    root = root.getSubDirs().get(index);
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the first report whose ID equals id, or -1; id is the receiver of
        /// Equals, so it must not be null.
        /// </summary>
        private static int findReportByID(RRepDirectory nodes, string id)
        {
            for (int i = 0, size = nodes.getReports().size(); i < size; i++)
            {
                if (id.Equals(nodes.getReports().get(i).getId()))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Same linear search over the subdirectories; callers use the index with get or put on
        /// that same list.
        /// </summary>
        private static int findNodeByID(RRepDirectory nodes, string id)
        {
            for (int i = 0, size = nodes.getSubDirs().size(); i < size; i++)
            {
                if (id.Equals(nodes.getSubDirs().get(i).getId()))
                {
                    return i;
                }
            }

            return -1;
        }

        private static int findNodeByID(RRepDirectories childs, string id)
        {
            for (int i = 0, size = childs.size(); i < size; i++)
            {
                if (id.Equals(childs.get(i).getId()))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// A one-element path means the root itself, so node replaces it. Otherwise recursion
        /// starts at element 1, and if an ID on the path is missing, every level comes back
        /// unchanged.
        /// </summary>
        public static RRepDirectory setRepDirectory(RRepDirectory root, ReposedReportPath path, RRepDirectory node)
        {
            if (path.size() == 1)
                return node;

            root = doSetRepDirectory(root, path, 1, node);
            return root;
        }

        /// <summary>
        /// At the last path element the child is node itself. Earlier elements recurse into the
        /// matching child first, then put the result back at its index, so every ancestor is
        /// rebuilt on the way out.
        /// </summary>
        private static RRepDirectory doSetRepDirectory(RRepDirectory n, ReposedReportPath path, int i, RRepDirectory node)
        {
            int index = findNodeByID(n, path.get(i));
            if (index < 0)
                return n;

            RRepDirectory child;
            if (path.size() == i + 1)
                child = node;
            else
            {
                child = n.getSubDirs().get(index);
                child = doSetRepDirectory(child, path, i + 1, node);
            }

            return n.setSubDirs(n.getSubDirs().put(index, child));
        }

        /// <summary>
        /// Subdirectory IDs are checked before report IDs, so a subdirectory wins if both match.
        /// The result is only the directory named by path, with the relabelled child, not a new
        /// root; null means the directory or the id was not found.
        /// </summary>
        public static RRepDirectory trySetLabelTreeNode(RRepDirectory root, ReposedReportPath path, string id,
                                                        string label)
        {
            RRepDirectory dir = tryFindDirectory(root, path);
            if (dir != null)
            {
                int n = findNodeByID(dir, id);
                if (n < 0)
                {
                    int i = findReportByID(dir, id);
                    if (i < 0)
                        return null;
                    else
                    {
                        RRepDataNodes chs = dir.getReports();
                        chs = chs.put(i, chs.get(i)
                            .setLabel(label));
                        return dir.setReports(chs);
                    }
                }

                RRepDirectories chs1 = dir.getSubDirs();
                chs1 = chs1.put(n, chs1.get(n)
                    .setLabel(label));
                return dir.setSubDirs(chs1);
            }

            return null;
        }

        /// <summary>
        /// Uses the same search order as trySetLabelTreeNode and also returns only the changed
        /// directory, or null when nothing matched.
        /// </summary>
        public static RRepDirectory tryDeleteTreeNode(RRepDirectory root, ReposedReportPath path, string id)
        {
            RRepDirectory dir = tryFindDirectory(root, path);
            if (dir != null)
            {
                int n = findNodeByID(dir, id);
                if (n < 0)
                {
                    int i = findReportByID(dir, id);
                    if (i < 0)
                        return null;
                    else
                    {
                        return dir.setReports(dir.getReports()
                            .remove(i));
                    }
                }

                return dir.setSubDirs(dir.getSubDirs()
                    .remove(n));
            }

            return null;
        }

        public static RRepDirectory setReportInPath(RRepDirectory root, ReposedReportPath path, ReposedReport rep)
        {
            RRepDataNode repRef = tryFindReportNode(root, path);
            // The report must already exist at path; otherwise root is returned untouched.
            if (repRef != null && path.size() > 0)
            {
                // Drops the last element to get the parent directory path, e.g. [root, A, r1]
                // becomes [root, A].
                ReposedReportPath pathDir = ReposedReportPath.EMPTY;
                for (int i = 0; i < path.size() - 1; i++)
                    pathDir = pathDir.add(path.get(i));

                RRepDirectory dir = tryFindDirectory(root, pathDir);
                if (dir != null)
                {
                    int i = findReportByID(dir, path.get(path.size() - 1));
                    if (i >= 0)
                    {
                        // The found node keeps its other data and receives rep through setReport;
                        // setRepDirectory then splices the changed directory into a new root.
                        dir = dir.setReports(dir.getReports()
                                .put(i, repRef.setReport(rep)));
                        root = setRepDirectory(root, pathDir, dir);
                    }
                }
            }

            return root;
        }

        public static StringArray getPathLabels(RRepDirectory root, ReposedReportPath path)
        {
            RRepDataNode repRef = tryFindReportNode(root, path);

            if (repRef == null)
            {
                throw Err.err("wrong repository tree path");
            }

            ReposedReportPath cpath = ReposedReportPath.EMPTY;
            StringArray rez = StringArray.EMPTY;
            // Builds each directory prefix in turn and skips the root's label at i = 0; for [root,
            // A, B, r1] the result is A's label, B's label, then r1's label.
            for (int i = 0; i < path.size() - 1; i++)
            {
                cpath = cpath.add(path.get(i));
                RRepDirectory dir = tryFindDirectory(root, cpath);

                if (dir == null)
                {
                    throw Err.err("wrong repository tree path");
                }
                if (i > 0)
                    rez = rez.add(dir.getLabel());
            }

            rez = rez.add(repRef.getLabel());
            return rez;
        }

        // Рекурсивно обходит всё дерево репозитория и если находит репорт с нужным генеричемким именем,
        // то возвращает его путь, иначе null.
        // Если wantedName == null , тогда ищет первый найденый репорт и возвращает его путь
        public static ReposedReportPath tryFindReportNode(RRepDirectory root, string wantedNameOrNull)
        {
            // Matching compares labels, not IDs.
            ReposedReportPath rez = tryFindReport(root, wantedNameOrNull, ReposedReportPath.EMPTY);

            return rez;
        }

        // root - текущая директория, wantedName - имя, которое нужно найти,
        // parent - путь до текущей анализируемой вещи
        // Возвращает полный путь, включая и текущий root и wantedName
        private static ReposedReportPath tryFindReport(RRepDirectory root,
                                                       string wantedNameOrNull,
                                                       ReposedReportPath parent)
        {
            // The current directory's ID is appended first, so a returned path begins with the
            // root's ID and follows the same layout that tryFindReportNode(root, path) reads.
            parent = parent.add(root.getId());

            // Depth-first: a directory's own reports are checked before any of its subdirectories,
            // which are visited in list order.
            ReposedReportPath rez = tryFindReport(root.getReports(), wantedNameOrNull, parent);
            if (rez != null)
                return rez;

            RRepDirectories childs = root.getSubDirs();
            for (int i = 0; i < childs.size(); i++)
            {
                rez = tryFindReport(childs.get(i), wantedNameOrNull, parent);
                if (rez != null)
                    return rez;
            }

            return null;
        }

        private static ReposedReportPath tryFindReport(RRepDataNodes reports,
                                                       string wantedNameOrNull,
                                                       ReposedReportPath parent)
        {
            RRepDataNode rep;

            // With no name, the first report of the first directory in search order that has any
            // reports is taken.
            if (wantedNameOrNull == null)
            {
                if (reports.size() > 0)
                    rep = reports.get(0);
                else
                    return null;
            }
            else
            {
                rep = tryFindReport(reports, wantedNameOrNull);
                if (rep == null)
                    return null;
            }

            return parent.add(rep.getId());
        }

        private static RRepDataNode tryFindReport(RRepDataNodes reports, string wantedName)
        {
            for (int i = 0; i < reports.size(); i++)
            {
                RRepDataNode rep = reports.get(i);
                if (rep.getLabel().Equals(wantedName))
                    return rep;
            }

            return null;
        }
    }
}
