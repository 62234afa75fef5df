// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlElementTreeItemData):
// one node of a UserControlElementTree. It holds the caption, the child nodes, the expanded state and the
// row size, and makes and loads the item control that shows it (GenerateControl, LoadControl).
using System.Collections.Generic;
using System.Drawing;

namespace utilUIDotNet.UserControls
{
    public class UserControlElementTreeItemData
    {
        readonly List<UserControlElementTreeItemData> items = new List<UserControlElementTreeItemData>();
        bool expanded;
        Size size = new Size(0, 22);

        public UserControlElementTreeItemData()
        {
        }

        // Caption of the row; a "GROUP#id#text" marker shows its text.
        public string Text { get; set; } = "";

        public IList<UserControlElementTreeItemData> Items { get { return items.AsReadOnly(); } }

        internal List<UserControlElementTreeItemData> ItemList { get { return items; } }

        public UserControlElementTree Tree { get; internal set; }

        public bool Selected { get; internal set; }

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                expanded = value;
                if (Tree != null) Tree.LayoutItems();
            }
        }

        // Height of the row (the width is the tree's).
        public Size Size
        {
            get { return size; }
            set
            {
                if (size == value) return;
                size = value;
                if (Tree != null) Tree.LayoutItems();
            }
        }

        // The item control showing this node while it is laid out, else null.
        public UserControlElementItem Control { get; internal set; }

        // Key of the control class that GenerateControl makes.
        protected internal virtual string GetControlType()
        {
            return typeof(UserControlElementItem).Name;
        }

        protected internal virtual UserControlElementItem GenerateControl()
        {
            return new UserControlElementItem();
        }

        // Shows this node's data in its control.
        protected internal virtual void LoadControl()
        {
            if (Control != null) Control.UpdateControl(new UserControlElementItem.UpdateControlArgs(this, false));
        }
    }
}
