// Stand-in for the maker's cadUIDotNet library (cadUIDotNet.Manager.FormMgrAnalysisBase): the tool window of
// the analysis manager. It has its own toolbar row (25 px, docked at the top) whose buttons expand or
// collapse every tree registered with AddElement, and it shows "GROUP#id#text" captions of its controls
// (tabs, column headers, toolbar items) as their text when loaded.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CutilDotNet.Translation;
using utilUIDotNet.UserControls;

namespace cadUIDotNet.Manager
{
    public class FormMgrAnalysisBase : Form
    {
        readonly List<UserControlElementTree> elements = new List<UserControlElementTree>();
        readonly ToolStrip toolStripMgr;

        public FormMgrAnalysisBase()
        {
            toolStripMgr = new ToolStrip();
            toolStripMgr.Name = "toolStripMgr";
            toolStripMgr.Dock = DockStyle.Top;
            toolStripMgr.GripStyle = ToolStripGripStyle.Hidden;
            toolStripMgr.AutoSize = false;
            toolStripMgr.Height = 25;
            toolStripMgr.Font = new System.Drawing.Font("Segoe UI", 9F);
            toolStripMgr.Items.Add(new ToolStripButton("Alles aufklappen", null, (s, e) => ExpandAll(true), "toolStripButtonExpandAll"));
            toolStripMgr.Items.Add(new ToolStripButton("Alles zuklappen", null, (s, e) => ExpandAll(false), "toolStripButtonCollapseAll"));
            Controls.Add(toolStripMgr);
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
        }

        public ToolStrip ToolStripMgr { get { return toolStripMgr; } }

        // Registers a tree of the window; the toolbar acts on it.
        public void AddElement(UserControlElementTree element)
        {
            if (!elements.Contains(element)) elements.Add(element);
        }

        void ExpandAll(bool expanded)
        {
            foreach (UserControlElementTree element in elements) element.ExpandAll(expanded);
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
