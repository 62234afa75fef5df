// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlCheckBox): a check
// box with a caption. CheckedChanged is raised on every change of Checked, also from code.
using System;
using System.Windows.Forms;

namespace utilUIDotNet.UserControls
{
    public class UserControlCheckBox : UserControlBase
    {
        private readonly CheckBox checkBox = new CheckBox();

        public event EventHandler CheckedChanged;

        public UserControlCheckBox()
        {
            checkBox.Dock = DockStyle.Fill;
            checkBox.CheckedChanged += (sender, e) => { if (CheckedChanged != null) CheckedChanged(this, e); };
            Controls.Add(checkBox);
        }

        /// <summary>The caption; the dialog shows a marker in it as its translated text.</summary>
        public string Caption
        {
            get { return checkBox.Text; }
            set { checkBox.Text = value; }
        }

        public bool Checked
        {
            get { return checkBox.Checked; }
            set { checkBox.Checked = value; }
        }
    }
}
