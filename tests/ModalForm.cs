using System;
using System.Windows.Forms;

namespace arDotNet.Tests
{
    /// <summary>
    /// Shows a form modally as the CAD program does; once it is shown, the test does the user's part
    /// and the form is closed. A failure in the user's part is thrown after the form has closed.
    /// </summary>
    public static class ModalForm
    {
        public static void Show(Form form, Action userPart)
        {
            Exception failure = null;
            form.Shown += (sender, e) =>
            {
                try
                {
                    Application.DoEvents();
                    userPart();
                }
                catch (Exception exception)
                {
                    failure = exception;
                }
                form.Close();
            };
            form.ShowDialog();
            if (failure != null)
                throw new Exception("while the form was shown", failure);
        }
    }
}
