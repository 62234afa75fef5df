/*
 * A dialog that hosts the general import settings control with OK and Abort buttons.
 */
using System.Windows.Forms;

namespace arDotNet.Cpixml.Import
{
	public partial class FormCpiXmlImportSettingView : utilUIDotNet.Forms.FormDialog
	{
		public FormCpiXmlImportSettingView()
		{
			InitializeComponent();
			// The designer gives the OK button a Cancel result, so this line must run after
			// InitializeComponent to make OK close the dialog with OK.
			controlButtonOK.DialogResult = DialogResult.OK;
			controlButtonAbort.DialogResult = DialogResult.Cancel;
			this.CancelButton = controlButtonAbort;
			this.AcceptButton = controlButtonOK;
		}
	}
}
