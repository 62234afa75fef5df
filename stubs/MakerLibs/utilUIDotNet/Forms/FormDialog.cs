// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Forms.FormDialog): the base of the dialogs.
// It uses the library font, centres itself when shown if ShowCentered is set, and shows the caption
// markers ("AR#590#Wände") of its title and its controls as the text TrtMsg.TranslateText gives.
using System;
using System.Windows.Forms;
using CutilDotNet.Translation;

namespace utilUIDotNet.Forms
{
    public class FormDialog : Form
    {
        public FormDialog()
        {
            Font = utilUI.Fonts.DefaultFont;
        }

        /// <summary>Centres the dialog over its owner, or over the screen when it has none.</summary>
        public bool ShowCentered { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            Text = TrtMsg.TranslateText(Text);
            TranslateControls(Controls);
            if (ShowCentered)
            {
                StartPosition = FormStartPosition.Manual;
                if (Owner != null)
                    CenterToParent();
                else
                    CenterToScreen();
            }
            base.OnLoad(e);
        }

        private static void TranslateControls(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                string text = TrtMsg.TranslateText(control.Text);
                if (text != control.Text)
                    control.Text = text;
                TranslateControls(control.Controls);
            }
        }
    }
}
