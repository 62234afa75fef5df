// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.UserControls.UserControlRadioButton): a
// radio button with a caption and a numeric Value. In a ControlGroupBox it is exclusive with the
// other radio buttons of the box, which reports the change as its own CheckedChanged.
using System;
using System.Windows.Forms;
using utilUIDotNet.Controls;

namespace utilUIDotNet.UserControls
{
    public class UserControlRadioButton : UserControlBase
    {
        private readonly RadioButton radioButton = new RadioButton();

        public UserControlRadioButton()
        {
            radioButton.Dock = DockStyle.Fill;
            radioButton.CheckedChanged += radioButton_CheckedChanged;
            Controls.Add(radioButton);
        }

        /// <summary>The caption; the dialog shows a marker in it as its translated text.</summary>
        public string Label
        {
            get { return radioButton.Text; }
            set { radioButton.Text = value; }
        }

        /// <summary>The value the group box gives while this button is checked.</summary>
        public short Value { get; set; }

        public bool Checked
        {
            get { return radioButton.Checked; }
            set { radioButton.Checked = value; }
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            ControlGroupBox groupBox = Parent as ControlGroupBox;
            if (groupBox != null)
                groupBox.RadioButtonCheckedChanged(this);
        }
    }
}
