/*
 * Turns linked result sets into nested TreeData. RSTreeComputer first arranges the sets into
 * trees, then each root is converted and merged into one TreeData keyed by table name. A node
 * becomes an array with one entry per row, and each entry holds a generated id, the row's column
 * values under unique names, and one array per child table. For every parent row, that child array
 * is built by reading the child's result set again from its first row. The DataLimit caps each
 * array separately, and the result sets' cursors move as a side effect.
 */
namespace elmevio.odl_xml.resultSets.impl
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using elmevio.odl_xml.resultSets.intf;
    using java.util;
    using elmevio.odl.intf.types.datatypes;
    using elmevio.odl.intf.types.query;
    
    
    public class TreeDataComputer : System.Object
    {
        private readonly ResultSet[] tables;
        
        private readonly System.String[] masters;
        
        /// <summary>
        /// Applied per array: with a row limit of 2, each root holds at most 2 rows, and each child
        /// array under each of those rows holds at most 2.
        /// </summary>
        private readonly DataLimit limit;
        
        public TreeDataComputer(ResultSet[] tables, System.String[] masters, DataLimit limit)
        {
            this.tables = tables;
            this.masters = masters;
            this.limit = limit;
        }

        public virtual TreeData computeTreeData()
        {
            // A new RSTreeComputer on each call, so its checks and its rewrite of masters run
            // every time.
            RSTreeComputer rsComp = new RSTreeComputer(tables, masters);
            ResultSetTreeNode[] rsTrees = rsComp.computeRSTrees();
            TreeData ret = new TreeData();
            for (int i = 0; (i < rsTrees.Length); i = (i + 1))
            {
                ResultSetTreeNode rsTree = rsTrees[i];
                ocean.common.Err.errN(rsTree);
                ret = add(ret, computeTreeDataForNode(rsTree, limit));
            }
            return ret;
        }
        
        /// <summary>
        /// Copies every entry of arg2 into arg1 and keeps the TreeData returned by each put, rather
        /// than relying on arg1 being changed in place.
        /// </summary>
        private static TreeData add(TreeData arg1, TreeData arg2)
        {
            foreach (TreeData.Entry entry in arg2.getAll())
            {
                ocean.common.Err.errN(entry);
                arg1 = arg1.put(entry.key, entry.value);
            }
            return arg1;
        }
        
        private static TreeData computeTreeDataForNode(ResultSetTreeNode node, DataLimit limit)
        {
            ResultSet master = node.getThis();
            ResultSetMetaData md = master.getMetaData();
            // The root's table name maps to an array field holding all its rows.
            TreeData ret = new TreeData().put(md.getTableName(), elmevio.odl.intf.types.datatypes.FieldData.createArr(computeArrData(node, limit)));
            return ret;
        }

        private static ArrData computeArrData(ResultSetTreeNode node, DataLimit limit)
        {
            ResultSet master = node.getThis();
            ResultSetMetaData md = master.getMetaData();
            ArrData result = new ArrData();
            // Slot 0 of these names holds the generated id, and slots from 1 onward line up with
            // the column indexes that addThis reads.
            UniqueNames uni = ODDLSchemaComputer.createColumnNames(md);
            // firstOrNext is evaluated before less. With a row limit of 3 and 5 rows, entries are
            // made for i = 0, 1 and 2; at i = 3, next() has already moved the cursor to the fourth
            // row before less stops the loop.
            for (int i = 0; (firstOrNext(i, master) 
                        && less(i, limit)); i = (i + 1))
            {
                TreeData tree = new TreeData();
                tree = addThis(node, master, tree, uni);
                tree = addChildren(node, tree, limit);
                result = result.add(tree);
            }
            return result;
        }
        
        private static bool firstOrNext(int i, ResultSet master)
        {
            return ((i != 0) ? master.next() : master.first());
        }
        
        /// <summary>
        /// FetchAll means no limit. A row limit n allows i = 0..n-1, so n = 0 gives no rows,
        /// although first() has already been called. Any other kind of DataLimit throws the error
        /// built by Err.errM.
        /// </summary>
        private static bool less(int i, DataLimit limit)
        {
            bool result;
            if (limit.isFetchAll())
            {
                result = true;
            }
            else
            {
                if (limit.isRowLimit())
                {
                    result = (i < limit.asRowLimit());
                }
                else
                {
                    throw ocean.common.Err.errM(limit);
                }
            }
            return result;
        }

        /// <summary>
        /// Each child array is computed while the parent cursor is still on the current row, and it
        /// is stored under the child's table name.
        /// </summary>
        private static TreeData addChildren(ResultSetTreeNode node, TreeData tree, DataLimit limit)
        {
            for (int i = 0; (i < node.getChildCount()); i = (i + 1))
            {
                ResultSetMetaData md = node.getChild(i).getThis().getMetaData();
                ArrData arr = computeArrData(node.getChild(i), limit);
                tree = tree.put(md.getTableName(), elmevio.odl.intf.types.datatypes.FieldData.createArr(arr));
            }
            return tree;
        }

        private static TreeData addThis(ResultSetTreeNode node, ResultSet master, TreeData res, UniqueNames uni)
        {
            // The id field gets this node's next counter value as text, for example "0".
            res = res.put(uni.get(0), elmevio.odl.intf.types.datatypes.FieldData.createScalar(new java.lang.StringBuffer().append("").append(node.getUniqueId()).ToString()));
            for (int i = 1; (i < uni.getSize()); i = (i + 1))
            {
                // The same index i is used for the name slot and for the column read, so the two
                // must match. A null result is stored as a null field rather than an empty scalar.
                System.String naOrS = master.tryGetString(i);
                res = res.put(uni.get(i), convert(naOrS));
            }
            return res;
        }

        private static elmevio.odl.intf.types.datatypes.FieldData convert(System.String sOrNull)
        {
            if ((sOrNull == null))
            {
                return elmevio.odl.intf.types.datatypes.FieldData.createNull();
            }
            else
            {
                return elmevio.odl.intf.types.datatypes.FieldData.createScalar(sOrNull);
            }
        }

        [JavaFlags(4227076)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public virtual System.Object MemberwiseClone()
        {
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
