// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Controls.ControlGroupBox): a group box
// that makes the UserControlRadioButtons in it one radio group with a numeric value. CheckedChanged
// is raised once per change of the checked button, also when the change comes from code.
using System;
using System.Windows.Forms;
using utilUIDotNet.UserControls;

namespace utilUIDotNet.Controls
{
    public class ControlGroupBox : GroupBox
    {
        private bool updating;

        public event EventHandler CheckedChanged;

        /// <summary>Gives the Value of the checked radio button, 0 when none is checked.</summary>
        public void GetValue(out short value)
        {
            value = 0;
            foreach (Control control in Controls)
            {
                UserControlRadioButton radioButton = control as UserControlRadioButton;
                if (radioButton != null && radioButton.Checked)
                {
                    value = radioButton.Value;
                    return;
                }
            }
        }

        /// <summary>Checks the radio button whose Value is <paramref name="value"/>; none for an unknown value.</summary>
        public void SetValue(short value)
        {
            bool changed = false;
            updating = true;
            foreach (Control control in Controls)
            {
                UserControlRadioButton radioButton = control as UserControlRadioButton;
                if (radioButton != null && radioButton.Checked != (radioButton.Value == value))
                {
                    radioButton.Checked = !radioButton.Checked;
                    changed = true;
                }
            }
            updating = false;
            if (changed)
                OnCheckedChanged(EventArgs.Empty);
        }

        /// <summary>Called by a radio button in the group when its Checked changes.</summary>
        internal void RadioButtonCheckedChanged(UserControlRadioButton sender)
        {
            if (updating)
                return;
            if (sender.Checked)
            {
                updating = true;
                foreach (Control control in Controls)
                {
                    UserControlRadioButton radioButton = control as UserControlRadioButton;
                    if (radioButton != null && radioButton != sender)
                        radioButton.Checked = false;
                }
                updating = false;
            }
            OnCheckedChanged(EventArgs.Empty);
        }

        protected virtual void OnCheckedChanged(EventArgs e)
        {
            if (CheckedChanged != null)
                CheckedChanged(this, e);
        }
    }
}
