// Stand-in replacement for the Telerik WinForms controls, written for this project on standard
// WinForms: the page view (tab control) with its pages and strip, and the tree view.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public enum PageViewItemSizeMode
    {
        Individual,
        EqualSize
    }

    public enum StripViewButtons
    {
        Scroll,
        All
    }

    public enum StripViewAlignment
    {
        Top,
        Left
    }

    public enum PageViewContentOrientation
    {
        Auto,
        Horizontal
    }

    public class RadPageViewPage : TabPage
    {
        /// <summary>Size of the page's tab; the page view sizes its tabs from the largest one.</summary>
        public SizeF ItemSize { get; set; }

        /// <summary>The tab is drawn grey while the page is disabled, so the strip is redrawn.</summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Parent != null)
            {
                Parent.Invalidate();
            }
        }
    }

    /// <summary>The tab strip of a page view; alignment and size mode are passed on to the tab control.</summary>
    public class RadPageViewStripElement : RadElement
    {
        private readonly RadPageView owner;
        private StripViewAlignment stripAlignment;
        private PageViewItemSizeMode itemSizeMode;

        internal RadPageViewStripElement(RadPageView owner)
        {
            this.owner = owner;
        }

        public StripViewAlignment StripAlignment
        {
            get { return stripAlignment; }
            set { stripAlignment = value; owner.ApplyStripLayout(); }
        }

        public PageViewItemSizeMode ItemSizeMode
        {
            get { return itemSizeMode; }
            set { itemSizeMode = value; owner.ApplyStripLayout(); }
        }

        // Kept only: the tab control scrolls its tabs by itself and has no close buttons.
        public StripViewButtons StripButtons { get; set; }
        public PageViewContentOrientation ItemContentOrientation { get; set; }
        public bool ShowItemCloseButton { get; set; }
    }

    /// <summary>
    /// Tab control of RadPageViewPage pages. A disabled page cannot be selected. With the strip on the
    /// left the tabs are drawn here with horizontal text.
    /// </summary>
    public class RadPageView : TabControl, ISupportInitialize
    {
        private readonly RadPageViewStripElement stripElement;

        public event EventHandler SelectedPageChanged;

        public RadPageView()
        {
            stripElement = new RadPageViewStripElement(this);
        }

        public RadPageViewPage SelectedPage
        {
            get { return SelectedTab as RadPageViewPage; }
            set { SelectedTab = value; }
        }

        public PageViewItemSizeMode ItemSizeMode
        {
            get { return stripElement.ItemSizeMode; }
            set { stripElement.ItemSizeMode = value; }
        }

        public RadElement GetChildAt(int index)
        {
            return index == 0 ? stripElement : null;
        }

        internal void ApplyStripLayout()
        {
            Size largest = new Size(0, 0);
            foreach (TabPage page in TabPages)
            {
                RadPageViewPage viewPage = page as RadPageViewPage;
                if (viewPage != null)
                {
                    largest.Width = Math.Max(largest.Width, (int)viewPage.ItemSize.Width);
                    largest.Height = Math.Max(largest.Height, (int)viewPage.ItemSize.Height);
                }
            }
            if (largest.Height == 0)
            {
                largest = new Size(100, 28);
            }
            if (stripElement.StripAlignment == StripViewAlignment.Left)
            {
                Alignment = TabAlignment.Left;
                Multiline = true;
                SizeMode = TabSizeMode.Fixed;
                DrawMode = TabDrawMode.OwnerDrawFixed;
                ItemSize = new Size(largest.Height, largest.Width);
            }
            else
            {
                Alignment = TabAlignment.Top;
                DrawMode = TabDrawMode.Normal;
                SizeMode = stripElement.ItemSizeMode == PageViewItemSizeMode.EqualSize ? TabSizeMode.Fixed : TabSizeMode.Normal;
                ItemSize = largest;
            }
        }

        protected override void OnCreateControl()
        {
            ApplyStripLayout();
            base.OnCreateControl();
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            if (e.TabPage != null && !e.TabPage.Enabled)
            {
                e.Cancel = true;
            }
            base.OnSelecting(e);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            EventHandler handler = SelectedPageChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            TabPage page = TabPages[e.Index];
            Rectangle bounds = GetTabRect(e.Index);
            bool selected = e.Index == SelectedIndex;
            e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, bounds);
            bounds.Inflate(-6, 0);
            Color color = page.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            using (Font font = new Font(Font, selected ? FontStyle.Bold : FontStyle.Regular))
            {
                TextRenderer.DrawText(e.Graphics, page.Text, font, bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class RadTreeNode : TreeNode
    {
        public RadTreeNode()
        {
        }

        public RadTreeNode(string text)
            : base(text)
        {
        }
    }

    /// <summary>The handlers read the tree's SelectedNode.</summary>
    public class RadTreeViewEventArgs : EventArgs
    {
    }

    /// <summary>Tree of RadTreeNode nodes; SelectedNodeChanged follows every change of the selection.</summary>
    public class RadTreeView : TreeView, ISupportInitialize
    {
        public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);

        public event RadTreeViewEventHandler SelectedNodeChanged;

        public RadTreeView()
        {
            HideSelection = false;
        }

        public new RadTreeNode SelectedNode
        {
            get { return base.SelectedNode != null && base.SelectedNode.TreeView == this ? base.SelectedNode as RadTreeNode : null; }
            set { base.SelectedNode = value; }
        }

        /// <summary>Kept only; the rows of the standard tree keep their own spacing.</summary>
        public int SpacingBetweenNodes { get; set; }

        private bool hadSelection;

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            hadSelection = true;
            RaiseSelectedNodeChanged();
        }

        /// <summary>
        /// The standard tree drops the selection silently when the selected node is removed, and
        /// keeps a node that Nodes.Clear() took out, so SelectedNode is null for a node outside the
        /// tree; the tree repaints after either, and the lost selection is reported here.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            if (hadSelection && SelectedNode == null)
            {
                hadSelection = false;
                RaiseSelectedNodeChanged();
            }
        }

        private void RaiseSelectedNodeChanged()
        {
            RadTreeViewEventHandler handler = SelectedNodeChanged;
            if (handler != null)
            {
                handler(this, new RadTreeViewEventArgs());
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
