// Stand-in for the maker's utilUIDotNet library (utilUIDotNet.Util.MessageControl): message boxes.
using System.Windows.Forms;

namespace utilUIDotNet.Util
{
    public static class MessageControl
    {
        public static void ShowError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInformation(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
