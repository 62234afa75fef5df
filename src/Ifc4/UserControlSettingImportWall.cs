/*
 * Shows the wall import options: a radio group whose selected value is ConnectType (1 to connect
 * wall parts, 2 not to, as the designer assigns them), two sub-options tied to connecting, and a
 * clipping plane checkbox. Every change calls the base UpdateData, and a group change first
 * refreshes which sub-options are enabled.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
	public partial class UserControlSettingImportWall : UserControlSettingImportBase
	{
		/// <summary>
		/// The two sub-options can be used only when ConnectType is 1; under 2 they are greyed out
		/// but keep their checked state.
		/// </summary>
		protected void UpdateControl()
		{
			checkboxConnectWallsOfVaryingHeights.Enabled = (ConnectType == 1);
			checkboxConnectRoundWalls.Enabled = (ConnectType == 1);
		}

		public short ConnectType
		{
			get
			{
				short val;
				userControlGroupBoxConnectType.GetValue(out val);
				return val;
			}
			set
			{
				userControlGroupBoxConnectType.SetValue(value);
				// Refreshes enablement right after the value is stored in the group.
				UpdateControl();
			}
		}

		public bool ConnectWallsOfVaryingHeights
		{
			get
			{
				return checkboxConnectWallsOfVaryingHeights.Checked;
			}
			set
			{
				checkboxConnectWallsOfVaryingHeights.Checked = value;
			}
		}

		public bool ConnectRoundWalls
		{
			get
			{
				return checkboxConnectRoundWalls.Checked;
			}
			set
			{
				checkboxConnectRoundWalls.Checked = value;
			}
		}

		public bool ImportClippingPlane
		{
			get
			{
				return checkboxImportClippingPlane.Checked;
			}
			set
			{
				checkboxImportClippingPlane.Checked = value;
			}
		}

		public UserControlSettingImportWall()
		{
			InitializeComponent();
			// Runs after InitializeComponent so the first enabled state matches the group's
			// starting value.
			UpdateControl();
		}

		private void userControlGroupBoxConnectType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControl();
			UpdateData();
		}

		private void checkboxConnectRoundWalls_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		private void checkboxConnectWallsOfVaryingHeights_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		private void checkboxImportClippingPlane_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}
	}
}
