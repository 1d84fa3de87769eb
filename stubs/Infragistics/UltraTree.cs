// Stand-in for Infragistics.Win.UltraWinTree (the Infragistics WinForms controls are not served
// by any registry here). Built on the WinForms TreeView and written from what the product screens
// do with the tree: keyed nodes with text and image, selection and expansion events, and finding
// a node by key anywhere in the tree or under the pointer.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	public enum NodeConnectorStyle { Default, None }

	public enum ShowExpansionIndicator { Default, Never }

	public enum SelectType { Default, None, Single, Extended }

	public enum NodeStyle { Default, WindowsXP, OptionTree }

	public enum SortType { Default, None, Ascending }

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);

	public class SelectEventArgs : EventArgs
	{
		private SelectedNodesCollection newSelections;

		public SelectEventArgs(SelectedNodesCollection newSelections)
		{
			this.newSelections = newSelections;
		}

		public SelectedNodesCollection NewSelections
		{
			get{return newSelections;}
		}
	}

	public class NodeEventArgs : EventArgs
	{
		private UltraTreeNode node;

		public NodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode Node
		{
			get{return node;}
		}
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		private UltraTreeNode node;

		public CancelableNodeEventArgs(UltraTreeNode node)
		{
			this.node = node;
		}

		public UltraTreeNode Node
		{
			get{return node;}
		}
	}

	/// <summary>
	/// The selected nodes: the tree selects one node at a time, so this holds none or one.
	/// </summary>
	public class SelectedNodesCollection : IEnumerable
	{
		private ArrayList nodes = new ArrayList();

		internal SelectedNodesCollection(UltraTreeNode node)
		{
			if (node != null)
				nodes.Add(node);
		}

		public int Count
		{
			get{return nodes.Count;}
		}

		public UltraTreeNode this[int index]
		{
			get{return (UltraTreeNode)nodes[index];}
		}

		public IEnumerator GetEnumerator()
		{
			return nodes.GetEnumerator();
		}
	}

	/// <summary>
	/// The child nodes of the tree or of a node. A missing key gives null from [key] and -1 from IndexOf.
	/// </summary>
	public class TreeNodesCollection : IEnumerable
	{
		private TreeNodeCollection nodes;

		internal TreeNodesCollection(TreeNodeCollection nodes)
		{
			this.nodes = nodes;
		}

		public int Count
		{
			get{return nodes.Count;}
		}

		public UltraTreeNode this[int index]
		{
			get{return (UltraTreeNode)nodes[index];}
		}

		public UltraTreeNode this[string key]
		{
			get
			{
				int index = IndexOf(key);
				if (index < 0)
					return null;
				return this[index];
			}
		}

		public int IndexOf(string key)
		{
			for (int i = 0; i < nodes.Count; i++)
				if (((UltraTreeNode)nodes[i]).Key == key)
					return i;
			return -1;
		}

		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			Add(node);
			return node;
		}

		public void Add(UltraTreeNode node)
		{
			nodes.Add(node);
			UltraTree tree = node.TreeView as UltraTree;
			if (tree != null)
				tree.ApplyAppearance(node, true);
		}

		public void Clear()
		{
			nodes.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return nodes.GetEnumerator();
		}
	}

	/// <summary>
	/// Settings for the whole tree, or for one node where they differ from the tree's. A node's
	/// image is its NodeAppearance.Image (ExpandedNodeAppearance's while it is expanded,
	/// SelectedNodeAppearance's while it is selected), the node's own before the tree's.
	/// </summary>
	public class Override : NotifyingObject
	{
		private DefaultableBoolean hotTracking;
		private DefaultableBoolean labelEdit;
		private NodeStyle nodeStyle;
		private SelectType selectionType;
		private ShowExpansionIndicator showExpansionIndicator;
		private SortType sort;
		private AppearanceBase[] appearances = new AppearanceBase[4];

		public DefaultableBoolean HotTracking
		{
			get{return hotTracking;}
			set{hotTracking = value; NotifyChanged();}
		}

		public DefaultableBoolean LabelEdit
		{
			get{return labelEdit;}
			set{labelEdit = value; NotifyChanged();}
		}

		public NodeStyle NodeStyle
		{
			get{return nodeStyle;}
			set{nodeStyle = value; NotifyChanged();}
		}

		/// <summary>
		/// Kept as set: the tree selects one node at a time whatever the type.
		/// </summary>
		public SelectType SelectionType
		{
			get{return selectionType;}
			set{selectionType = value; NotifyChanged();}
		}

		public ShowExpansionIndicator ShowExpansionIndicator
		{
			get{return showExpansionIndicator;}
			set{showExpansionIndicator = value; NotifyChanged();}
		}

		/// <summary>
		/// Ascending keeps the nodes of every level sorted by text.
		/// </summary>
		public SortType Sort
		{
			get{return sort;}
			set{sort = value; NotifyChanged();}
		}

		public AppearanceBase NodeAppearance
		{
			get{return GetAppearance(0);}
			set{SetAppearance(0, value);}
		}

		public AppearanceBase ExpandedNodeAppearance
		{
			get{return GetAppearance(1);}
			set{SetAppearance(1, value);}
		}

		public AppearanceBase SelectedNodeAppearance
		{
			get{return GetAppearance(2);}
			set{SetAppearance(2, value);}
		}

		/// <summary>
		/// Kept as set: the tree shows no separate look under the pointer.
		/// </summary>
		public AppearanceBase HotTrackingNodeAppearance
		{
			get{return GetAppearance(3);}
			set{SetAppearance(3, value);}
		}

		internal AppearanceBase GetAppearance(int part)
		{
			if (appearances[part] == null)
				appearances[part] = AppearanceBase.Attach(null, new Appearance(), new EventHandler(OnAppearanceChanged));
			return appearances[part];
		}

		private void SetAppearance(int part, AppearanceBase value)
		{
			appearances[part] = AppearanceBase.Attach(appearances[part], value, new EventHandler(OnAppearanceChanged));
			NotifyChanged();
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			NotifyChanged();
		}
	}

	/// <summary>
	/// A node of an UltraTree: Key names it (the TreeNode's Name).
	/// </summary>
	public class UltraTreeNode : TreeNode
	{
		private Override nodeOverride;
		private bool visible = true;

		public UltraTreeNode()
		{
		}

		public UltraTreeNode(string key, string text)
		{
			Name = key;
			Text = text;
		}

		public string Key
		{
			get{return Name;}
			set{Name = value;}
		}

		public new TreeNodesCollection Nodes
		{
			get{return new TreeNodesCollection(base.Nodes);}
		}

		public new UltraTreeNode Parent
		{
			get{return (UltraTreeNode)base.Parent;}
		}

		/// <summary>
		/// The collection that holds this node: its parent's nodes, or the tree's for a root node.
		/// </summary>
		public TreeNodesCollection ParentNodesCollection
		{
			get
			{
				if (base.Parent != null)
					return Parent.Nodes;
				if (TreeView is UltraTree)
					return ((UltraTree)TreeView).Nodes;
				return null;
			}
		}

		public bool HasNodes
		{
			get{return base.Nodes.Count > 0;}
		}

		public bool Expanded
		{
			get{return IsExpanded;}
			set
			{
				if (value)
					Expand();
				else
					Collapse();
			}
		}

		/// <summary>
		/// Kept as set: every node in the tree is shown.
		/// </summary>
		public bool Visible
		{
			get{return visible;}
			set{visible = value;}
		}

		/// <summary>
		/// Setting it selects the node (or clears the selection), and the tree raises AfterSelect.
		/// </summary>
		public bool Selected
		{
			get{return TreeView != null && TreeView.SelectedNode == this;}
			set
			{
				UltraTree tree = TreeView as UltraTree;
				if (tree != null && value != Selected)
					tree.SelectNode(value ? this : null);
			}
		}

		public Override Override
		{
			get
			{
				if (nodeOverride == null)
				{
					nodeOverride = new Override();
					nodeOverride.Changed += new EventHandler(OnOverrideChanged);
				}
				return nodeOverride;
			}
		}

		internal Override OwnOverride
		{
			get{return nodeOverride;}
		}

		public void BringIntoView()
		{
			EnsureVisible();
		}

		private void OnOverrideChanged(object sender, EventArgs e)
		{
			UltraTree tree = TreeView as UltraTree;
			if (tree != null)
				tree.ApplyAppearance(this, false);
		}
	}

	/// <summary>
	/// The part of the tree that shows a node's text.
	/// </summary>
	public class NodeTextUIElement : UIElement
	{
		internal NodeTextUIElement(UltraTree tree) : base(tree)
		{
		}
	}

	/// <summary>
	/// A tree of keyed nodes with text and images. Its own Nodes, ImageList, BorderStyle and the
	/// AfterSelect, BeforeExpand and AfterExpand events stand in place of the TreeView's.
	/// </summary>
	public class UltraTree : TreeView, ISupportInitialize
	{
		private const string NoImage = "none";
		private AppearanceBase appearance;
		private Override treeOverride;
		private ImageList imageList;
		private ImageList shownImages;
		private Hashtable imageKeys;
		private UIElementBorderStyle borderStyle;
		private NodeConnectorStyle nodeConnectorStyle;
		private UIElement element;
		private bool selecting;
		private UltraTreeNode pendingSelection;

		public new event AfterNodeSelectEventHandler AfterSelect;
		public new event BeforeNodeChangedEventHandler BeforeExpand;
		public new event AfterNodeChangedEventHandler AfterExpand;

		public UltraTree()
		{
			shownImages = new ImageList();
			shownImages.ColorDepth = ColorDepth.Depth32Bit;
			shownImages.ImageSize = new Size(16, 16);
			base.ImageList = shownImages;
			ResetImages();
			element = new TreeUIElement(this);
		}

		public AppearanceBase Appearance
		{
			get
			{
				if (appearance == null)
					appearance = AppearanceBase.Attach(null, new Appearance(), new EventHandler(OnAppearanceChanged));
				return appearance;
			}
			set
			{
				appearance = AppearanceBase.Attach(appearance, value, new EventHandler(OnAppearanceChanged));
				OnAppearanceChanged(this, EventArgs.Empty);
			}
		}

		public Override Override
		{
			get
			{
				if (treeOverride == null)
				{
					treeOverride = new Override();
					treeOverride.Changed += new EventHandler(OnOverrideChanged);
				}
				return treeOverride;
			}
			set
			{
				if (treeOverride != null)
					treeOverride.Changed -= new EventHandler(OnOverrideChanged);
				treeOverride = value;
				if (treeOverride != null)
					treeOverride.Changed += new EventHandler(OnOverrideChanged);
				OnOverrideChanged(this, EventArgs.Empty);
			}
		}

		public new UIElementBorderStyle BorderStyle
		{
			get{return borderStyle;}
			set
			{
				borderStyle = value;
				base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
			}
		}

		/// <summary>
		/// The list an int Appearance.Image indexes.
		/// </summary>
		public new ImageList ImageList
		{
			get{return imageList;}
			set
			{
				imageList = value;
				ResetImages();
				ApplyAppearance();
			}
		}

		public Size LeftImagesSize
		{
			get{return shownImages.ImageSize;}
			set
			{
				shownImages.ImageSize = value;
				ResetImages();
				ApplyAppearance();
			}
		}

		public Color NodeConnectorColor
		{
			get{return LineColor;}
			set{LineColor = value;}
		}

		/// <summary>
		/// Kept as set: ShowLines decides whether connectors are drawn.
		/// </summary>
		public NodeConnectorStyle NodeConnectorStyle
		{
			get{return nodeConnectorStyle;}
			set{nodeConnectorStyle = value;}
		}

		public new TreeNodesCollection Nodes
		{
			get{return new TreeNodesCollection(base.Nodes);}
		}

		public SelectedNodesCollection SelectedNodes
		{
			get{return new SelectedNodesCollection(SelectedNode as UltraTreeNode);}
		}

		/// <summary>
		/// The whole tree's element: its ElementFromPoint gives a NodeTextUIElement over a node's text.
		/// </summary>
		public UIElement UIElement
		{
			get{return element;}
		}

		/// <summary>
		/// The first node with this key at any level, or null.
		/// </summary>
		public UltraTreeNode GetNodeByKey(string key)
		{
			return FindNode(Nodes, key);
		}

		public UltraTreeNode GetNodeFromPoint(Point point)
		{
			return GetNodeAt(point) as UltraTreeNode;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			ApplyAppearance();
		}

		private static UltraTreeNode FindNode(TreeNodesCollection nodes, string key)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Key == key)
					return node;
				UltraTreeNode found = FindNode(node.Nodes, key);
				if (found != null)
					return found;
			}
			return null;
		}

		internal void SelectNode(UltraTreeNode node)
		{
			selecting = true;
			try
			{
				SelectedNode = node;
				// Before its handle exists the TreeView only records the selection: the event is
				// raised now, and the TreeView's own reselection once the handle exists raises none
				if (!IsHandleCreated)
				{
					pendingSelection = node;
					if (node != null && AfterSelect != null)
						AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(node)));
				}
			}
			finally
			{
				selecting = false;
			}
		}

		protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
		{
			// The TreeView selects its first node by itself when it gets the focus; this tree does not.
			if (e.Action == TreeViewAction.Unknown && SelectedNode == null && !selecting && e.Node != pendingSelection)
				e.Cancel = true;
			base.OnBeforeSelect(e);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (pendingSelection != null && e.Node == pendingSelection)
			{
				pendingSelection = null;
				return;
			}
			if (AfterSelect != null)
				AfterSelect(this, new SelectEventArgs(new SelectedNodesCollection(e.Node as UltraTreeNode)));
		}

		protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
		{
			base.OnBeforeExpand(e);
			if (BeforeExpand != null)
			{
				CancelableNodeEventArgs args = new CancelableNodeEventArgs(e.Node as UltraTreeNode);
				BeforeExpand(this, args);
				e.Cancel = args.Cancel;
			}
		}

		protected override void OnAfterExpand(TreeViewEventArgs e)
		{
			base.OnAfterExpand(e);
			ApplyAppearance((UltraTreeNode)e.Node, false);
			if (AfterExpand != null)
				AfterExpand(this, new NodeEventArgs(e.Node as UltraTreeNode));
		}

		protected override void OnAfterCollapse(TreeViewEventArgs e)
		{
			base.OnAfterCollapse(e);
			ApplyAppearance((UltraTreeNode)e.Node, false);
		}

		private void OnAppearanceChanged(object sender, EventArgs e)
		{
			if (appearance != null)
				appearance.ApplyColors(this, false);
		}

		private void OnOverrideChanged(object sender, EventArgs e)
		{
			HotTracking = Override.HotTracking == DefaultableBoolean.True;
			LabelEdit = Override.LabelEdit == DefaultableBoolean.True;
			ShowPlusMinus = Override.ShowExpansionIndicator != ShowExpansionIndicator.Never;
			if (Override.Sort == SortType.Ascending && !Sorted)
				Sorted = true;
			ApplyAppearance();
		}

		private void ApplyAppearance()
		{
			foreach (UltraTreeNode node in Nodes)
				ApplyAppearance(node, true);
		}

		/// <summary>
		/// Shows a node's images and NodeAppearance colours, each from its own override if set there,
		/// else from the tree's.
		/// </summary>
		internal void ApplyAppearance(UltraTreeNode node, bool withChildren)
		{
			object image = FindImage(node, 0);
			if (node.IsExpanded && FindImage(node, 1) != null)
				image = FindImage(node, 1);
			object selectedImage = FindImage(node, 2);
			node.ImageKey = ImageKeyOf(image);
			node.SelectedImageKey = selectedImage == null ? node.ImageKey : ImageKeyOf(selectedImage);
			AppearanceBase own = node.OwnOverride == null ? null : node.OwnOverride.NodeAppearance;
			node.ForeColor = own != null && !own.ForeColor.IsEmpty ? own.ForeColor : Override.NodeAppearance.ForeColor;
			node.BackColor = own != null && !own.BackColor.IsEmpty ? own.BackColor : Override.NodeAppearance.BackColor;
			if (withChildren)
				foreach (UltraTreeNode child in node.Nodes)
					ApplyAppearance(child, true);
		}

		private object FindImage(UltraTreeNode node, int part)
		{
			if (node.OwnOverride != null && node.OwnOverride.GetAppearance(part).Image != null)
				return node.OwnOverride.GetAppearance(part).Image;
			return Override.GetAppearance(part).Image;
		}

		private void ResetImages()
		{
			shownImages.Images.Clear();
			shownImages.Images.Add(NoImage, new Bitmap(shownImages.ImageSize.Width, shownImages.ImageSize.Height));
			imageKeys = new Hashtable();
		}

		/// <summary>
		/// Key of the picture in the list the TreeView draws from, adding it the first time.
		/// </summary>
		private string ImageKeyOf(object image)
		{
			Image picture = image as Image;
			string key = picture != null ? (string)imageKeys[picture] : "index" + image;
			if (key != null && shownImages.Images.ContainsKey(key))
				return key;
			if (image is int && imageList != null && (int)image >= 0 && (int)image < imageList.Images.Count)
				picture = imageList.Images[(int)image];
			if (picture == null)
				return NoImage;
			if (key == null)
			{
				key = "image" + imageKeys.Count;
				imageKeys[picture] = key;
			}
			shownImages.Images.Add(key, picture);
			return key;
		}

		private class TreeUIElement : UIElement
		{
			private UltraTree tree;

			public TreeUIElement(UltraTree tree) : base(tree)
			{
				this.tree = tree;
			}

			public override UIElement ElementFromPoint(Point point)
			{
				UltraTreeNode node = tree.GetNodeFromPoint(point);
				if (node != null && node.Bounds.Contains(point))
					return new NodeTextUIElement(tree);
				return base.ElementFromPoint(point);
			}
		}
	}
}
