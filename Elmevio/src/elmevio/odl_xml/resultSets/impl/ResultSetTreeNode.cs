/*
 * Holds one result set and the array of its child nodes. RSTreeComputer builds these bottom-up,
 * and TreeDataComputer reads them through getThis, getChildCount and getChild. Each node also
 * keeps a counter that getUniqueId advances on every call.
 */
namespace elmevio.odl_xml.resultSets.impl
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    
    
    public class ResultSetTreeNode : System.Object
    {
        private readonly elmevio.odl_xml.resultSets.intf.ResultSet master;
        private readonly ResultSetTreeNode[] children;
        private int id = 0;
        
        public ResultSetTreeNode(elmevio.odl_xml.resultSets.intf.ResultSet master, ResultSetTreeNode[] children)
        {
            this.master = master;
            this.children = children;
        }
        
        public virtual elmevio.odl_xml.resultSets.intf.ResultSet getThis()
        {
            return this.master;
        }
        
        /// <summary>
        /// i must lie in 0..getChildCount()-1; any other index fails at the array access.
        /// </summary>
        public virtual ResultSetTreeNode getChild(int i)
        {
            ResultSetTreeNode ret = this.children[i];
            ocean.common.Err.errN(ret);
            return ret;
        }
        
        public virtual int getChildCount()
        {
            return this.children.Length;
        }
        
        /// <summary>
        /// Post-increment, so the calls return 0, 1, 2 and so on. The counter belongs to the node,
        /// not to a row or parent. For a child node that is read under several parent rows, the ids
        /// keep counting: under the first parent row 0..2, under the second 3.., and so on.
        /// </summary>
        public virtual int getUniqueId()
        {
            return this.id++;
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
