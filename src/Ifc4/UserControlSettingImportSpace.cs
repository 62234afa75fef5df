using System;
using System.Windows;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
	public partial class UserControlSettingImportSpace : UserControlSettingImportBase
	{
		/// <summary>
		/// One radio button each; the dialog turns them into its space code: ignore 1, parametric
		/// 2, geometric 3. Setting one true unchecks the others, setting it false checks none.
		/// </summary>
		public bool IgnoreSpaces
		{
			get
			{
				return userControlRadioButtonIgnoreSpaces.Checked;
			}
			set
			{
				userControlRadioButtonIgnoreSpaces.Checked = value;
			}
		}

		public bool ParametricSpaces
		{
			get
			{
				return userControlRadioButtonParamSpaces.Checked;
			}
			set
			{
				userControlRadioButtonParamSpaces.Checked = value;
			}
		}

		public bool GeometricSpaces
		{
			get
			{
				return userControlRadioButtonGeomSpaces.Checked;
			}
			set
			{
				userControlRadioButtonGeomSpaces.Checked = value;
			}
		}

		/// <summary>
		/// The dialog locks the parametric choice at coding level 2, after it forced "ignore".
		/// </summary>
		public void EnableUserControlRadioButtonParamSpaces(bool enable)
		{
			userControlRadioButtonParamSpaces.Enabled = enable;
		}

		public UserControlSettingImportSpace()
		{
			InitializeComponent();
		}

		private void userControlGroupBoxCreateType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}
	}
}
