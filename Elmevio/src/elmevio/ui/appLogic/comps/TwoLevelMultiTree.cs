/*
 * Manages multi-selection in a tree of at most two levels, keeping the selection only inside a
 * MultiSelTreeView held by treeSM. Every change reads the current view, builds a new TreeNodesPtr
 * and writes a replaced view back through setSelection. The public select and deselect methods do
 * this read-modify-write while holding _lock. An anchor remembers the last single or toggled pick,
 * and selectAsRange uses it to select a contiguous run of siblings under one parent. canBeSelected
 * accepts only leaf paths (length two) and the empty path, which clears the selection.
 */
using elmevio.ui.appLogic.helpers;

namespace elmevio.ui.appLogic.comps
{
    using System;
    using System.Windows.Forms;
    using com.ms.vjsharp.lang;
    using com.ms.vjsharp.cor;
    using ocean.models;
    using ocean.common;
    using elmevio.ui.framework;
    using elmevio.ui.appLogic.layouts;
    using elmevio.ui.compLib.@base;
    using elmevio.ui.compLib.types;
    using elmevio.ui.appLogic.helpers;
    using elmevio.ui.appLogic.comps;
    using elmevio.ui.appLogic.comps.types;
    using elmevio.ui.appLogic.comps.types;

    /// <since>11/05/2007</since>
    [JavaInterfaces("1;elmevio/ui/compLib/base/TreeMM;")]
    public class TwoLevelMultiTree : TreeMM
    {
        public virtual void keyPressed(TreeKey key){}
        /// <summary>
        /// Holds the MultiSelTreeView; every read casts to that type, so the model must always
        /// contain one.
        /// </summary>
        private readonly SimpleModel treeSM;
        /// <summary>
        /// May be null, in which case double-clicks do nothing.
        /// </summary>
        private readonly ArgProc doubleClickOrNull;
        /// <summary>
        /// Guards the selection read-modify-write in deselect and the selectAs methods; the private
        /// helpers rely on their callers holding it.
        /// </summary>
        private readonly Monitor _lock;
       /// <summary> must be one of the ptr's in the sel. </summary>
        private TreeNodePtr anchor;       
        public virtual void setName(TreeNodePtr ptr, String nameToSet){}
        public TwoLevelMultiTree(SimpleModel treeSM, ArgProc doubleClickOrNull)
        {
            _lock = new Monitor();
            // begin-user-code
            this.treeSM = treeSM;
            this.doubleClickOrNull = doubleClickOrNull;
            // Reads treeSM, so it must come after that field is assigned. With nothing selected
            // the anchor starts as EMPTY, which makes the first selectAsRange behave like
            // selectAsSingle.
            TreeNodesPtr sel = getSelection();
            if (sel.eq(TreeNodesPtr.EMPTY)) this.anchor = TreeNodePtr.EMPTY;
            else this.anchor = sel.get(0);
            // end-user-code
        }
        
        /// <summary>
        /// Removes ptr if it is selected and does nothing otherwise; the anchor is left as it is.
        /// </summary>
        public virtual void deselect(TreeNodePtr ptr)
        {
            // begin-user-code
            lock(_lock) {
                tryRemoveFromSelection(ptr);
            }
            // end-user-code
        }
        public virtual void selectAsSingle(TreeNodePtr ptr)
        {
            // begin-user-code
            lock(_lock) {
                // A top-level path (size 1) is ignored and leaves the current selection untouched.
                if (!canBeSelected(ptr)) return;
                TreeNodesPtr sel = TreeNodesPtr.EMPTY;
                // EMPTY is not added, so selecting it clears the selection and also makes the
                // anchor EMPTY.
                if (!ptr.eq(TreeNodePtr.EMPTY))
                    sel = sel.add( ptr );
                setSelection( sel );
                this.anchor = ptr;
            }
            // end-user-code
        }
        public virtual void selectAsAdditional(TreeNodePtr ptr)
        {
            // begin-user-code
            lock(_lock) {
                // Toggles the pick: a selected ptr is removed but still becomes the anchor; an
                // unselected one is added through addToSelection, which applies canBeSelected and
                // sets the anchor.
                if (tryRemoveFromSelection(ptr))
                    this.anchor = ptr;
                else addToSelection( ptr );
            }
            // end-user-code
        }
        /// <summary>
        /// Replaces the whole selection with the run between anchor and ptr. Example: with siblings
        /// a,b,c,d under p, anchor (p,b) and ptr (p,d), the indexes are 1 and 3, giving
        /// (p,b),(p,c),(p,d). The anchor stays b, so a following range pick of (p,a) gives a..b.
        /// </summary>
        public virtual void selectAsRange(TreeNodePtr ptr)
        {
            // begin-user-code
            lock(_lock) {
                if (anchor.eq(TreeNodePtr.EMPTY))
                    this.selectAsSingle( ptr );
                else {
                    if (!canBeSelected(ptr)) return;
                    TreeViewNodes siblings =  findSiblings( ptr );
                    int anchorIx = findAmongSiblings( anchor, siblings );
                    int selectedIx = findAmongSiblings( ptr, siblings );
                    // The anchor is not among ptr's siblings, for example when it lies under
                    // another parent, so the call falls back to a single selection.
                    if (anchorIx == -1) {
                        this.selectAsSingle( ptr );
                        return;
                    }
                    TreeNodesPtr sel;
                    if (selectedIx < anchorIx)
                        sel = selectRange( selectedIx, anchorIx, siblings, ptr );
                    else sel = selectRange( anchorIx, selectedIx, siblings, ptr );
                    setSelection( sel );
                }
            }
            // end-user-code
        }
        
        /// <summary>
        /// Runs without taking _lock and hands ptr straight to the callback.
        /// </summary>
        public virtual void handleDoubleClick(TreeNodePtr ptr)
        {
            // begin-user-code
            if (doubleClickOrNull != null)
                doubleClickOrNull.run( ptr );
            // end-user-code
        }
        public virtual bool startDrag(bool special)
        {
            // begin-user-code
            bool value = false;
            // No drag is ever started.
            return value;
            // end-user-code
        }
        
        public virtual void expand(TreeNodePtr ptr){}
    
        
        /// <summary> returns -1 if not found. </summary>
        private int findAmongSiblings(TreeNodePtr ptr, TreeViewNodes siblings)
        {
            // begin-user-code
            for (int i=0; i<siblings.size(); i++)
                if (siblings.get(i).getId().Equals( ptr.get(ptr.size()-1) ))
                    return i;
            // Reached when no sibling id equals the last element of ptr. Only that last element is
            // compared; the parent part of ptr is not checked here.
            return -1;
            // end-user-code
        }
    
        /// <summary>
        /// Each result copies ptr and replaces its last element with a sibling id, from min to max
        /// inclusive. All results therefore share ptr's parent and follow sibling order; min 1 and
        /// max 3 give three pointers.
        /// </summary>
        private TreeNodesPtr selectRange(int min, int max, TreeViewNodes nodes, TreeNodePtr ptr)
        {
            // begin-user-code
            TreeNodesPtr sel = TreeNodesPtr.EMPTY;
            for (int i=min; i<=max; i++)
                sel = sel.add( ptr.put( ptr.size()-1, nodes.get(i).getId() ) );
            return sel;
            // end-user-code
        }
    
        /// <summary>
        /// Descends from the root nodes, switching to a node's children for each id in ptr except
        /// the last. For (p,x) this takes one step and returns p's children. If no root node
        /// matches p, the root nodes themselves are returned.
        /// </summary>
        private TreeViewNodes findSiblings(TreeNodePtr ptr)
        {
            // begin-user-code
            MultiSelTreeView mv = (MultiSelTreeView)this.treeSM.get();
            TreeViewNodes nodes = mv.getNodes();
            for (int i=0; i<ptr.size()-1; i++)
                //select parent node
                for (int j=0; j<nodes.size(); j++)
                    if (nodes.get(j).getId().Equals( ptr.get(i) ))
                        nodes = getChildren( nodes.get(j) );
            return nodes;
            // end-user-code
        }
    
        /// <summary>
        /// Accepts only eagerly present children. The lazy and none variants, and any other
        /// variant, are reported through Err.err.
        /// </summary>
        private TreeViewNodes getChildren(TreeViewNode node)
        {
            // begin-user-code
            TreeChildren children = node.getChildren();
            if (children.isChildren())
                return children.asChildren();
            if (children.isLazy())
                throw Err.err("Children are supposed to be present and eager ;-)");
            if (children.isNone())
                throw Err.err("Children are supposed to be present and eager ;-)");
            throw Err.err("Invalid variant");
            // end-user-code
        }
    
        /// <summary> return true for all prims and also for the case it is required to
        ///           deselect all. </summary>
        private bool canBeSelected(TreeNodePtr ptr)
        {
            // begin-user-code
            int size = ptr.size();
            // Size 0 is the empty path, used to clear the selection. Size 1 is a top-level node
            // and is refused. Size 2 is a leaf. Deeper paths raise an error.
            switch( size )
            {
                case 0: return true;
                case 1: return false;
                case 2: return true;
                default : throw Err.err("Tree is supposed to have 2 levels");
            }
            // end-user-code
        }
    
        /// <summary>
        /// Does not check for duplicates; selectAsAdditional calls it only after
        /// tryRemoveFromSelection has found ptr absent.
        /// </summary>
        private void addToSelection(TreeNodePtr ptr)
        {
            // begin-user-code
            if (!canBeSelected(ptr)) return;
            TreeNodesPtr sel = getSelection();
            setSelection( sel.add( ptr ) );
            this.anchor = ptr;
            // end-user-code
        }
    
        /// <summary>
        /// Returns whether ptr was found and removed, and never touches the anchor.
        /// </summary>
        private bool tryRemoveFromSelection(TreeNodePtr ptr)
        {
            // begin-user-code
            TreeNodesPtr sel = getSelection();
            int ix = sel.find( ptr );
            if (ix == -1) return false;
            setSelection( sel.remove( ix ) );
            return true;
            // end-user-code
        }
        
        /// <summary>
        /// The view returned by setNodesPtr, not the one read, is written back, so the change takes
        /// effect only through treeSM.set.
        /// </summary>
        private void setSelection(TreeNodesPtr sel)
        {
            // begin-user-code
            MultiSelTreeView mv = (MultiSelTreeView)this.treeSM.get();
            mv = mv.setNodesPtr( sel );
            this.treeSM.set( mv );
            // end-user-code
        }
    
        private TreeNodesPtr getSelection()
        {
            // begin-user-code
            MultiSelTreeView mv = (MultiSelTreeView)this.treeSM.get();
            TreeNodesPtr sel = mv.getNodesPtr();
            return sel;
            // end-user-code
        }
    }
}
