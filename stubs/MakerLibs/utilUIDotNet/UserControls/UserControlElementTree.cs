// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlElementTree): a tree
// made of one item control per node. The nodes (UserControlElementTreeItemData) are added by the caller;
// the tree lays out the rows of the expanded nodes top-down, indented by LevelShifting per level through
// GetItemPosX, scrolls, keeps the selection, and routes the commands of ContextMenuStripElementItem to
// ExecuteToolStripDropDownItem. ContextMenuStripCount, EnabledTree, the arrow image indices, UpdateStyle
// and Version are kept as set and change nothing here (the arrows are drawn, no image list exists).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace utilUIDotNet.UserControls
{
    public class UserControlElementTree : UserControl
    {
        readonly List<UserControlElementTreeItemData> items = new List<UserControlElementTreeItemData>();
        readonly List<UserControlElementTreeItemData> allItems = new List<UserControlElementTreeItemData>();
        ContextMenuStrip contextMenuStripElementItem;
        bool updating;
        bool layouting;

        public UserControlElementTree()
        {
            AutoScroll = true;
        }

        #region Designer properties

        public bool AutoHeight { get; set; }

        public int ContextMenuStripCount { get; set; }

        public bool EnabledTree { get; set; }

        public int ExtendStateClosedArrowImageIndex { get; set; }

        public int ExtendStateOpenArrowImageIndex { get; set; }

        // Indent per level in pixels.
        public int LevelShifting { get; set; } = 16;

        public bool MultiSelect { get; set; }

        public bool UpdateStyle { get; set; }

        public uint Version { get; set; }

        // While true, changes are not laid out; setting it back to false lays out the tree.
        public bool Updating
        {
            get { return updating; }
            set
            {
                updating = value;
                if (!updating) LayoutItems();
            }
        }

        #endregion

        #region Nodes

        // The top-level nodes.
        public IList<UserControlElementTreeItemData> Items { get { return items.AsReadOnly(); } }

        // Every node, in display order (depth first), expanded or not.
        protected IList<UserControlElementTreeItemData> AllItemList { get { return allItems.AsReadOnly(); } }

        public List<UserControlElementTreeItemData> SelectedItems
        {
            get { return allItems.FindAll(itemData => itemData.Selected); }
        }

        // Adds itemData as the last child of parent (a top-level node when parent is null).
        public void AddItem(UserControlElementTreeItemData parent, UserControlElementTreeItemData itemData)
        {
            if (parent == null) items.Add(itemData);
            else parent.ItemList.Add(itemData);
            SetTree(itemData, this);
            RebuildAllItemList();
            LayoutItems();
        }

        internal void SelectItem(UserControlElementTreeItemData itemData, bool add)
        {
            foreach (UserControlElementTreeItemData other in allItems)
            {
                bool selected = other == itemData ? (!MultiSelect || !add || !other.Selected) : (MultiSelect && add && other.Selected);
                if (other.Selected == selected) continue;
                other.Selected = selected;
                if (other.Control != null) other.Control.Invalidate();
            }
        }

        static void SetTree(UserControlElementTreeItemData itemData, UserControlElementTree tree)
        {
            itemData.Tree = tree;
            foreach (UserControlElementTreeItemData child in itemData.Items) SetTree(child, tree);
        }

        void RebuildAllItemList()
        {
            allItems.Clear();
            foreach (UserControlElementTreeItemData itemData in items) AddToAllItemList(itemData);
        }

        void AddToAllItemList(UserControlElementTreeItemData itemData)
        {
            allItems.Add(itemData);
            foreach (UserControlElementTreeItemData child in itemData.Items) AddToAllItemList(child);
        }

        #endregion

        #region Layout

        // X position of a node's row; posX is its indent from the level.
        protected virtual int GetItemPosX(UserControlElementTreeItemData itemData, int posX)
        {
            return posX;
        }

        internal void LayoutItems()
        {
            if (updating || layouting) return;
            layouting = true;
            try
            {
                SuspendLayout();
                HashSet<UserControlElementTreeItemData> shown = new HashSet<UserControlElementTreeItemData>();
                int posY = 0;
                foreach (UserControlElementTreeItemData itemData in items)
                    posY = LayoutItem(itemData, 0, posY, shown);
                foreach (UserControlElementTreeItemData itemData in allItems)
                    if (!shown.Contains(itemData) && itemData.Control != null) itemData.Control.Visible = false;
                AutoScrollMinSize = new System.Drawing.Size(0, posY);
                if (AutoHeight) Height = posY + Height - ClientSize.Height;
                ResumeLayout(true);
            }
            finally
            {
                layouting = false;
            }
        }

        int LayoutItem(UserControlElementTreeItemData itemData, int posX, int posY, HashSet<UserControlElementTreeItemData> shown)
        {
            int x = GetItemPosX(itemData, posX);
            shown.Add(itemData);
            UserControlElementItem control = itemData.Control;
            if (control == null)
            {
                control = itemData.GenerateControl();
                control.ItemData = itemData;
                itemData.Control = control;
                Controls.Add(control);
                itemData.LoadControl();
            }
            control.ContextMenuStrip = contextMenuStripElementItem;
            System.Drawing.Rectangle bounds = new System.Drawing.Rectangle(x, posY + AutoScrollPosition.Y,
                Math.Max(0, ClientSize.Width - x), itemData.Size.Height);
            bool sizeChanged = control.Size != bounds.Size;
            control.Bounds = bounds;
            control.Visible = bounds.Height > 0;
            if (sizeChanged) control.UpdateControl(new UserControlElementItem.UpdateControlArgs(itemData, true));
            posY += bounds.Height;
            if (itemData.Expanded)
                foreach (UserControlElementTreeItemData child in itemData.Items)
                    posY = LayoutItem(child, x + LevelShifting, posY, shown);
            return posY;
        }

        protected override void OnClientSizeChanged(EventArgs e)
        {
            base.OnClientSizeChanged(e);
            LayoutItems();
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            LayoutItems();
        }

        #endregion

        #region Context menu

        // Context menu of the item rows; a chosen command (of the items the menu holds when it is
        // assigned) goes to ExecuteToolStripDropDownItem.
        public ContextMenuStrip ContextMenuStripElementItem
        {
            get { return contextMenuStripElementItem; }
            set
            {
                if (contextMenuStripElementItem != null) HookMenuItems(contextMenuStripElementItem.Items, false);
                contextMenuStripElementItem = value;
                if (contextMenuStripElementItem != null) HookMenuItems(contextMenuStripElementItem.Items, true);
                foreach (UserControlElementTreeItemData itemData in allItems)
                    if (itemData.Control != null) itemData.Control.ContextMenuStrip = value;
            }
        }

        void HookMenuItems(ToolStripItemCollection menuItems, bool hook)
        {
            foreach (ToolStripItem menuItem in menuItems)
            {
                ToolStripDropDownItem dropDownItem = menuItem as ToolStripDropDownItem;
                if (dropDownItem == null) continue;
                if (hook) dropDownItem.Click += MenuItem_Click;
                else dropDownItem.Click -= MenuItem_Click;
                HookMenuItems(dropDownItem.DropDownItems, hook);
            }
        }

        void MenuItem_Click(object sender, EventArgs e)
        {
            ExecuteToolStripDropDownItem((ToolStripDropDownItem)sender);
        }

        // Runs a context-menu command on the selected nodes' controls; true when one handled it.
        public virtual bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            bool handled = false;
            foreach (UserControlElementTreeItemData itemData in SelectedItems)
                if (itemData.Control != null && itemData.Control.ExecuteToolStripDropDownItem(toolStripDropDownItem))
                    handled = true;
            return handled;
        }

        #endregion
    }
}
