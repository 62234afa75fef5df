using System.Windows.Forms;

namespace arDotNet.Cpixml.Import
{
	/// <summary>
	/// The options of the cpiXML import. The controls are public because
	/// FormCpiXmlImportSettingViewModel binds them to its settings; the two radio buttons share
	/// one group box, so choosing one clears the other.
	/// </summary>
	public partial class UserControlSettingImportGeneral : UserControl
	{
		public UserControlSettingImportGeneral()
		{
			InitializeComponent();
		}
	}
}
