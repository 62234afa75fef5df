#region << Microsoft.NET - Using >>
using System.ComponentModel;
using System.Windows.Forms;
using utilUIDotNet.UserControls;
#endregion
namespace arDotNet.Ifc4
{
	/// <summary>
	/// Summary description for UserControlSettingExportBase.
	/// </summary>
	public class UserControlSettingExportBase : UserControlBase
	{
		private short settingValue;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Every write runs UpdateControl so the derived panel's controls always show the current
		/// value.
		/// </summary>
		public short SettingValue
		{
			get
			{
				return this.settingValue;
			}

			set
			{
				this.settingValue = value;
				this.UpdateControl();
			}

		}

		protected virtual void UpdateControl()
		{

		}

		/// <summary>
		/// Does nothing while the control is not on a FormIfc4ExportSetting, e.g. before it is
		/// added to the dialog.
		/// </summary>
		protected void UpdateData()
		{
			FormIfc4ExportSetting parent = this.ParentForm as FormIfc4ExportSetting;
			if(parent != null) { parent.UpdateData(); }

		}

		public UserControlSettingExportBase()
		{
			// Default 0 until a derived panel sets its own value in its constructor.
			this.settingValue = 0;
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
		}

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// UserControlSettingExportBase
			// 
			this.Name = "UserControlSettingExportBase";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
