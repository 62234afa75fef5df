// Stand-in for the maker's cadUIDotNet library (cadUIDotNet.Manager.FormMgrAnalysisBase): the tool window of
// the analysis manager. It has its own toolbar row (25 px, docked at the top, without buttons here), which
// the designer layouts of the windows leave room for, and it shows "GROUP#id#text" captions of its controls
// (tabs, column headers, toolbar items) as their text when loaded.
using System;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class FormMgrAnalysisBase : Form
    {
        public FormMgrAnalysisBase()
        {
            ToolStrip toolStripMgr = new ToolStrip();
            toolStripMgr.Name = "toolStripMgr";
            toolStripMgr.Dock = DockStyle.Top;
            toolStripMgr.GripStyle = ToolStripGripStyle.Hidden;
            toolStripMgr.AutoSize = false;
            toolStripMgr.Height = 25;
            toolStripMgr.Font = new System.Drawing.Font("Segoe UI", 9F);
            Controls.Add(toolStripMgr);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }

        // Registers a tree of the window; the stand-in has nothing that acts on it.
        public void AddElement(UserControlElementTree element)
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = TrtMsg.TranslateText(Text);
            TranslateControls(Controls);
            base.OnLoad(e);
        }

        static void TranslateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (!(control is UserControlElementTree)) control.Text = TrtMsg.TranslateText(control.Text);
                ListView listView = control as ListView;
                if (listView != null)
                    foreach (ColumnHeader column in listView.Columns) column.Text = TrtMsg.TranslateText(column.Text);
                ToolStrip toolStrip = control as ToolStrip;
                if (toolStrip != null)
                    foreach (ToolStripItem item in toolStrip.Items) item.Text = TrtMsg.TranslateText(item.Text);
                TranslateControls(control.Controls);
            }
        }
    }
}
