using System.Windows;

namespace arDotNet.Ifc4
{
	public partial class UserControlSettingImportDoor : UserControlSettingImportBase
	{
		/// <summary>
		/// Holds the Value of the checked radio button: 1 prefers parametric doors, 2 imports
		/// them geometrically.
		/// </summary>
		public short CreateType
		{
			get
			{
				short val;
				userControlGroupBoxCreateType.GetValue(out val);
				return val;
			}
			set
			{
				userControlGroupBoxCreateType.SetValue(value);
			}
		}

		public UserControlSettingImportDoor()
		{
			InitializeComponent();
		}

		private void userControlGroupBoxCreateType_CheckedChanged(object sender, System.EventArgs e)
		{
			UpdateData();
		}
	}
}
