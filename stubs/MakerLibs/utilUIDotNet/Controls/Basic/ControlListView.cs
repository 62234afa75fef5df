// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Controls.Basic.ControlListView): a list view
// whose columns are added by caption and sized to their header and content when the list is shown.
// FilterEmptyElement, HighlightItems, ScaledImages and SearchText are kept as set; the callers here set
// only their neutral values (-1, false, false, ""), so they change nothing. Owner drawing is left to the
// default drawing.
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Controls.Basic
{
    public class ControlListView : ListView
    {
        public ControlListView()
        {
            DrawColumnHeader += (s, e) => e.DrawDefault = true;
            DrawItem += (s, e) => e.DrawDefault = true;
            DrawSubItem += (s, e) => e.DrawDefault = true;
        }

        public ColumnHeaderAutoResizeStyle ColumnResizeStyle { get; set; } = ColumnHeaderAutoResizeStyle.HeaderSize;

        public int FilterEmptyElement { get; set; } = -1;

        public bool HighlightItems { get; set; }

        public bool ScaledImages { get; set; }

        public string SearchText { get; set; } = "";

        public ColumnHeader AddColumn(string text)
        {
            ColumnHeader column = Columns.Add(TrtMsg.TranslateText(text));
            column.Width = TextRenderer.MeasureText(column.Text, Font).Width + 16;
            return column;
        }

        // Sizes every column to its header, and with ColumnContent also to its widest cell.
        void ResizeColumns()
        {
            if (ColumnResizeStyle == ColumnHeaderAutoResizeStyle.None) return;
            foreach (ColumnHeader column in Columns)
            {
                int width = TextRenderer.MeasureText(column.Text, Font).Width;
                if (ColumnResizeStyle == ColumnHeaderAutoResizeStyle.ColumnContent)
                    foreach (ListViewItem item in Items)
                        if (column.Index < item.SubItems.Count)
                            width = System.Math.Max(width, TextRenderer.MeasureText(item.SubItems[column.Index].Text, Font).Width);
                column.Width = width + 16;
            }
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) ResizeColumns();
        }
    }
}
