using System;
using System.Windows;
using System.Windows.Forms;

namespace arDotNet.Ifc4
{
	public partial class UserControlSettingImportGeneral : UserControlSettingImportBase
	{
		/// <summary>
		/// Set by EnableObstatUI; the auto-fill option is only offered while obstat is usable and
		/// switched on.
		/// </summary>
		private bool obstatUIEnabled = true;

		/// <summary>
		/// Locks only the "reference data" choice of the load type; the load type itself is kept.
		/// </summary>
		public bool DisableLoadParam
		{
			set
			{
				userControlRadioButtonLoadReference.Enabled = !value;
			}
		}

		/// <summary>
		/// The Value of the checked radio button: 1 loads building elements, 2 loads reference data.
		/// </summary>
		public short LoadType
		{
			get
			{
				short val;
				userControlGroupBoxLoadType.GetValue(out val);
				return val;
			}
			set
			{
				userControlGroupBoxLoadType.SetValue(value);
			}
		}

		/// <summary>
		/// The Value of the checked radio button. At level 2 the dialog removes the wall node and
		/// ignores spaces.
		/// </summary>
		public short CodingLevel
		{
			get
			{
				short val;
				userControlGroupBoxCodingLevel.GetValue(out val);
				return val;
			}
			set
			{
				userControlGroupBoxCodingLevel.SetValue(value);
			}
		}

		public bool CalcGenerate
		{
			get
			{
				return checkboxCalcGenerate.Checked;
			}
			set
			{
				checkboxCalcGenerate.Checked = value;
			}
		}

		public bool ObstatEnabled
		{
			get
			{
				return checkboxObstatEnabled.Checked;
			}
			set
			{
				checkboxObstatEnabled.Checked = value;
			}
		}

		public bool ObstatAutoFillOpen
		{
			get
			{
				return checkboxObstatAutoFillOpen.Checked;
			}
			set
			{
				checkboxObstatAutoFillOpen.Checked = value;
			}
		}

		public bool UseLoadBearing
		{
			get
			{
				return checkboxUseLoadBearing.Checked;
			}
			set
			{
				checkboxUseLoadBearing.Checked = value;
			}
		}

		public void EnableCalcGenerateUI(bool flag)
		{
			checkboxCalcGenerate.Enabled = flag;
		}

		public void EnableObstatUI(bool flag)
		{
			obstatUIEnabled = flag;
			UpdateControl();
		}

		public UserControlSettingImportGeneral()
		{
			InitializeComponent();
			// Defaults until the dialog's caller sets its values: level 1, building elements.
			CodingLevel = 1;
			LoadType = 1;
			UpdateControl();
		}

		protected void UpdateControl()
		{
			checkboxObstatEnabled.Enabled = obstatUIEnabled;
			checkboxObstatAutoFillOpen.Enabled = obstatUIEnabled && ObstatEnabled;
		}

		/// <summary>
		/// The dialog applies a new coding level to its tree and to the space page first, then
		/// takes the page codes.
		/// </summary>
		private void userControlGroupBoxCodingLevel_CheckedChanged(object sender, EventArgs e)
		{
			if (TryGetParent(out FormIfc4ImportSetting formIFCImport))
			{
				formIFCImport.UpdateCodingLevel();
			}
			UpdateData();
		}

		private void userControlGroupBoxLoadType_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}

		private void checkboxObstatEnabled_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControl();
			UpdateData();
		}

		private void checkbox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateData();
		}
	}
}
