#region << Microsoft.NET - Using >>
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using utilUIDotNet.Controls;
#endregion
namespace arDotNet.Ifc4
{
	/// <summary>
	/// Zusammenfassung für UserControlSettingExportProxy.
	/// </summary>
	public class UserControlSettingExportProxy : UserControlSettingExportBase
	{
		/// <summary>
		/// Mapping level meaning free elements are mapped further, the default; 1 exports them only as proxies.
		/// </summary>
		private const int EXPORT_PROXY_MAPPED = 2;
		/// <summary>
		/// Set while the check box is synced from SettingValue, so the CheckedChanged handler does
		/// not write the value back.
		/// </summary>
		private bool isUpdating;
		private utilUIDotNet.Controls.ControlGroupBox userControlGroupBoxProxyRep;
		private utilUIDotNet.UserControls.UserControlCheckBox userControlCheckBoxProxyOnly;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Konstruktor
		public UserControlSettingExportProxy()
			: base()
		{
			// Diese Aufrufe sind für Windows.Forms-Komponenten-Designer erforderlich.
			InitializeComponent();
			// Setting SettingValue also runs UpdateControl, which syncs the check box.
			this.SettingValue = UserControlSettingExportProxy.EXPORT_PROXY_MAPPED;
			this.isUpdating = false;
		}
		#endregion

		#region overrides
		protected override void UpdateControl()
		{
			this.isUpdating = true;
			this.userControlCheckBoxProxyOnly.Checked = this.SettingValue == 1;
			this.isUpdating = false;
		}

		#endregion

		#region Ereignisbehandlung
		/// <summary>
		/// Maps the check box to its code, then lets the dialog refresh its tree.
		/// </summary>
		private void userControlCheckBoxProxyOnly_CheckedChanged(object sender, EventArgs e)
		{
			if(this.isUpdating == false)
			{
				if(this.userControlCheckBoxProxyOnly.Checked == true)
				{
					this.SettingValue = 1;
				}
				else
				{
					this.SettingValue = UserControlSettingExportProxy.EXPORT_PROXY_MAPPED;
				}
				this.UpdateData();
			}
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Bereinigen der verwendeten Ressourcen.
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

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.userControlGroupBoxProxyRep = new utilUIDotNet.Controls.ControlGroupBox();
			this.userControlCheckBoxProxyOnly = new utilUIDotNet.UserControls.UserControlCheckBox();
			this.userControlGroupBoxProxyRep.SuspendLayout();
			this.SuspendLayout();
			// 
			// userControlGroupBoxProxyRep
			// 
			this.userControlGroupBoxProxyRep.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlGroupBoxProxyRep.Controls.Add(this.userControlCheckBoxProxyOnly);
			this.userControlGroupBoxProxyRep.Location = new System.Drawing.Point(3, 3);
			this.userControlGroupBoxProxyRep.Name = "userControlGroupBoxProxyRep";
			this.userControlGroupBoxProxyRep.Size = new System.Drawing.Size(496, 54);
			this.userControlGroupBoxProxyRep.TabIndex = 4;
			this.userControlGroupBoxProxyRep.TabStop = false;
			this.userControlGroupBoxProxyRep.Text = "AR#880#Darstellung";
			// 
			// userControlCheckBoxProxyOnly
			// 
			this.userControlCheckBoxProxyOnly.AllowDrop = true;
			this.userControlCheckBoxProxyOnly.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.userControlCheckBoxProxyOnly.Caption = "AR#4336#Freie Bauelemente nur als Proxy exportieren.";
			this.userControlCheckBoxProxyOnly.Checked = false;
			this.userControlCheckBoxProxyOnly.Location = new System.Drawing.Point(12, 17);
			this.userControlCheckBoxProxyOnly.Name = "userControlCheckBoxProxyOnly";
			this.userControlCheckBoxProxyOnly.Size = new System.Drawing.Size(478, 26);
			this.userControlCheckBoxProxyOnly.TabIndex = 13;
			this.userControlCheckBoxProxyOnly.CheckedChanged += new System.EventHandler(this.userControlCheckBoxProxyOnly_CheckedChanged);
			// 
			// UserControlSettingExportProxy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.Controls.Add(this.userControlGroupBoxProxyRep);
			this.Name = "UserControlSettingExportProxy";
			this.Size = new System.Drawing.Size(509, 231);
			this.userControlGroupBoxProxyRep.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
