using System;
using System.Drawing;
using System.Windows.Forms;
using ocean.common;
using ocean.models;
using elmevio.ui.framework.types;
using elmevio.ui.compLib.types;
using elmevio.ui.compLib.dotnet.helpers;
using elmevio.ui.compLib.@base;
using elmevio.ui.framework;
using ocean.delegates;
using schema.runtime.datatypes;
using ContextMenu = System.Windows.Forms.ContextMenu;
using Size = System.Drawing.Size;
namespace elmevio.ui.compLib.dotnet.comps
{
	public partial class Tree
	{
		private class MyTreeView : System.Windows.Forms.TreeView
		{
			protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
			{
				// Native selection is always cancelled; highlighting is drawn by hand from the
				// model selection, so the control's own SelectedNode never changes after
				// construction.
				e.Cancel = true;
			}
			protected override void OnGotFocus(EventArgs e)
			{
				updateColor(Nodes, true);
			}
			protected override void OnLostFocus(EventArgs e)
			{
				updateColor(Nodes, false);
			}
			/**
			* The backcolor is updated to reflect the fact that a treeview
			*has the focus or not.
			*/
			private void updateColor(TreeNodeCollection nodes, bool focusGained)
			{

				TreeNode tN;
				System.Collections.IEnumerator enum_ = nodes.GetEnumerator();
				while (enum_.MoveNext())
				{
					tN = (TreeNode)enum_.Current;
					if (focusGained)
					{
						if (tN.BackColor == SystemColors.InactiveCaption)
						{
							tN.BackColor = SystemColors.Highlight;
						}
					}
					else
					{
						if (tN.BackColor == SystemColors.Highlight)
						{
							tN.BackColor = SystemColors.InactiveCaption;
						}
					}

					// Collapsed branches hold only a stub child, so there is nothing below them to
					// recolor.
					if (tN.IsExpanded)
					{
						updateColor(tN.Nodes, focusGained);
					}
				} // while
			}

			public MyTreeNode GetNodeForLocation(int x, int y)
			{
				MyTreeNode myNode = (MyTreeNode)GetNodeAt(x, y);
				if (myNode != null)
				{
					// GetNodeAt matches the whole row, so a click in empty space to the right of a
					// label would still return a node; only clicks on the label bounds count.
					if (!myNode.Bounds.Contains(x, y))
					{
						myNode = null;
					}
				}
				return myNode;
			}
		}

		private class MyTreeNode : TreeNode
		{
			private static readonly string STUB_PREFIX = "stub:";

			private readonly Tree parent;
			public readonly string id;
			private EditableOption editableOption;
			private int expandedIcon;
			private int collapsedIcon;
			private readonly string tooltip;

			private void setIcon(int icon)
			{
				ImageIndex = icon;
				SelectedImageIndex = icon;
			}

			/**
			* Creates the stub child node that makes a collapsed node expandable.
			*/
			private MyTreeNode(MyTreeNode parent)
			{
				// The stub id adds a prefix to the parent id, so it cannot be mistaken for a real
				// child when searching by id. Its icon index is fixed at 95 and it carries no
				// editable option.
				id = STUB_PREFIX + parent.id;
				this.parent = parent.parent;
				setIcon(95);
			}

			public MyTreeNode(Tree parent, TreeViewNode node)
			{
				this.parent = parent;
				id = node.getId();
				expandedIcon = node.getExpandedIcon();
				collapsedIcon = node.getCollapsedIcon();
				setIcon(collapsedIcon);
				tooltip = node.tryGetTooltip();
				editableOption = node.getEditableOption();
				Text = node.getTextToDisplay();
				if (!Tree.isEmpty(node.getChildren()))
				{
					InsertStubNode();
				}
			}

			/// <summary>
			/// Only the collapsed icon is compared; UpdateTreeView rebuilds the node when this
			/// differs, since changing an icon in place is not done.
			/// </summary>
			public bool hasSameIcon(int icon)
			{
				return icon == collapsedIcon;
			}

			public bool isEditable()
			{
				EditableOption option = editableOption;
				if (option.isYes())
				{
					// Top-level nodes are never editable, even when the option says yes.
					return !isTopLevelNode();
				}
				else if (option.isNo())
				{
					return false;
				}
				else
				{
					// Any option other than yes or no is an error.
					throw Err.errM(option);
				}
			}

			public bool isExpanded()
			{
				return IsExpanded;
			}

			public MyTreeNode tryGetPreviousSibling()
			{
				return (MyTreeNode)PrevNode;
			}

			public MyTreeNode tryGetNextSibling()
			{
				return (MyTreeNode)NextNode;
			}

			public MyTreeNode tryGetParent()
			{
				return (MyTreeNode)Parent;
			}

			public MyTreeNode tryGetLastChild()
			{
				return (MyTreeNode)LastNode;
			}

			public MyTreeNode tryGetFirstChild()
			{
				return (MyTreeNode)FirstNode;
			}

			/**
			* Replaces the displayed text by the name to edit.
			*/
			public void swapNamesForEdition()
			{
				EditableOption option = editableOption;
				if (option.isYes())
				{
					Text = option.asYes();
				}
				else if (option.isNo())
				{
					return;
				}
				else
				{
					throw Err.errM(option);
				}
			}

			public string getNameToDisplay()
			{
				return Text;
			}

			private void Highlight()
			{
				BackColor = SystemColors.Highlight;
				ForeColor = SystemColors.HighlightText;
			}

			public void Highlight(bool focused)
			{
				if (focused)
				{
					BackColor = SystemColors.Highlight;
					ForeColor = SystemColors.HighlightText;
				}
				else
				{
					BackColor = SystemColors.InactiveCaption;
					ForeColor = SystemColors.HighlightText;
				}
			}

			public void Lowlight()
			{
				BackColor = TreeView.BackColor;
				ForeColor = TreeView.ForeColor;
			}

			public TreeNodePtr GetPtr()
			{
				TreeNodePtr ptr = new TreeNodePtr();
				MyTreeNode node = this;
				// Walks up to the root, inserting each id at the front, so a node two levels deep
				// yields root id, parent id, own id.
				do
				{
					ptr = ptr.insert(0, node.id);
					node = (MyTreeNode)node.Parent;
				} while (node != null);
				return ptr;
			}

			public bool isTopLevelNode()
			{
				// A root node yields a pointer of length 1; "<= 1" also covers a node not yet
				// attached to a tree.
				return GetPtr().size() <= 1;
			}

			public TreeViewNode GetNode()
			{
				return parent.FindNode(GetPtr());
			}

			/**
			* Fills the children of the node when expanding.
			*/
			public void DoExpand()
			{
				setIcon(expandedIcon);
				// Drops the stub, or any children still present, before the real children are
				// added.
				RemoveEmptyNode();
				TreeNodePtr ptr = GetPtr();
				// Children come from the model on each expand, not from a cache; a lazy branch
				// gives a single placeholder node made by getEmpty.
				TreeViewNodes children = parent.GetNodes(ptr);
				if (children != null)
				{
					TreeNode[] newNodes = new TreeNode[children.size()];
					TreeNodePtr nodePtr = GetPtr();
					for (int i = 0; i < children.size(); i++)
					{
						MyTreeNode child = new MyTreeNode(parent, children.get(i));
						// Children are rebuilt on every expand, so a child whose pointer is
						// already in the selection is highlighted here; otherwise it would appear
						// unselected until the next model change.
						if (parent.isNodeSelected(nodePtr.add(child.id)))
						{
							child.Highlight();
						}
						newNodes[i] = child;
					}
					Nodes.AddRange(newNodes);
				}
			}

			/**
			* Moves the selections of the descendants to the node when collapsing.
			*/
			public void DoCollapse(TreeNodesPtr selections)
			{
				// Collapsed children are discarded, so any selection inside them would point at
				// nodes that no longer exist. Those selections are moved to this node, which is
				// added only if it is not already selected.
				setIcon(collapsedIcon);
				TreeNodePtr ptr = GetPtr();
				TreeNodesPtr descendantSels = getDescendantSels(ptr, selections);
				if (descendantSels.size() > 0)
				{
					for (int i = 0; i < descendantSels.size(); i++)
					{
						parent.treeMM.deselect(descendantSels.get(i));
					}
					if (selections.find(ptr) == -1)
					{
						parent.treeMM.selectAsAdditional(ptr);
					}
				}
				// The children are replaced by a stub so the plus sign stays and the next expand
				// reloads them.
				Nodes.Clear();
				InsertStubNode();
			}

			private TreeNodesPtr getDescendantSels(TreeNodePtr parent, TreeNodesPtr selections)
			{
				TreeNodesPtr result = TreeNodesPtr.EMPTY;
				for (int i = 0; i < selections.size(); i++)
				{
					TreeNodePtr sel = selections.get(i);
					if (isChild(parent, sel))
					{
						result = result.add(sel);
					}
				}
				return result;
			}

			private bool isChild(TreeNodePtr parent, TreeNodePtr child)
			{
				// Only strict descendants match; an equal pointer is not a child, so the collapsed
				// node's own selection is kept.
				if (child.size() > parent.size())
				{
					for (int i = 0; i < parent.size(); i++)
					{
						if (!parent.get(i).Equals(child.get(i)))
						{
							return false;
						}
					}
					return true;
				}
				return false;
			}

			public string getTooltip()
			{
				return tooltip;
			}

			private void InsertStubNode()
			{
				Nodes.Add(new MyTreeNode(this));
			}

			private void RemoveEmptyNode()
			{
				Nodes.Clear();
			}

			public void Update(TreeViewNode node)
			{
				// Text is left alone while the label is being edited, so a model change does not
				// overwrite what the user is typing.
				if (Text != node.getTextToDisplay() && !IsEditing)
				{
					Text = node.getTextToDisplay();
				}
				editableOption = node.getEditableOption();
				expandedIcon = node.getExpandedIcon();
				collapsedIcon = node.getCollapsedIcon();
				// A node whose model children became empty loses its children and is collapsed; a
				// node that gains children gets a stub so it can be expanded.
				if (Nodes.Count > 0 && Tree.isEmpty(node.getChildren()))
				{
					Nodes.Clear();
					if (IsExpanded)
					{
						Collapse();
					}
				}
				else if (Nodes.Count == 0 && !Tree.isEmpty(node.getChildren()))
				{
					InsertStubNode();
				}
			}
		}

		private delegate CompHandle Create(Dim size, bool multi, Model treeM, TreeMM treeMM, Model menuMOrNull, ImageList images, ImageSet imageSet);

		private static readonly Monitor sync = new Monitor();

		public static CompHandle create(Dim size, bool multi, Model treeM,
		TreeMM treeMM,
		Model menuMOrNull,
		ImageList images,
		ImageSet imageSet)
		{
			Delegate createDlg =
			   new Create(invokeCreate);

			// The control must be created on the UI thread, so creation is posted there and the
			// handle is returned to the caller.
			return (CompHandle)UIThread.postDlg(createDlg,
				new object[]
				{
					size, multi,
					treeM, treeMM,
					menuMOrNull,
					images,
					imageSet
				});
		}
		/**
		* Creates the tree comp.
		* @param multi <b>true</b> if a multiSelectTreeView must be created and <b>false</b>
		*if a treeview must be created.
		*/
		private static CompHandle invokeCreate(Dim size, bool multi,
		Model treeM,
		TreeMM treeMM,
		Model menuMOrNull,
		ImageList images,
		ImageSet imageSet)
		{
			return (new Tree(size, multi,
				treeM, treeMM,
				menuMOrNull,
				images,
				imageSet)).getHandle();
		}


		private Tree(Dim size,
		bool multi,
		Model treeM,
		TreeMM treeMM,
		Model menuMOrNull,
		ImageList images,
		ImageSet imageSet)
		{
			treeModel = treeM;
			this.treeMM = treeMM;
			this.multi = multi;
			this.menuMOrNull = menuMOrNull;
			this.imageSet = imageSet;
			comp = new MyTreeView();
			comp.Size = new Size(size.getW(), size.getH());
			comp.ImageList = images;
			// HideSelection false and FullRowSelect together make manual highlight colors show
			// even without focus.
			comp.FullRowSelect = true;
			comp.HideSelection = false;
			comp.ShowRootLines = true;
			comp.ShowPlusMinus = true;

			comp.MouseDown +=
			   new MouseEventHandler(this.DoMouseDown);
			comp.MouseUp +=
			   new MouseEventHandler(this.DoMouseUp);
			comp.MouseMove +=
			   new MouseEventHandler(this.DoMouseMove);
			comp.BeforeExpand +=
			   new TreeViewCancelEventHandler(this.DoPrepareNodes);
			comp.AfterCollapse +=
			   new TreeViewEventHandler(this.DoClearNodes);
			comp.KeyDown +=
			   new KeyEventHandler(this.keyDown);
			comp.KeyUp +=
			   new KeyEventHandler(this.keyUp);
			comp.KeyPress +=
			   new KeyPressEventHandler(this.keyPress);

			special = false;
			selection = TreeNodesPtr.EMPTY;
			tooltip = new System.Windows.Forms.ToolTip();
			// Label edit is switched on or off on each model change, from isTreeEditable.
			comp.LabelEdit = false;
			comp.AfterLabelEdit +=
			   new NodeLabelEditEventHandler(this.treeViewAfterLabelEdit);
			comp.BeforeLabelEdit +=
			   new NodeLabelEditEventHandler(this.treeViewBeforeLabelEdit);

			tooltip.AutomaticDelay = 500;
			tooltip.Active = true;
			tooltip.ShowAlways = true;
			comp.SelectedNode = null;
			disposer = new MultiDisposer();
			WinFormsQueue updater = new WinFormsQueue(comp);
			// The root nodes are built first so that DoTreeModelChanged can update and highlight
			// them before any listener fires.
			FillRootNodes();
			DoTreeModelChanged();
			// Listeners run through a queue bound to the control; the disposer removes them when
			// the handle is closed.
			disposer.add(treeModel.addListener(updater, new ProcDelegate(this.DoTreeModelChanged)));
			if (menuMOrNull != null)
			{
				disposer.add(menuMOrNull.addListener(updater, new ProcDelegate(updateMenu)));
			}
			// The menu is built once here too; its model may never change.
			setMenu();
			comp.CreateControl();
		}

		private void setMenu()
		{
			if (menuMOrNull != null)
			{
				elmevio.ui.compLib.@base.Menu menu = (elmevio.ui.compLib.@base.Menu)menuMOrNull.get();
				ContextMenu contextMenu = ContextMenuHelper.createContextMenu(menu, imageSet, disposer, comp);
				comp.ContextMenu = contextMenu;
			}
		}

		CompHandle getHandle()
		{
			Model preferredSize = CompHelper.getConstPreferredSizeModel(comp);
			return CompHelper.createHandleWithDisposer(comp, preferredSize, disposer, new CompHelper.GotoClose(this.gotoClose));
		}

		private void gotoClose()
		{
			// Model changes that arrive after close are ignored by DoTreeModelChanged.
			disposing = true;
		}


		private TreeViewNodes GetTreeRoot()
		{
			if (multi)
				return ((MultiSelTreeView)treeModel.get()).getNodes();
			else
				return ((elmevio.ui.compLib.types.TreeView)treeModel.get()).getNodes();
		}
		/**
		* Fills the root nodes of the treeview depending on the model value.
		*/
		private void FillRootNodes()
		{
			comp.Nodes.Clear();
			TreeViewNodes nodeArr = GetNodes(null);
			if (nodeArr != null)
			{
				for (int i = 0; i < nodeArr.size(); i++)
				{
					TreeViewNode qRootNode = nodeArr.get(i);
					comp.Nodes.Add(new MyTreeNode(this, qRootNode));
				}
			}
		}
		/**
		* Gets the current selection from the models.
		*/
		private TreeNodesPtr getSelection()
		{
			TreeNodesPtr selection = TreeNodesPtr.EMPTY;
			if (multi)
			{
				selection = ((MultiSelTreeView)treeModel.get()).getNodesPtr();
			}
			else
			{
				// In single mode the selection holds exactly one pointer, which may be empty.
				selection = selection.add(((elmevio.ui.compLib.types.TreeView)treeModel.get()).getNodePtr());
			}
			return selection;
		}
		/**
		* Tells if the tree is editable. Can be editable by the java code or by the 
		* user.
		*/
		private bool isTreeEditable()
		{
			if (multi)
			{
				MultiSelTreeView treeModelValue = (MultiSelTreeView)treeModel.get();
				return treeModelValue.getIsTreeEditable();
			}
			else
			{
				// when multi = false, we have a treeview
				// that system are not editable.
				return false;
			}
		}
		/**
		* Updates the display base on the changed model.
		*/
		private void DoTreeModelChanged()
		{
			lock (sync)
			{
				if (disposing)
				{
					return;
				}
				comp.LabelEdit = isTreeEditable();
				TreeViewNodes nodes = GetNodes(null);
				// An empty model clears the view; UpdateTreeView would otherwise also remove the
				// surplus nodes, since its removal loop trims the end.
				if (nodes == null || nodes.size() == 0)
				{
					comp.Nodes.Clear();
				}
				else
				{
					UpdateTreeView(comp.Nodes, nodes);
				}
				// Runs even for an empty model; DoSelectionChanged only forces a selection when
				// there is at least one root.
				DoSelectionChanged(nodes);
			}
		}
		private void updateMenu()
		{
			lock (sync)
			{
				// The menu is not rebuilt while a key is held; keyUp rebuilds it.
				if (!isKeyDown)
				{
					setMenu();
				}
			}
		}
		/// <summary>
		/// Handles the modification of selection.
		/// </summary>
		/// <param name="nodes">the nodes of the tree containing the selections.</param>
		private void DoSelectionChanged(TreeViewNodes nodes)
		{
			int i;
			// Lowlights the previously selected nodes.
			for (i = 0; i < selection.size(); i++)
			{
				MyTreeNode tNode = FindTreeNode(selection.get(i));
				if (tNode != null)
				{
					tNode.Lowlight();
				}
			}
			// Gets the new selection values.
			TreeNodesPtr lastSelection = selection;
			selection = getSelection();
			// select nodes
			bool differentSelections = !selection.eq(lastSelection);
			for (int j = 0; j < selection.size(); j++)
			{
				// FindTreeNode expands collapsed ancestors, so a selected node deep in a collapsed
				// branch is loaded before it is highlighted.
				MyTreeNode tNode = FindTreeNode(selection.get(j));
				if (tNode != null)
				{
					tNode.Highlight(comp.Focused);
					// scroll nodes on action on nodes.
					// At the moment when name of the clicked node is not the same.
					// Because when we rename a node, an unwanted scroll happen.
					if (differentSelections && (!tNode.IsVisible))
					{
						// Mono's EnsureVisible opens the parents from the node up, and opening one
						// reloads its children (DoPrepareNodes), dropping the node below it. The
						// parents are opened from the root down instead, each one found anew.
						TreeNodePtr ptr = TreeNodePtr.EMPTY;
						for (int k = 0; k < selection.get(j).size() - 1; k++)
						{
							ptr = ptr.add(selection.get(j).get(k));
							FindTreeNode(ptr).Expand();
						}
						FindTreeNode(selection.get(j)).EnsureVisible();
					}
				}
			}

			// When nothing is selected and the tree has roots, the first root is selected. The
			// selection is updated through treeMM, so it shows on the next model change.
			if (selection.size() == 0 && nodes.size() > 0)
			{
				treeMM.selectAsSingle(TreeNodePtr.EMPTY.add(nodes.get(0).getId()));
			}
		}


		private bool disposing = false;
		private MyTreeView comp;
		private MultiDisposer disposer;
		// the TreeModelModel
		private Model treeModel;
		// a flag, true to display the treeview as multiselect comp.
		// false will display a singleselect comp.
		private bool multi;
		// the treeaction containing the actions handling the calls on Keyboard.
		private TreeMM treeMM;
		private Model menuMOrNull;
		private ImageSet imageSet;
		private bool toBeSelected = false;
		private int clickCount = 0;
		private bool isKeyDown = false;
		private MyTreeNode editedNode = null;
		private Rectangle dragFreeBounds;
		private bool special;
		private TreeNodesPtr selection;
		private System.Windows.Forms.ToolTip tooltip;
		private System.Drawing.Point lastClickPoint;
		private System.DateTime lastClickTime;

		private bool isClickTimeOK(System.DateTime clickTime)
		{
			int doubleClickTime = SystemInformation.DoubleClickTime;
			// Compares against the system double-click time, in milliseconds.
			return clickTime.Subtract(lastClickTime).TotalMilliseconds <= doubleClickTime;
		}

		private bool isClickPointOK(System.Drawing.Point clickPoint)
		{
			return clickPoint.X == lastClickPoint.X && clickPoint.Y == lastClickPoint.Y;
		}

		private void DoMouseUp(Object sender, MouseEventArgs e)
		{
			// Any button release ends the drag-pending zone set up on mouse down.
			this.dragFreeBounds = Rectangle.Empty;
			MyTreeNode tNode = comp.GetNodeForLocation(e.X, e.Y);
			if (tNode != null)
			{
				TreeNodePtr ptr = tNode.GetPtr();
				switch (e.Button)
				{

					case MouseButtons.Right:
						// menu
						break;

					case MouseButtons.Left:
						// Ctrl+click adds to the selection and a plain click replaces it. Shift
						// has no effect here. Each acts only once per press, cleared through
						// toBeSelected.
						if ((Control.ModifierKeys & Keys.Control) != 0)
						{
							if (toBeSelected)
							{
								tNode.Lowlight();
								treeMM.selectAsAdditional(ptr);
								toBeSelected = false;
							}
						}
						else if ((Control.ModifierKeys & Keys.Shift) != 0)
						{
						}
						else
						{
							if (toBeSelected)
							{
								tNode.Lowlight();
								treeMM.selectAsSingle(ptr);
								toBeSelected = false;
							}
						}

						break;
					case MouseButtons.Middle:
						if (toBeSelected)
						{
							tNode.Lowlight();
							toBeSelected = false;
						}

						break;
				}

			}
		}

		private void DoMouseMove(Object sender, MouseEventArgs e)
		{
			// A drag starts only when the pointer leaves dragFreeBounds; the bounds are reset
			// first, so one press starts at most one drag.
			if (this.dragFreeBounds != Rectangle.Empty && !this.dragFreeBounds.Contains(e.X, e.Y))
			{
				this.dragFreeBounds = Rectangle.Empty;
				MyTreeNode myNode = comp.GetNodeForLocation(e.X, e.Y);
				if (myNode != null)
				{
					tooltip.SetToolTip(comp, myNode.getTooltip());
					if (treeMM.startDrag(special))
					{
						DataObject d = new DataObject();
						d.SetData(ImmOption.createNone());
						comp.DoDragDrop(d, DragDropEffects.Copy);
					}
				}
			}
		}

		/**
		* Fills nodes when expanding.
		*/
		private void DoPrepareNodes(Object sender, TreeViewCancelEventArgs e)
		{
			MyTreeNode tNode = (MyTreeNode)e.Node;
			// Children are loaded before the expand is reported, so listeners see the new nodes.
			tNode.DoExpand();

			// Notify
			treeMM.expand(tNode.GetPtr());
		}

		/**
		* Clears nodes when collapsing.
		*/
		private void DoClearNodes(Object sender, TreeViewEventArgs e)
		{
			// The type check skips nodes that are not MyTreeNode; a collapse on those would fail
			// the cast.
			if (e.Node is MyTreeNode)
			{
				MyTreeNode node = (MyTreeNode)e.Node;
				node.DoCollapse(getSelection());
			}
		}

		/**
		* Find the nodes
		*/
		private TreeViewNodes GetNodes(TreeNodePtr ptr)
		{
			TreeViewNodes rootNodes = GetTreeRoot();

			return GetNodes(rootNodes, ptr);
		}
		/**
		* Find the node
		*/
		private TreeViewNode FindNode(TreeNodePtr ptr)
		{
			TreeViewNodes rootNodes = GetTreeRoot();

			return GetNode(rootNodes, ptr);
		}
		/**
		* Find the .NET Tree node.
		*/
		private MyTreeNode FindTreeNode(TreeNodePtr ptr)
		{
			TreeNodeCollection nodes = comp.Nodes;
			for (int i = 0; i < ptr.size(); i++)
			{
				bool found = false;
				String s = ptr.get(i);
				for (int n = 0; n < nodes.Count; n++)
				{
					MyTreeNode myNode = (MyTreeNode)nodes[n];
					if (myNode.id.Equals(s))
					{
						// Intermediate nodes are expanded by loading their children, not through a
						// visual Expand, so the search can go deeper. This can change the tree.
						if (i < ptr.size() - 1)
						{
							if (!myNode.IsExpanded)
							{
								myNode.DoExpand();
							}
							found = true;
							nodes = myNode.Nodes;
							break;
						}
						return myNode;
					}
				}

				if (!found)
				{
					return null;
				}
			}

			// Also reached when the pointer is empty.
			return null;
		}

		/**
		* Update the one node of TreeView.
		*/
		private void UpdateTreeView(TreeNodeCollection tnodes, TreeViewNodes nodes)
		{

			for (int i = 0; i < nodes.size(); i++)
			{
				TreeViewNode node = nodes.get(i);

				// Find node.
				int pos = GetNodeIndex(node.getId(), i, tnodes);

				// Nodes are matched by id from position i onward, so ids already placed before i
				// are not matched again.
				if (pos == -1)
				{
					// Insert node.
					tnodes.Insert(i, new MyTreeNode(this, node));
				}
				else
				{

					TreeNode tnode = tnodes[pos];
					// Ensure that node is at right position
					if (i != pos)
					{
						tnodes.RemoveAt(pos);
						tnodes.Insert(i, tnode);
					}

					MyTreeNode newMyTreeNode;
					MyTreeNode theMyTreeNode = (MyTreeNode)tnode;
					bool isExpanded = theMyTreeNode.isExpanded();
					if (!theMyTreeNode.hasSameIcon(node.getCollapsedIcon()))
					{
						// The node is rebuilt when its collapsed icon changes and re-expanded if
						// it was open. The update below still runs on the old instance, which is
						// now detached.
						tnodes.RemoveAt(i);
						newMyTreeNode = new MyTreeNode(this, node);
						tnodes.Insert(i, newMyTreeNode);
						if (isExpanded)
						{
							newMyTreeNode.Expand();
						}
					}
					UpdateTreeNode(tnode, node);
				}
			}
			// Removes the surplus nodes left at the end after the first nodes.size() positions
			// have been placed.
			for (int i = tnodes.Count - nodes.size(); i > 0; i--)
			{
				tnodes.RemoveAt(tnodes.Count - 1);
			}
		}

		/**
		* Update the one node of TreeView.
		*/
		private void UpdateTreeNode(TreeNode tnode, TreeViewNode node)
		{
			MyTreeNode mytnode = (MyTreeNode)tnode;
			mytnode.Update(node);
			if (mytnode.IsExpanded)
			{
				// Only expanded nodes are updated recursively; collapsed ones reload from the
				// model on the next expand.
				UpdateTreeView(mytnode.Nodes, getChildren(node.getChildren()));
			}
		}

		/**
		* Returns node index at "id".
		*/
		private int GetNodeIndex(String id, int fromPos, TreeNodeCollection tnodes)
		{
			for (int i = fromPos; i < tnodes.Count; i++)
			{
				MyTreeNode node = (MyTreeNode)tnodes[i];
				if (node.id.Equals(id))
				{
					return i;
				}
			}

			return -1;
		}
		/**
		* Returns a node at "ptr".
		*/
		private static TreeViewNodes GetNodes(TreeViewNodes root, TreeNodePtr ptr)
		{
			TreeViewNodes children = null;

			if (ptr == null)
			{
				children = root;
			}
			else
			{
				TreeViewNode node = GetNode(root, ptr);
				if (node != null)
				{
					children = getChildren(node.getChildren());
				}
			}

			return children;
		}

		private static TreeViewNode GetNode(TreeViewNodes root, TreeNodePtr ptr)
		{
			TreeViewNodes nodes = root;

			for (int i = 0; ptr != null && i < ptr.size(); i++)
			{
				bool found = false;
				String s = ptr.get(i);
				for (int n = 0; n < nodes.size(); n++)
				{
					TreeViewNode node = nodes.get(n);
					if (node.getId().Equals(s))
					{
						// An intermediate id with no children ends the search with null.
						if (i < ptr.size() - 1)
						{
							if (!isEmpty(node.getChildren()))
							{
								nodes = getChildren(node.getChildren());
								found = true;
								break;
							}
							else
							{
								return null;
							}
						}
						return node;
					}
				}

				if (!found)
				{
					return null;
				}
			}
			return null;
		}

		private static bool isEmpty(TreeChildren child)
		{
			if (child.isChildren())
			{
				return child.asChildren().size() == 0;
			}
			else if (child.isLazy())
			{
				return false;
			}
			else if (child.isNone())
			{
				return true;
			}
			else
			{
				throw Err.err();
			}
		}

		private static TreeViewNodes getChildren(TreeChildren children)
		{
			if (children.isNone())
			{
				return TreeViewNodes.EMPTY;
			}
			else if (children.isChildren())
			{
				return children.asChildren();
			}
			else if (children.isLazy())
			{
				// A lazy branch shows one placeholder node with an empty id and no children.
				return TreeViewNodes.EMPTY.add(getEmpty());
			}
			else
			{
				throw Err.err();
			}
		}

		private static TreeViewNode getEmpty()
		{
			return TreeViewNode.create("", "", EditableOption.createNo(), 0, 0, (string)null, (ImmObject)null,
									   TreeChildren.createNone());
		}

		private bool isNodeSelected(TreeNodePtr ptr)
		{
			return (selection.find(ptr) != -1);
		}

		private void treeViewAfterLabelEdit(Object sender, NodeLabelEditEventArgs e)
		{
			String label = e.Label;
			// if the user decides to escape the edition, the label will be null. 
			if (e.Label != null) // pressed enter or excited the cell.
			{
				TreeNodesPtr selections = getSelection();
				TreeNodePtr ptr = TreeNodePtr.EMPTY;
				if (selections.size() > 0)
				{
					// The new name is stored on the first selected pointer, not on e.Node.
					ptr = selections.get(0);
					treeMM.setName(ptr, label);
				}
			}
		}

		private void treeViewBeforeLabelEdit(Object sender, NodeLabelEditEventArgs e)
		{
			MyTreeNode tN = (MyTreeNode)e.Node;
			if (tN.isTopLevelNode() || !tN.isEditable())
			{
				e.CancelEdit = true;
			}
			else
			{
				// Before editing starts, the displayed text is replaced by the editable name.
				tN.swapNamesForEdition();
			}
		}

		private void keyDown(System.Object sender, KeyEventArgs e)
		{
			// The key checks are separate ifs, but each matches a different key code, so at most
			// one action runs.
			isKeyDown = true;
			Keys keyCode = e.KeyCode;
			if (keyCode == Keys.PageDown)
			{
				selectPageDown();
			}
			if (keyCode == Keys.PageUp)
			{
				selectPageUp();
			}
			if (keyCode == Keys.Up)
			{
				selectPreviousNode();
			}
			if (keyCode == Keys.Down)
			{
				selectNextNode();
			}
			if (keyCode == Keys.Left)
			{
				colapseSelectedNode();
			}
			if (keyCode == Keys.Right)
			{
				expandSelectedNode();
			}
			if (keyCode == Keys.F2)
			{
				doF2();
			}
			if (keyCode == Keys.Escape)
			{
				doEscape();
			}
			if (keyCode == Keys.S && e.Control)
			{
				doCtrlS();
			}
			if (keyCode == Keys.Delete)
			{
				doDelete();
			}
			if (keyCode == Keys.F3)
			{
				doF3();
			}
		}

		private void doF3()
		{
			treeMM.keyPressed(TreeKey.createF3());
		}

		private void doDelete()
		{
			treeMM.keyPressed(TreeKey.createDelete());
		}

		private void doCtrlS()
		{
			treeMM.keyPressed(TreeKey.createCtrlS());
		}

		private void doEscape()
		{
			treeMM.keyPressed(TreeKey.createEscape());
		}

		private void keyUp(System.Object sender, KeyEventArgs e)
		{
			isKeyDown = false;
			updateMenu();
		}

		private void keyPress(System.Object sender, KeyPressEventArgs e)
		{
			char keyChar = e.KeyChar;
			goToNodeAtChar(keyChar);
		}

		private void colapseSelectedNode()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();

			if (selectedNode == null)
			{
				return;
			}
			selectedNode.Collapse();

		}

		private void expandSelectedNode()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();

			if (selectedNode == null)
			{
				return;
			}
			selectedNode.Expand();

		}

		private void goToNodeAtChar(char keyCode)
		{
			MyTreeNode selectedNode = tryGetSelectedNode();
			if (selectedNode == null)
			{
				return;
			}

			MyTreeNode siblingToSelect =
			   tryFindSiblingWithNameStartingWith(selectedNode, keyCode);

			if (siblingToSelect != null)
			{
				treeMM.selectAsSingle(siblingToSelect.GetPtr());
			}
		}

		private void doF2()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();
			// only single nodes can be edited and only if the current node is not a system node
			if (!isTreeEditable() || selectedNode == null)
			{
				return;
			}
			editedNode = selectedNode;
			selectedNode.swapNamesForEdition();
			selectedNode.BeginEdit();
		}

		/// <summary>
		/// Gets the first sibling of the node which has a name beginning with the key pressed.
		/// </summary>
		/// <param name="node">the current selected node.</param>
		/// <returns>The first sibling which has a name beginning with the key char.</returns>
		private MyTreeNode tryFindSiblingWithNameStartingWith(MyTreeNode node, char key)
		{
			//a top level node has no parent, so the first sibling
			//is found by walking back through the previous siblings.
			MyTreeNode sibling;
			// Root nodes have no parent, so the first sibling is found by walking back through
			// previous siblings.
			if (node.isTopLevelNode())
			{
				MyTreeNode tNode = node;
				MyTreeNode tNode2 = node;
				while (tNode2 != null)
				{
					tNode2 = tNode.tryGetPreviousSibling();
					tNode = tNode2 != null ? tNode2 : tNode;
				}
				sibling = tNode;
			}
			//if node has a parent
			else
			{
				MyTreeNode parent = node.tryGetParent();
				if (parent == null)
				{
					return null;
				}
				sibling = parent.tryGetFirstChild();
			}

			while (sibling != null)
			{
				String nodeName = sibling.getNameToDisplay();
				// Nodes with empty names are skipped. The search starts at the first sibling, so
				// the same key always jumps to the same match.
				if (nodeName.Length > 0 && isSameCharIgnoreCase(nodeName.ToCharArray(0, 1)[0], key))
				{
					return sibling;
				}
				sibling = sibling.tryGetNextSibling();
			}

			return null;
		}

		private bool isSameCharIgnoreCase(char char1, char char2)
		{
			return (char.ToUpper(char1) == char.ToUpper(char2));
		}

		private MyTreeNode tryGetSelectedNode()
		{
			TreeNodesPtr selectedPtr = getSelection();
			TreeNodePtr ptr;
			if (selectedPtr.size() > 0)
			{
				// Only the first pointer is used, even in multi-select mode.
				ptr = selectedPtr.get(0); //single or multi mode with only one process selected
			}
			else
			{
				// no node selected
				return null;
			}
			MyTreeNode selectedNode = tryFindTreeNode(ptr);

			if (selectedNode == null)
			{
				return null;
			}
			return selectedNode;
		}

		private void selectPreviousNode()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();

			if (selectedNode == null)
			{
				return;
			}

			// At the first root the node itself comes back, so the selection is set again without
			// moving.
			selectedNode = getPreviousNodeToSelect(selectedNode);

			treeMM.selectAsSingle(selectedNode.GetPtr());
		}

		/// <summary>
		/// Gets the previous node to select according to the current selected node.
		/// </summary>
		/// <param name="node">the current node selected.</param>
		/// <returns>the previous node to select.</returns>
		private MyTreeNode getPreviousNodeToSelect(MyTreeNode node)
		{
			//if there exists a previous sibling
			MyTreeNode previousSibling = node.tryGetPreviousSibling();
			if (previousSibling == null)
			{
				// no previous sibling, so we go to the parent.
				MyTreeNode parent = node.tryGetParent();
				if (parent == null)
				{
					// already at the top, cannot get higher.
					return node;
				}
				return parent;
			}
			//if there is a previous sibling with children
			MyTreeNode node2;
			if (previousSibling.isExpanded())
			{
				// we search the last expanded descendant of the previous siblind
				// we select it.
				node2 = tryGetLastDescendant(previousSibling);
			}
			else
			{
				//there is a previous sibling with no child.
				//previous node = previous sibling.
				node2 = previousSibling;
			}

			return node2;
		}

		/// <summary>
		/// Selects the node one page below the selected node.
		/// </summary>
		private void selectPageDown()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();
			if (selectedNode == null)
			{
				return;
			}
			// Steps VisibleCount rows; at the end of the tree each further step returns the same
			// node.
			for (int i = 0; i < comp.VisibleCount; i++)
			{
				selectedNode = getNextNodeToSelect(selectedNode);
			}
			treeMM.selectAsSingle(selectedNode.GetPtr());
		}

		private void selectPageUp()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();
			if (selectedNode == null)
			{
				return;
			}
			for (int i = 0; i < comp.VisibleCount; i++)
			{
				selectedNode = getPreviousNodeToSelect(selectedNode);
			}

			treeMM.selectAsSingle(selectedNode.GetPtr());
		}

		/// <summary>
		/// Tries to find the last leaf in a given subtree.  If the node does not have
		/// a child, the node itself is returned.
		/// </summary>
		/// <param name="node"> the node of the subtree</param>
		/// <returns> the last leaf in a given subtree. This node is necessarily collapsed</returns>
		private MyTreeNode tryGetLastDescendant(MyTreeNode node)
		{
			MyTreeNode lastChildNode = node.tryGetLastChild();

			if (lastChildNode == null)
			{
				// the node has no child so the node itself is returned.
				return node;
			}

			// Only expanded branches are walked into, matching the rows that are shown.
			if (lastChildNode.isExpanded())
			{
				// the lastNode has children. The lastnode is replaced by its lastChild and
				// we call the method recursiverly to get the last node we can get.
				return tryGetLastDescendant(lastChildNode);
			}
			//the Lastnode is returned, because it is the is the last node we can get.
			return lastChildNode;
		}

		private MyTreeNode tryGetFirstChild(MyTreeNode node)
		{
			MyTreeNode firstChildNode = node.tryGetFirstChild();

			return firstChildNode;
		}

		/// <summary>
		/// selects the next node below all those expanded.
		/// </summary>
		private void selectNextNode()
		{
			MyTreeNode selectedNode = tryGetSelectedNode();

			if (selectedNode == null)
			{
				return;
			}

			selectedNode = getNextNodeToSelect(selectedNode);

			treeMM.selectAsSingle(selectedNode.GetPtr());
		}

		/// <summary>
		/// gets the next node to select in order of the displayed tree.
		/// if the node has children it gives the node first child (if it is not in the subtree).
		/// else if the node has no children it gives the next node in the same subtree.
		/// else if the node has no next sibling it gives the next leve level node in the tree.
		/// this is the exact algorithm.
		/// </summary>
		/// <param name="node">the current node selected.</param>
		/// <returns>the next node to seletc.</returns>
		private MyTreeNode getNextNodeToSelect(MyTreeNode node)
		{
			MyTreeNode nextNode;
			// if the selected node has an opened subtree
			if (node.isExpanded())
			{
				//the next exists
				nextNode = tryGetFirstChild(node);
			}
			else
			{
				MyTreeNode sibling = node.tryGetNextSibling();

				if (sibling == null)
				{
					MyTreeNode parent = node.tryGetParent();

					if (parent == null)
					{
						nextNode = node;
					}
					else
					{
						// The parent has no next sibling, so the next row is the next sibling of
						// the nearest ancestor that has one.
						MyTreeNode nextUncle = tryGetNextUncle(parent);
						if (nextUncle == null)
						{
							// the selected node is the last node in the tree
							// we return the selected node.
							nextNode = node;
						}
						else
						{
							// found a node that is not an ancestor of the node.
							// the next node is, and this node is the next node to select.
							nextNode = nextUncle;
						}
					}
				}
				else
				{
					nextNode = sibling;
				}
			}
			return nextNode;
		}

		/// <summary>
		/// try to find the node to select to reach an uncle not ancestor of the node.
		/// </summary>
		/// <param name="parent">the parent of the node from which we want to get the node.</param>
		/// <returns>the node to select, or null in case of treeissue.</returns>
		private MyTreeNode tryGetNextUncle(MyTreeNode parent)
		{
			MyTreeNode nextUncle = parent.tryGetNextSibling();

			while (nextUncle == null)
			{
				//the parent has no next sibling,
				//we have to found one in the ancestors.
				parent = parent.tryGetParent();
				if (parent == null)
				{
					//we are at the top of the tree and the node is at the bottom.
					// there is no selected node to return.
					return null;
				}
				nextUncle = parent.tryGetNextSibling();
			}
			return nextUncle;
		}

		private MyTreeNode tryFindTreeNode(TreeNodePtr ptr)
		{
			return FindTreeNode(ptr);
		}
	}

}
