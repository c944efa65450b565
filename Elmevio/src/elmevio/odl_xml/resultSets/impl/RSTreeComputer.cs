/*
 * Builds a forest of result-set trees from two parallel arrays: tables[i] is a result set, and
 * masters[i] names the table it hangs under, with null or "" marking a root. computeRSTrees first
 * turns empty master names into null and groups the result sets in a multimap keyed by master
 * name. It then walks depth-first from every root, finding each node's children by that node's
 * table name. A boolean map keyed by result set records which sets were reached: reaching a set
 * twice raises the cycle error, and a set left unreached after all roots raises the "has not got
 * root" error.
 */
namespace elmevio.odl_xml.resultSets.impl
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    public class RSTreeComputer : System.Object
    {
        /// <summary>
        /// Result sets to arrange; index i is paired with masters[i].
        /// </summary>
        private readonly elmevio.odl_xml.resultSets.intf.ResultSet[] tables;
        /// <summary>
        /// Master table name for each result set. The caller's array object itself is stored, so
        /// the change correctEmpties makes ("" becomes null) is visible to the caller.
        /// </summary>
        private readonly System.String[] masters;
        
        public RSTreeComputer(elmevio.odl_xml.resultSets.intf.ResultSet[] tables, System.String[] masters)
        {
            this.tables = tables;
            this.masters = masters;
            // createChildrenMap reads both arrays by the same index, so unequal lengths are
            // rejected here with a UserError.
            if ((tables.Length != masters.Length))
            {
                throw new ocean.common.UserError("Data sets lenght != masters length");
            }
        }
        
        public virtual ResultSetTreeNode[] computeRSTrees()
        {
            // Must run before the map is built, so that "" and null roots share the single null
            // key that is read just below.
            correctEmpties(masters);
            HashMultiMap childrenMap = createChildrenMap(tables, masters);
            // The roots are the sets whose master was null or empty. For example, masters {"",
            // "ORDERS"} with tables {ORDERS, LINES} gives one root ORDERS with the child LINES.
            System.Object[] roots = childrenMap.get(null);
            ResultSetTreeNode[] result = new ResultSetTreeNode[roots.Length];
            // Every table starts as false; createRSNode sets each one it reaches to true.
            ResultSetBooleanHashMap visited = new ResultSetBooleanHashMap(tables);
            for (int i = 0; (i < roots.Length); i = (i + 1))
            {
                elmevio.odl_xml.resultSets.intf.ResultSet rs = ((elmevio.odl_xml.resultSets.intf.ResultSet)(roots[i]));
                ocean.common.Err.errN(rs);
                result[i] = createRSNode(childrenMap, rs, visited);
            }
            // Runs after all roots have been walked. A set whose master names a table that is
            // never reached, such as one absent from the input, is still false here and is
            // reported.
            ensureAllVisited(visited);
            return result;
        }
        
        /// <summary>
        /// When several sets are unreached, the one reported is whichever the HashMap iteration
        /// yields first.
        /// </summary>
        private static void ensureAllVisited(ResultSetBooleanHashMap visited)
        {
            elmevio.odl_xml.resultSets.intf.ResultSet falseKey = visited.tryGetFalseKey();
            if ((falseKey != null))
            {
                throw new ocean.common.UserError(new java.lang.StringBuffer().append(getName(falseKey)).append(" has not got root").ToString());
            }
        }
        
        /// <summary>
        /// Marks master as visited before it descends, then recurses into every set filed under
        /// this set's table name. A set already marked true throws the cycle UserError. Because the
        /// walk starts only from roots, this happens when a set is reachable along two paths, for
        /// example when two sets share a table name and so both get the same children.
        /// </summary>
        private static ResultSetTreeNode createRSNode(HashMultiMap multiMap, elmevio.odl_xml.resultSets.intf.ResultSet master, ResultSetBooleanHashMap visited)
        {
            if (visited.get(master))
            {
                throw new ocean.common.UserError(new java.lang.StringBuffer().append(getName(master)).append(" in a cyckle").ToString());
            }
            visited.put(master, true);
            System.String name = getName(master);
            System.Object[] children = multiMap.get(name);
            ResultSetTreeNode[] nodeChildren = new ResultSetTreeNode[children.Length];
            for (int i = 0; (i < children.Length); i = (i + 1))
            {
                elmevio.odl_xml.resultSets.intf.ResultSet rs = ((elmevio.odl_xml.resultSets.intf.ResultSet)(children[i]));
                ocean.common.Err.errN(rs);
                nodeChildren[i] = createRSNode(multiMap, rs, visited);
            }
            return new ResultSetTreeNode(master, nodeChildren);
        }
        
        /// <summary>
        /// The metadata table name is the key for finding children and the name used in the error
        /// messages.
        /// </summary>
        private static System.String getName(elmevio.odl_xml.resultSets.intf.ResultSet master)
        {
            return master.getMetaData().getTableName();
        }
        
        /// <summary>
        /// Files each tables[i] under masters[i]; all sets with a null master collect under the
        /// null key as the roots.
        /// </summary>
        private static HashMultiMap createChildrenMap(elmevio.odl_xml.resultSets.intf.ResultSet[] tables, System.String[] masters)
        {
            HashMultiMap map = new HashMultiMap();
            for (int i = 0; (i < masters.Length); i = (i + 1))
            {
                System.String masterName = masters[i];
                elmevio.odl_xml.resultSets.intf.ResultSet rs = tables[i];
                ocean.common.Err.errN(rs);
                map.put(masterName, rs);
            }
            return map;
        }
        
        /// <summary>
        /// Only the exact empty string is replaced. A whitespace-only name stays as it is and is
        /// treated as a master name.
        /// </summary>
        private static void correctEmpties(System.String[] masters)
        {
            for (int i = 0; (i < masters.Length); i = (i + 1))
            {
                System.String s = masters[i];
                if (((s != null) 
                            && s.Equals("")))
                {
                    masters[i] = null;
                }
            }
        }
        
        /// <summary>
        /// Maps each table to Boolean false, the same starting state that the
        /// ResultSetBooleanHashMap constructor builds.
        /// </summary>
        private java.util.HashMap createFalses(elmevio.odl_xml.resultSets.intf.ResultSet[] tables)
        {
            java.util.HashMap result = new java.util.HashMap();
            System.Int32 cnt1 = tables.Length;
            for (int i = 0; (i < cnt1); i = (i + 1))
            {
                result.put(tables[i], new java.lang.Boolean(false));
            }
            return result;
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
            // The value from ObjectImpl.clone is not used; the caller gets the shallow copy from
            // base.MemberwiseClone.
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        
        [JavaFlags(4227073)]
        public override System.String ToString()
        {
            return ObjectImpl.jloToString(this);
        }
    }
}
