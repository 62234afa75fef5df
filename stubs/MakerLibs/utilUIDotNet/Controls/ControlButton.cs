// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Controls.ControlButton, ButtonStyles): a
// push button with a caption (Label) and a tooltip. The style is kept but draws like a plain button.
using System.Windows.Forms;

namespace utilUIDotNet.Controls
{
    public enum ButtonStyles
    {
        Iafg,
        Listbox,
        OUTPUT_UNIFORM,
        TransparentText,
        Medium
    }

    public class ControlButton : Button
    {
        private ToolTip toolTip;
        private string tooltipText = "";

        public ButtonStyles ButtonStyle { get; set; }

        /// <summary>The caption; the dialog shows a marker in it as its translated text.</summary>
        public string Label
        {
            get { return Text; }
            set { Text = value; }
        }

        public string TooltipText
        {
            get { return tooltipText; }
            set
            {
                tooltipText = value ?? "";
                if (toolTip == null && tooltipText.Length > 0)
                    toolTip = new ToolTip();
                if (toolTip != null)
                    toolTip.SetToolTip(this, tooltipText);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}
