// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlElementItem): the
// control of one row of a UserControlElementTree. It draws the expand arrow (when the node has children) and
// the caption, marks the selection, expands or collapses on a click on the arrow or a double click, and
// shows the tree's item context menu.
using System;
using System.Drawing;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.UserControls
{
    public class UserControlElementItem : UserControl
    {
        public class UpdateControlArgs
        {
            public UpdateControlArgs(UserControlElementTreeItemData itemData, bool sizeChanged)
            {
                ItemData = itemData;
                SizeChanged = sizeChanged;
            }

            public UserControlElementTreeItemData ItemData { get; private set; }

            public bool SizeChanged { get; private set; }
        }

        const int ArrowWidth = 16;

        public UserControlElementItem()
        {
            DoubleBuffered = true;
        }

        public UserControlElementTreeItemData ItemData { get; internal set; }

        // Refreshes the look from the item data.
        protected internal virtual void UpdateControl(UpdateControlArgs args)
        {
            Invalidate();
        }

        // Runs a command of the item context menu; true when handled. The base item handles none.
        public virtual bool ExecuteToolStripDropDownItem(ToolStripDropDownItem toolStripDropDownItem)
        {
            return false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            UserControlElementTreeItemData data = ItemData;
            if (data == null) return;
            Color foreColor = ForeColor;
            if (data.Selected)
            {
                e.Graphics.FillRectangle(SystemBrushes.Highlight, ClientRectangle);
                foreColor = SystemColors.HighlightText;
            }
            int mid = Height / 2;
            if (data.Items.Count > 0)
            {
                Point[] arrow = data.Expanded
                    ? new[] { new Point(4, mid - 2), new Point(12, mid - 2), new Point(8, mid + 3) }
                    : new[] { new Point(6, mid - 4), new Point(11, mid), new Point(6, mid + 4) };
                using (Brush brush = new SolidBrush(foreColor))
                    e.Graphics.FillPolygon(brush, arrow);
            }
            Rectangle textBounds = new Rectangle(ArrowWidth, 0, Math.Max(0, Width - ArrowWidth), Height);
            TextRenderer.DrawText(e.Graphics, TrtMsg.TranslateText(data.Text), Font, textBounds, foreColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            UserControlElementTreeItemData data = ItemData;
            if (data == null || data.Tree == null) return;
            if (e.Button == MouseButtons.Left && e.X < ArrowWidth && data.Items.Count > 0)
                data.Expanded = !data.Expanded;
            else if (e.Button == MouseButtons.Left || !data.Selected)
                data.Tree.SelectItem(data, (ModifierKeys & Keys.Control) != 0);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ItemData != null && e.Button == MouseButtons.Left && e.X >= ArrowWidth && ItemData.Items.Count > 0)
                ItemData.Expanded = !ItemData.Expanded;
        }
    }
}
